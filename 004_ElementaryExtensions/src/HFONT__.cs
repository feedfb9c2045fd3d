/*
 * A 4-byte native C++ class type in sequential layout with a single private int.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
internal struct HFONT__
{
    private int hiddenField;
}
