/*
 * Reserves 56 bytes with one private int at the start, four fewer than tagTEXTMETRICW's 60.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 56)]
[System.Runtime.CompilerServices.NativeCppClass]
[MiscellaneousBits(65)]
internal struct tagTEXTMETRICA
{
    private int hiddenField;
}
