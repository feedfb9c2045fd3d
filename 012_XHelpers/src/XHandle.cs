/*
 * Gives handles two kinds of empty value, zero for the null category and -1 for the invalid
 * category, and checks, resets and closes handles against them. Close skips a handle equal to its
 * category's empty value. Otherwise it calls the given callback, or Win32 CloseHandle when there
 * is none, and throws a Win32 exception if CloseHandle fails. The reset variants swap the empty
 * value into the caller's variable before closing, and XDisposableHandle uses them for disposal.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace XHelpers
{
    // ******************************************************************************************** //

    public delegate void            XCloseHandleCallback(IntPtr handle);

    public static class            XHandle
    {
        public static readonly IntPtr  NullValue                         = IntPtr.Zero;
        public static readonly IntPtr  InvalidValue                      = (IntPtr)(-1);

        static XHandle() { Library.Access(); }

        /// <summary>
        /// Only the category's own empty value fails: in the null category -1 counts as a usable
        /// handle, and in the invalid category zero does.
        /// </summary>
        public static Boolean   SimpleValidationCheck(
            [Optional] IntPtr handle, Boolean isOfInvalidHandleValueCategory)
            => isOfInvalidHandleValueCategory ? handle != InvalidValue : handle != NullValue;
        public static void      SimpleVerification([Optional] IntPtr handle,
            Boolean isOfInvalidHandleValueCategory)
        {
            if (!SimpleValidationCheck(handle, isOfInvalidHandleValueCategory))
                throw new ArgumentException(isOfInvalidHandleValueCategory
                    ? "Handle value is invalid." : "Handle value is null.");
        }

        public static IntPtr    GetNullOrInvalidValue(Boolean isOfInvalidHandleValueCategory)
            => isOfInvalidHandleValueCategory ? InvalidValue : NullValue;

        public static void      Close([Optional] IntPtr handle)
            => Close(handle, false);
        public static void      Close([Optional] IntPtr handle,
            Boolean isOfInvalidHandleValueCategory)
            => Close(handle, isOfInvalidHandleValueCategory, null);
        public static void      Close([Optional] IntPtr handle,
            [Optional] XCloseHandleCallback closeHandleCallback)
            => Close(handle, false, closeHandleCallback);
        /// <summary>
        /// With a callback, CloseHandle is not called, and any exception the callback throws
        /// reaches the caller.
        /// </summary>
        public static void      Close([Optional] IntPtr handle,
            Boolean isOfInvalidHandleValueCategory,
            [Optional] XCloseHandleCallback closeHandleCallback)
        {
            if (!SimpleValidationCheck(handle, isOfInvalidHandleValueCategory))
                return;

            if (closeHandleCallback != null)
                closeHandleCallback(handle);
            else if (!Win32.CloseHandle(handle))
                throw XWin32Error.CreateExceptionFromLastError();
        }

        /// <summary>
        /// Uses the null category, so the variable ends up as zero.
        /// </summary>
        public static void      ZeroAndClose([Optional] ref IntPtr handle)
            => ZeroAndClose(ref handle, null);
        public static void      ZeroAndClose([Optional] ref IntPtr handle,
            [Optional] XCloseHandleCallback closeHandleCallback)
            => ResetAndClose(ref handle, false, closeHandleCallback);

        /// <summary>
        /// Uses the invalid category, so the variable ends up as -1.
        /// </summary>
        public static void      InvalidateAndClose([Optional] ref IntPtr handle)
            => InvalidateAndClose(ref handle, null);
        public static void      InvalidateAndClose([Optional] ref IntPtr handle,
            [Optional] XCloseHandleCallback closeHandleCallback)
            => ResetAndClose(ref handle, true, closeHandleCallback);

        public static void      ResetAndClose([Optional] ref IntPtr handle,
            Boolean isOfInvalidHandleValueCategory)
            => ResetAndClose(ref handle, isOfInvalidHandleValueCategory, null);
        /// <summary>
        /// Interlocked.Exchange stores the empty value and returns the old one in one atomic step.
        /// When two threads reset the same variable, only one receives the real handle and closes
        /// it; the other receives the empty value and Close returns. Example: a variable holding
        /// 0x1A4 in the null category becomes zero, and 0x1A4 is closed.
        /// </summary>
        public static void      ResetAndClose([Optional] ref IntPtr handle,
            Boolean isOfInvalidHandleValueCategory,
            [Optional] XCloseHandleCallback closeHandleCallback)
            => Close(Interlocked.Exchange(ref handle,
                GetNullOrInvalidValue(isOfInvalidHandleValueCategory)),
                isOfInvalidHandleValueCategory, closeHandleCallback
            );
    }

    // ******************************************************************************************** //
}
