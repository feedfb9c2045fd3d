/*
 * At 592 bytes this is the largest struct in the set, yet one private int names only its first 4;
 * it is flagged UnsafeValueType and NativeCppClass.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 592)]
[System.Runtime.CompilerServices.UnsafeValueType]
[DebugInfoInPDB]
[System.Runtime.CompilerServices.NativeCppClass]
[MiscellaneousBits(65)]
internal struct _WIN32_FIND_DATAW
{
    private int hiddenField;
}
