/*
 * Sixteen bytes via StructLayout, with one private long at the start, marked as a native C++
 * class.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct localeinfo_struct
{
    private long hiddenField;
}
