/*
 * StructLayout reserves 64 bytes; a private long at offset 0 is the only named field.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[StructLayout(LayoutKind.Sequential, Size = 64)]
[System.Runtime.CompilerServices.NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
internal struct _TP_CALLBACK_ENVIRON
{
    private long hiddenField;
}
