using System;

namespace XHelpers
{
    /// <summary>
    /// Specifies enum value parsing options.
    /// </summary>
    [
        Flags
    ]
    public enum XEnumParsingOptions
    {
        /// <summary>
        /// No parsing options specified.
        /// </summary>
        None = 0x00,

        /// <summary>
        /// Indicates that case-insensitive names should also be recognized.
        /// </summary>
        IgnoreCase = 0x01,

        /// <summary>
        /// Indicates that the value must be recognized by one name, without combining with other names.
        /// </summary>
        SoleValue = 0x02,
    }
}
