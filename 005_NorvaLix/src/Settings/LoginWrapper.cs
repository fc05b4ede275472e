/*
 * Compares an entered password with a stored one by passing both, as unmanaged UTF-16 strings, to
 * a routine in a bundled native DLL and mapping its integer result to a bool.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace NorvaLix.src.Settings
{
    public static class LoginWrapper
    {
        #region Helper

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void TCodingCallback(int wParam, int lParam);

        [DllImport(@"lib\external\unic10\PwCheck.dll")]
        public static extern int CheckPassword(nint enteredPassword, nint storedPassword);
        private static TCodingCallback fpCodingCallback = null;
        #endregion

        public static bool CheckUserPw(string enteredPw, string storedPw)
        {
            bool wrongPw = true;
            // Both buffers are freed in the finally block on every path, including the early
            // returns.
            var enteredPtr = Marshal.StringToHGlobalUni(enteredPw);
            var storedPtr = Marshal.StringToHGlobalUni(storedPw);
            try
            {
                
                int result = CheckPassword(enteredPtr, storedPtr);

                // A native result of 1, or any exception such as a missing DLL, yields false; any
                // other result yields true, which callers treat as a match.
                if (result == 1)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
                
            }
            finally
            {
                Marshal.FreeHGlobal(enteredPtr);
                Marshal.FreeHGlobal(storedPtr);
            }
            return wrongPw;
        }
    }
}
