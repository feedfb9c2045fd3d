/*
 * Exactly 8 bytes, all covered by its single private long, in sequential layout as a native C++
 * class.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
[DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct @__midl_struct_1FC026F8_7FE1_4df1_9986_4363FF4AF201_0002
{
    private long hiddenField;
}
