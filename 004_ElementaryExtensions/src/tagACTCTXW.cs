/*
 * Fixed at 56 bytes; a private long at offset 0 is its only field.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 56)]
[DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[MiscellaneousBits(65)]
internal struct tagACTCTXW
{
    private long hiddenField;
}
