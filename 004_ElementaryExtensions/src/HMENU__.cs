/*
 * Holds a single private int in a 4-byte sequential struct flagged as a native C++ class.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[System.Runtime.CompilerServices.NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 4)]
[MiscellaneousBits(65)]
internal struct HMENU__
{
    private int hiddenField;
}
