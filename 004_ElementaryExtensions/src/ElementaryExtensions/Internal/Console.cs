using System;
using ElementaryExtensions.Auxiliary;
using ElementaryExtensions.Diagnostics;
using ElementaryExtensions.Win32Native;
using Microsoft.VisualC;
using Microsoft.Win32.SafeHandles;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;

namespace ElementaryExtensions.Internal
{
    internal class Console
    {
        private Console()
        {
        }
        static Console()
        {
            ElementaryExtensions.Internal.Library.Access();
        }
    }
}
