/*
 * Sized at 16 bytes by StructLayout; the one private long spans only the first 8 of them.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[MiscellaneousBits(65)]
internal struct _EXCEPTION_POINTERS
{
    private long hiddenField;
}
