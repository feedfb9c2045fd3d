/*
 * Reads and replaces the code behind Module1.GetLastError and SetLastError, puts the earlier value
 * back when a read disturbs it or a write throws, and turns a code into text through ЄWin32Error
 * inside a constrained region.
 */
using ElementaryExtensions.Auxiliary;
using Microsoft.VisualC;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;

namespace ElementaryExtensions.Internal
{
    internal class Win32Error
    {
        private Win32Error()
        {
        }
        static Win32Error()
        {
            ElementaryExtensions.Internal.Library.Access();
        }
        public static int GetLastError()
        {
            // The cast to int wraps in the default unchecked context, so 4294967295 comes back as
            // -1.
            uint dwErrorCode = global::Module1.GetLastError();
            int result;
            try
            {
                result = (int)(dwErrorCode);
            }
            finally
            {
                if (global::Module1.GetLastError() != dwErrorCode)
                {
                    global::Module1.SetLastError(dwErrorCode);
                }
            }
            return result;
        }
        /// <summary>
        /// Returns the code held before the write: with 5 held, SetLastError(2) passes 2 on and
        /// returns 5.
        /// </summary>
        public static int SetLastError(int nErrorCode)
        {
            uint dwErrorCode = global::Module1.GetLastError();
            int result;
            try
            {
                global::Module1.SetLastError((uint)(nErrorCode));
                result = (int)(dwErrorCode);
            }
            catch
            {
                // On an exception, the earlier code is put back before rethrowing.
                if (global::Module1.GetLastError() != dwErrorCode)
                {
                    global::Module1.SetLastError(dwErrorCode);
                }

                throw;
            }
            return result;
        }
        public static string ErrorCodeToMessage(int nErrorCode, [MarshalAs(UnmanagedType.U1)] bool bNullIfNotFound)
        {
            string message = (null);
            System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // Inside a finally after PrepareConstrainedRegions, a thread abort cannot cut this
                // call off midway.
                message = (ЄWin32Error.ErrorCodeToMessage((uint)(nErrorCode), bNullIfNotFound));
            }
            string result = (message);
            return result;
        }
    }
}
