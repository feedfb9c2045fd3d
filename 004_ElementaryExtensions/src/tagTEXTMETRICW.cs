/*
 * Reserves 60 bytes, four more than tagTEXTMETRICA, around one private int at offset 0.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 60)]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct tagTEXTMETRICW
{
    private int hiddenField;
}
