/*
 * Nests four levels of value types inside a 24-byte struct that holds one private long. The nested
 * declarations are types, not fields, so none of them adds to any enclosing size.
 */
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

[DebugInfoInPDB]
[StructLayout(LayoutKind.Sequential, Size = 24)]
[MiscellaneousBits(65)]
[System.Runtime.CompilerServices.NativeCppClass]
internal struct tagVARIANT
{
    private long hiddenField;
    /// <summary>
    /// Explicit layout with no fields, so its 24 bytes come wholly from Size.
    /// </summary>
    [DebugInfoInPDB]
    [MiscellaneousBits(66)]
    [StructLayout(LayoutKind.Explicit, Size = 24)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct @__midl___MIDL_itf_propkeydef_0228_0004
    {
        /// <summary>
        /// A sequential 24-byte struct whose private long fills only the first 8 bytes.
        /// </summary>
        [DebugInfoInPDB]
        [MiscellaneousBits(65)]
        [StructLayout(LayoutKind.Sequential, Size = 24)]
        [System.Runtime.CompilerServices.NativeCppClass]
        internal struct @__midl____MIDL_itf_propkeydef_0228_00040001
        {
            private long hiddenField;
            /// <summary>
            /// Drops to 16 bytes, and the sequential struct nested in it matches that size.
            /// </summary>
            [DebugInfoInPDB]
            [MiscellaneousBits(66)]
            [StructLayout(LayoutKind.Explicit, Size = 16)]
            [System.Runtime.CompilerServices.NativeCppClass]
            internal struct @__midl____MIDL_itf_propkeydef_0228_00040002
            {
                [MiscellaneousBits(65)]
                [System.Runtime.CompilerServices.NativeCppClass]
                [DebugInfoInPDB]
                [StructLayout(LayoutKind.Sequential, Size = 16)]
                internal struct @__midl____MIDL_itf_propkeydef_0228_00040003
                {
                    private long hiddenField;
                }
            }
        }
    }
}
