/*
 * Hang passes uint.MaxValue (4294967295) to Module1.Sleep and returns only when that call does;
 * the static constructor calls Library.Access first.
 */
using System.Security.Permissions;
using Microsoft.VisualC;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;
using System.Runtime;

namespace ElementaryExtensions.Internal
{
    internal class Thread
	{
        private Thread()
        {
        }
        static Thread()
        {
            ElementaryExtensions.Internal.Library.Access();
        }
        public static void Hang()
        {
            global::Module1.Sleep(4294967295u);
        }
    }
}
