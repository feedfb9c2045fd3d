/*
 * Exposes handles for the current process, its main executable module and its default heap,
 * querying each again on every read. MainModuleHandle and HeapHandle throw a Win32 exception when
 * their query returns zero.
 */
using System;
using System.Diagnostics;

namespace XHelpers
{
    // ******************************************************************************************** //

    public static class            XProcess
    {
        /// <summary>
        /// Reads the handle from a Process object obtained on each access.
        /// </summary>
        public static IntPtr     Handle             => Process.GetCurrentProcess().Handle;
        public static IntPtr     MainModuleHandle
        {
            get
            {
                var ipResult = Win32.GetModuleHandle(IntPtr.Zero);

                if (ipResult != IntPtr.Zero)
                    return ipResult;

                throw XWin32Error.CreateExceptionFromLastError();
            }
        }

        /// <summary>
        /// XMemory reads this on every heap call, so each call issues a fresh GetProcessHeap.
        /// </summary>
        public static IntPtr     HeapHandle
        {
            get
            {
                var ipResult = Win32.GetProcessHeap();

                if (ipResult != IntPtr.Zero)
                    return ipResult;

                throw XWin32Error.CreateExceptionFromLastError();
            }
        }

        static XProcess() { Library.Access(); }
    }

    // ******************************************************************************************** //
}
