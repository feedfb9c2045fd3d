/*
 * Bit flags that combine with bitwise OR; Auto is zero, so it adds nothing when combined with
 * other flags.
 */
using System;

namespace XHelpers {
    [Flags]
    public enum XStringSplitOptions {
        Auto = 0x0000,
        TrimElementStart = 0x0001,
        TrimElementEnd = 0x0002,
        RemoveEmptyEntries = 0x0004,
        AlwaysReturnNonEmptyArray = 0x0008,

        /// <summary>
        /// Both trim bits together, giving the value 0x0003.
        /// </summary>
        TrimElement = TrimElementStart | TrimElementEnd,

        WhiteSpaceSeparatorDefaults = RemoveEmptyEntries,
        NonWhiteSpaceSeparatorDefaults = TrimElement,
    }
}
