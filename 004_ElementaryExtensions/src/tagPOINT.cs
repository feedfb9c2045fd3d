/*
 * Eight bytes in sequential layout; the private int covers the first four.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[System.Runtime.CompilerServices.NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct tagPOINT
{
    private int hiddenField;
}
