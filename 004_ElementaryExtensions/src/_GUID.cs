/*
 * A 16-byte struct with one private int at offset 0; UnsafeValueType marks it as holding a buffer
 * that may overrun.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[DebugInfoInPDB]
[System.Runtime.CompilerServices.UnsafeValueType]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 16)]
internal struct _GUID
{
    private int hiddenField;
}
