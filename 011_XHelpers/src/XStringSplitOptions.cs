using System;

namespace XHelpers
{
    /// <summary>
    /// Specifies options for splitting string into substrings with separator chars.
    /// </summary>
    [
        Flags
    ]
    public enum XStringSplitOptions
    {
        /// <summary>
        /// Automatic options, defined by the method.
        /// </summary>
        Auto = 0,

        /// <summary>
        /// Specifies that each element should be trimmed beginning with whitespace characters.
        /// </summary>
        TrimElementStart = 0x01,

        /// <summary>
        /// Specifies that each element should be trimmed ending with whitespace characters.
        /// </summary>
        TrimElementEnd = 0x02,

        /// <summary>
        /// Specifies that empty array elements should be removed from the resulting array.
        /// </summary>
        RemoveEmptyEntries = 0x04,

        /// <summary>
        /// Specifies that empty strings should be returned as nonempty array containing one element, and not as
        /// empty array.
        /// </summary>
        AlwaysReturnNonEmptyArray = 0x08,

        /// <summary>
        /// Specifies that elements keep their whitespace characters (are not trimmed).
        /// </summary>
        KeepElementWhiteSpace = 0x10,

        /// <summary>
        /// Client code emulation: default trimming mode.
        /// </summary>
        TrimElement = TrimElementStart | TrimElementEnd,

        /// <summary>
        /// Client code emulation: default options for splitting with whitespace separators.
        /// </summary>
        WhiteSpaceSeparatorDefaults = RemoveEmptyEntries,

        /// <summary>
        /// Client code emulation: default options for splitting without whitespace separators.
        /// </summary>
        NonWhiteSpaceSeparatorDefaults = TrimElement,
    }
}
