/*
 * Holds the library's start-up environment check and its public initialization entry point. The
 * helper classes' static constructors call Library.Access(), which makes Library's static
 * constructor reject platforms whose XPlatform.Bitness is not 32 or 64, or that are neither
 * Windows 2000 and later nor Unix. Initialize lets a caller run those checks up front, optionally
 * loading UnsafeHelpers as well.
 */
using System;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security;

namespace XHelpers
{
    internal static class Library
    {
        internal static void Access()
        {
            // For checking environment only...
            XFatalError.Access();
            XProgram.Access();
        }

        static Library()
        {
            if (!XOps.IsOneOf(XPlatform.Bitness, 32, 64))
                throw new XInvalidEnvironmentException("XHelpers Library is designed for 32/64-bit platforms only.");

            if (!XOperatingSystem.IsWindows2KOrLater() && Environment.OSVersion.Platform != PlatformID.Unix) // Mono on Unix stands for Windows
                throw new XInvalidEnvironmentException("XHelpers Library requires \"Windows 2000\" or later OS.");
        }
    }

    public static class XHelpersLibrary
    {
        /// <summary>
        /// Reports whether UnsafeHelpers can be accessed. Any exception from that access is
        /// swallowed and read as false.
        /// </summary>
        public static Boolean IsInFullFunctionalMode
        {
            get
            {
                try
                { UnsafeHelpers.Access(); }

                catch
                { return false; }

                return true;
            }
        }

        public static void Initialize()
        { DoInitialize(fullFunctionalMode: false); }

        public static void Initialize(Boolean fullFunctionalMode)
        { DoInitialize(fullFunctionalMode); }

        private static void DoInitialize(Boolean fullFunctionalMode)
        {
            try
            {
                Library.Access();

                if (fullFunctionalMode)
                    UnsafeHelpers.Access();
            }

            catch (Exception ex)
            {
                // Walks down InnerException and rethrows the first exception that is neither
                // wrapper type. A TypeInitializationException around an
                // XInvalidEnvironmentException thus rethrows the latter. If every level is a
                // wrapper, the original exception is rethrown.
                for (var e = ex; e != null; e = e.InnerException)
                    if (!(e is TypeInitializationException || e is TargetInvocationException))
                        throw e;

                throw;
            }
        }
    }
}
