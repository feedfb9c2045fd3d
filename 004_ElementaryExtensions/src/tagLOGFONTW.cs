/*
 * Reserves 92 bytes around a single private int and carries UnsafeValueType, marking a buffer that
 * may overrun.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 92)]
[System.Runtime.CompilerServices.NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[System.Runtime.CompilerServices.UnsafeValueType]
internal struct tagLOGFONTW
{
    private int hiddenField;
}
