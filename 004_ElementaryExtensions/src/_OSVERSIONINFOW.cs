/*
 * Reserves 276 bytes, of which the one private int names only 4; UnsafeValueType marks it as a
 * buffer that may overrun.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 276)]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct _OSVERSIONINFOW
{
    private int hiddenField;
}
