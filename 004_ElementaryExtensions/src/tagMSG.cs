/*
 * A 48-byte sequential native C++ class struct with one private long field.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 48)]
[DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[MiscellaneousBits(65)]
internal struct tagMSG
{
    private long hiddenField;
}
