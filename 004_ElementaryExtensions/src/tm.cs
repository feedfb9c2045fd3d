using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

/// <summary>
/// Fixed at 36 bytes in sequential layout; one private int names the first four.
/// </summary>
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 36)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct tm
{
    private int hiddenField;
}
