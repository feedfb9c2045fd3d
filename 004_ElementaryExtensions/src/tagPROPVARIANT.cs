/*
 * Sizes the outer struct at 24 bytes with one private long. The nested types add no bytes to it,
 * because nested declarations are types, not fields.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[System.Runtime.CompilerServices.NativeCppClass]
[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 24)]
[MiscellaneousBits(65)]
internal struct tagPROPVARIANT
{
    private long hiddenField;
    /// <summary>
    /// Explicit layout with no fields, so its 24 bytes come only from Size; the sequential struct
    /// nested in it also spans 24.
    /// </summary>
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    [DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    [MiscellaneousBits(66)]
    internal struct @__midl___MIDL_itf_propidlbase_0245_0003
    {
        [DebugInfoInPDB]
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        [MiscellaneousBits(65)]
        [System.Runtime.CompilerServices.NativeCppClass]
        internal struct @__midl____MIDL_itf_propidlbase_0245_00030001
        {
            private long hiddenField;
        }
    }
}
