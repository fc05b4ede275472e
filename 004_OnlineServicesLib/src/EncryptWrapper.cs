using System;
using DRAROTIA.Core.Extensions;

namespace OnlineServicesLib
{
    /// <summary>
    /// Encryption of stored secrets for this library: the config values in ID_DBService_Config and
    /// the system database password that NorvaLix keeps in its configuration. NorvaLix writes that
    /// password with EncryptHelper, so both directions hand on to EncryptHelper and the two sides
    /// read each other's values.
    /// </summary>
    public static class EncryptWrapper
    {
        public static String Encrypt(String text)
        {
            return EncryptHelper.Encrypt(text);
        }

        /// <summary>
        /// Null or empty gives "". Text that Encrypt did not write throws.
        /// </summary>
        public static String Decrypt(String text)
        {
            return EncryptHelper.Decrypt(text);
        }
    }
}
