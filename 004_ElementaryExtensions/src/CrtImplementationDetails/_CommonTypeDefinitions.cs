/*
 * Declares two sequential value types marked as native C++ classes: ActivationContext reserves 24
 * bytes and LanguageSupport 8, each through its StructLayout size, with one private long field
 * apiece.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Microsoft.VisualC;

namespace CrtImplementationDetails
{
    [StructLayout(LayoutKind.Sequential, Size = 24)]
    [DebugInfoInPDB]
    [MiscellaneousBits(64)]
    [System.Runtime.CompilerServices.NativeCppClass]
    internal struct ActivationContext
    {
        private long hiddenField;
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)]
    [DebugInfoInPDB]
    [System.Runtime.CompilerServices.NativeCppClass]
    [MiscellaneousBits(64)]
    internal struct LanguageSupport
    {
        private long hiddenField;
    }
}
