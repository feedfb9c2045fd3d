/*
 * Holds three int constants named as Win32 error codes in a class that cannot be instantiated and
 * whose static constructor calls Library.Access. Reading a const is inlined where it is used, so
 * it never triggers that constructor.
 */
using Microsoft.VisualC;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;
using System.Security;
using System.Security.Permissions;

namespace ElementaryExtensions.Internal
{
    internal class File
	{
        public const int WIN32_ERROR_FILE_NOT_FOUND = 2;
        public const int WIN32_ERROR_PATH_NOT_FOUND = 3;
        public const int WIN32_ERROR_NOT_READY = 21;
        private File()
        {
        }
        static File()
        {
            ElementaryExtensions.Internal.Library.Access();
        }
    }
}
