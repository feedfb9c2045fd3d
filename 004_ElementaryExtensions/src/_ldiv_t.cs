/*
 * An 8-byte sequential struct; its one private int fills only the first half.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
[DebugInfoInPDB]
internal struct _ldiv_t
{
    private int hiddenField;
}
