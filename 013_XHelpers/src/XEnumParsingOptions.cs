using System;

namespace XHelpers
{
    /// <summary>
    /// Defines options for method <see cref="XEnum.ParseEx(Type,string,XEnumParsingOptions)"/>.
    /// </summary>
    [Flags]
    public enum XEnumParsingOptions
    {
        /// <summary>
        /// Specifies to perform case-sensitive analysis of the parsed string
        /// and allow more than one instance of a single enumeration constant in
        /// the parsed string.
        /// </summary>
        None = 0,

        /// <summary>
        /// Specifies to perform case-insensitive analysis of the parsed string.
        /// </summary>
        IgnoreCase = 0x00000001,

        /// <summary>
        /// Specifies that only single instance of a single enumeration constant
        /// can appear in the analyzed string.
        /// </summary>
        SoleValue = 0x00000002,
    }
}
