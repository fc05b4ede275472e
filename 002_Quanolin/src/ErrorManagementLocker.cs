using System;

namespace Quanolin
{
    /// <summary>
    /// Use this in a using block. A connection in the default error mode switches to SOFTWARE for
    /// the block and goes back to the default on Dispose; other modes are left untouched.
    /// </summary>
    public class ErrorManagementLocker : IDisposable
    {
        Connection _co;
        ErrorManagement _em;

        ///<summary>Recupere le mode de gestion des erreurs (passe le mode de gestion des erreurs a SOFTWARE si le mode par defaut est actif)</summary>
        ///<param name="co">L'objet de connection à l'imprimante</param>
        public ErrorManagementLocker(ref Connection co)
        {
            _co = co;
            _em = ErrorManagement.UNKNOWN;
            if (_co.GetErrorManagement(out _em) && _em == default(ErrorManagement))
            {
                _co.SetErrorManagement(ErrorManagement.SOFTWARE);
            }
        }
        void IDisposable.Dispose()
        {
            if (_em == default(ErrorManagement))
            {
                _co.SetErrorManagement(_em);
            }
        }
    }
}
