/*
 * Four-byte sequential struct, flagged NativeCppClass, whose only content is one inaccessible
 * private int.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[System.Runtime.CompilerServices.NativeCppClass]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
internal struct HWND__
{
    private int hiddenField;
}
