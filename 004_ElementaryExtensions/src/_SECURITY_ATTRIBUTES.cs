/*
 * A 24-byte native C++ class struct whose one private long covers its first 8 bytes.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[MiscellaneousBits(65)]
[DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 24)]
internal struct _SECURITY_ATTRIBUTES
{
    private long hiddenField;
}
