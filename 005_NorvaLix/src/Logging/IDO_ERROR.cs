/*
 * An exception that carries an IDO_ERR_ENUM code with its message and can return the code as text
 * or as a "code: message" string.
 */
using System;
using System.Runtime.Serialization;

namespace NorvaLix.src.Logging
{
    [Serializable]
    public class IDO_ERROR : Exception
    {
        public IDO_ERR_ENUM err_Code;

        /// <summary>
        /// Without a message, the enum name becomes the message.
        /// </summary>
        public IDO_ERROR(IDO_ERR_ENUM errCode) : base(errCode.ToString())
        {
            err_Code = errCode;
        }

        public IDO_ERROR(string message, IDO_ERR_ENUM errCode) : base(message)
        {
            err_Code = errCode;
        }

        protected IDO_ERROR(SerializationInfo info, StreamingContext context) : base(info, context)
        {

        }

        public string GetErrCodeStr()
        {
            return err_Code.ToString();
        }

        public string GetMessage()
        {
            // With the one-argument constructor the code name appears twice, as "Code: Code".
            return $"{err_Code}: {Message}";
        }
    }
}
