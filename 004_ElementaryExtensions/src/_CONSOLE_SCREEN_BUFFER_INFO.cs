/*
 * StructLayout fixes this struct at 22 bytes, and its one private short covers only the first 2.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 22)]
[System.Runtime.CompilerServices.NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct _CONSOLE_SCREEN_BUFFER_INFO
{
    private short hiddenField;
}
