/*
 * Opaque value type of exactly 4 bytes with one private int field, marked NativeCppClass for
 * interop.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 4)]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct HINSTANCE__
{
    private int hiddenField;
}
