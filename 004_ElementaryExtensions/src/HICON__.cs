/*
 * Exposes no members: four bytes of sequential layout holding one private int, tagged
 * NativeCppClass.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HICON__
{
    private int hiddenField;
}
