using System;

namespace XHelpers
{
    /// <summary>
    /// Specifies parsing options for hex numeric values.
    /// </summary>
    [
        Flags
    ]
    public enum XHexParseOptions
    {
        /// <summary>
        /// No options specified.
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Indicates that hex prefix (either '0x' or 'x') can be specified in input string.
        /// </summary>
        AllowPrefix = 0x01,

        /// <summary>
        /// Indicates that hex prefix (either '0x' or 'x') must be specified in input string.
        /// </summary>
        RequirePrefix = 0x02,

        /// <summary>
        /// Indicates that hex digits count in input string must match exact regular length; leading zeroes
        /// may be omitted in input string. Must not be used with other digit restriction flags.
        /// </summary>
        RequireRegularLength = 0x04,

        /// <summary>
        /// Indicates that hex digits count in input string must match exact value length (leading zeroes
        /// must not be omitted). Must not be used with other digit restriction flags.
        /// </summary>
        RequireFullLength = 0x08,
    }
}
