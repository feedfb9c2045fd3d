using System;

namespace XHelpers
{
    /// <summary>
    /// Defines options for hex numbers parsing.
    /// </summary>
    [Flags]
    public enum XHexParseOptions
    {
        /// <summary>
        /// No parsing options.
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies that hex prefix may or may not present.
        /// </summary>
        AllowPrefix = 0x00000001,

        /// <summary>
        /// Specifies that hex prefix must present.
        /// </summary>
        RequirePrefix = 0x00000002,

        /// <summary>
        /// Specifies that length of span can be used to determine and check
        /// bit length (suppose, there is no prefix and length of span is 8).
        /// </summary>
        RequireRegularLength = 0x00000004,

        /// <summary>
        /// Specifies that length of span, or of remaining part of span after
        /// prefix, and bit length argument must be equal (e. g. 16 bit argument
        /// and actual length is 4).
        /// </summary>
        RequireFullLength = 0x00000008,
    }
}
