/*
 * Gives byte, UInt16, UInt32 and UInt64 their own Parse and TryParse overloads, so callers get the
 * exact integer type back without supplying a type parameter. Each method forwards its arguments
 * unchanged to the matching generic Parse<T> or TryParse<T>, which lead into ParseEx; none of them
 * adds a check of its own. The UInt16, UInt32 and UInt64 methods are marked CLSCompliant(false)
 * because those types are not CLS-compliant, while byte is, so its methods carry no attribute.
 */
using System;

// ReSharper disable InconsistentNaming
namespace ElementaryExtensions
{
    public static partial class ЄHexParser
    {
        ////////////////////////////////////////////////////
        // Parse() static methods group
        ////////////////////////////////////////////////////

        /// <exception cref="ЄValueParsingException"/>
        public static byte ParseByte(string src)
        {
            // Parses with no options; a byte holds at most FF, that is 255.
            return Parse<byte>(src);				
        }

        /// <exception cref="ЄValueParsingException"/>
        public static byte ParseByte(string src, byte def)
        {
            // def goes on to the number parser through ParseEx; it is never returned when a prefix
            // or length option rejects src, because those checks throw first.
            return Parse<byte>(src, def);				
        }

        /// <exception cref="ЄValueParsingException"/>
        public static byte ParseByte(string src, ЄHexParsingOptions options)
        {
            // With RequireFullLength a byte needs exactly two digits once the prefix and
            // surrounding whitespace are removed: "0x0A" with AllowPrefix and RequireFullLength
            // passes, while "0xA" throws msg_FullLengthRequired.
            return Parse<byte>(src, options);				
        }

        /// <exception cref="ЄValueParsingException"/>
        public static byte ParseByte(string src, ЄHexParsingOptions options, byte def)
        {
            // Combines options and a default; the option checks run first, and def matters only
            // once the text reaches the number parser.
            return Parse<byte>(src, options, def);				
        }

        ////////////////////////////////////////////////////
        // TryParse() static methods group
        ////////////////////////////////////////////////////

        public static bool TryParseByte(string src, out byte dst)
        {
            // Returns false with dst set to 0 for every ЄValueParsingException, for example when
            // src is empty or holds only whitespace.
            return TryParse<byte>(src, out dst);				
        }

        public static bool TryParseByte(string src, byte def, out byte dst)
        {
            // A failed parse leaves dst at 0 rather than def, since the generic TryParse assigns
            // default(byte) in its catch.
            return TryParse<byte>(src, def, out dst);				
        }

        public static bool TryParseByte(string src, out byte dst, out string err)
        {
            // err receives the exception message on failure and null on success, so a null err
            // also signals success.
            return TryParse<byte>(src, out dst, out err);				
        }

        public static bool TryParseByte(string src, byte def, out byte dst, out string err)
        {
            return TryParse<byte>(src, def, out dst, out err);				
        }

        public static bool TryParseByte(string src, ЄHexParsingOptions options, out byte dst)
        {
            // A 0x prefix without AllowPrefix or RequirePrefix makes this return false instead of
            // throwing msg_HexPrefixNotAllowed.
            return TryParse<byte>(src, options, out dst);				
        }

        public static bool TryParseByte(string src, ЄHexParsingOptions options, byte def, out byte dst)
        {
            // RequirePrefix on text without 0x also ends in false, with dst at 0 and def ignored.
            return TryParse<byte>(src, options, def, out dst);				
        }

        public static bool TryParseByte(string src, ЄHexParsingOptions options, out byte dst, out string err)
        {
            return TryParse<byte>(src, options, out dst, out err);				
        }

        public static bool TryParseByte(string src, ЄHexParsingOptions options, byte def, out byte dst, out string err)
        {
            // The most complete byte overload; all the TryParseByte variants reach the same
            // generic method with different defaults filled in.
            return TryParse<byte>(src, options, def, out dst, out err);				
        }

        ////////////////////////////////////////////////////
        // Parse() static methods group
        ////////////////////////////////////////////////////

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt16 ParseUInt16(string src)
        {
            // A UInt16 holds at most FFFF, that is 65535.
            return Parse<UInt16>(src);				
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt16 ParseUInt16(string src, UInt16 def)
        {
            // def is used only by the number parser; prefix, emptiness and length checks throw
            // before it is consulted.
            return Parse<UInt16>(src, def);				
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt16 ParseUInt16(string src, ЄHexParsingOptions options)
        {
            // RequireFullLength wants four digits: "  0x00ff " with RequirePrefix and
            // RequireFullLength has its prefix removed, trims to "00ff" of length 4, and passes
            // the length check.
            return Parse<UInt16>(src, options);				
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt16 ParseUInt16(string src, ЄHexParsingOptions options, UInt16 def)
        {
            return Parse<UInt16>(src, options, def);				
        }

        ////////////////////////////////////////////////////
        // TryParse() static methods group
        ////////////////////////////////////////////////////

        [CLSCompliant(false)]
        public static bool TryParseUInt16(string src, out UInt16 dst)
        {
            // Returns false with dst set to 0 on any ЄValueParsingException.
            return TryParse<UInt16>(src, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt16(string src, UInt16 def, out UInt16 dst)
        {
            // On failure dst is 0, not def.
            return TryParse<UInt16>(src, def, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt16(string src, out UInt16 dst, out string err)
        {
            return TryParse<UInt16>(src, out dst, out err);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt16(string src, UInt16 def, out UInt16 dst, out string err)
        {
            return TryParse<UInt16>(src, def, out dst, out err);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt16(string src, ЄHexParsingOptions options, out UInt16 dst)
        {
            // Without AllowPrefix or RequirePrefix in options, text such as "0x1F" gives false.
            return TryParse<UInt16>(src, options, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt16(string src, ЄHexParsingOptions options, UInt16 def, out UInt16 dst)
        {
            return TryParse<UInt16>(src, options, def, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt16(string src, ЄHexParsingOptions options, out UInt16 dst, out string err)
        {
            return TryParse<UInt16>(src, options, out dst, out err);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt16(string src, ЄHexParsingOptions options, UInt16 def, out UInt16 dst, out string err)
        {
            // err carries the ValueParsing message when false is returned and null when true is
            // returned.
            return TryParse<UInt16>(src, options, def, out dst, out err);				
        }

        ////////////////////////////////////////////////////
        // Parse() static methods group
        ////////////////////////////////////////////////////

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt32 ParseUInt32(string src)
        {
            // A UInt32 holds at most FFFFFFFF, that is 4294967295.
            return Parse<UInt32>(src);				
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt32 ParseUInt32(string src, UInt32 def)
        {
            return Parse<UInt32>(src, def);				
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt32 ParseUInt32(string src, ЄHexParsingOptions options)
        {
            // RequireFullLength wants eight digits, so "0000FFFF" passes and "FFFF" does not;
            // ParseEx also uses UInt32 for UIntPtr when UIntPtr.Size is 4, so the same rule
            // applies there.
            return Parse<UInt32>(src, options);				
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt32 ParseUInt32(string src, ЄHexParsingOptions options, UInt32 def)
        {
            return Parse<UInt32>(src, options, def);				
        }

        ////////////////////////////////////////////////////
        // TryParse() static methods group
        ////////////////////////////////////////////////////

        [CLSCompliant(false)]
        public static bool TryParseUInt32(string src, out UInt32 dst)
        {
            // Returns false with dst set to 0 on any ЄValueParsingException.
            return TryParse<UInt32>(src, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt32(string src, UInt32 def, out UInt32 dst)
        {
            // On failure dst is 0, not def.
            return TryParse<UInt32>(src, def, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt32(string src, out UInt32 dst, out string err)
        {
            return TryParse<UInt32>(src, out dst, out err);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt32(string src, UInt32 def, out UInt32 dst, out string err)
        {
            return TryParse<UInt32>(src, def, out dst, out err);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt32(string src, ЄHexParsingOptions options, out UInt32 dst)
        {
            return TryParse<UInt32>(src, options, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt32(string src, ЄHexParsingOptions options, UInt32 def, out UInt32 dst)
        {
            return TryParse<UInt32>(src, options, def, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt32(string src, ЄHexParsingOptions options, out UInt32 dst, out string err)
        {
            // err carries the failure message, or null when the parse succeeds.
            return TryParse<UInt32>(src, options, out dst, out err);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt32(string src, ЄHexParsingOptions options, UInt32 def, out UInt32 dst, out string err)
        {
            return TryParse<UInt32>(src, options, def, out dst, out err);				
        }

        ////////////////////////////////////////////////////
        // Parse() static methods group
        ////////////////////////////////////////////////////

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt64 ParseUInt64(string src)
        {
            // A UInt64 holds at most FFFFFFFFFFFFFFFF.
            return Parse<UInt64>(src);				
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt64 ParseUInt64(string src, UInt64 def)
        {
            return Parse<UInt64>(src, def);				
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt64 ParseUInt64(string src, ЄHexParsingOptions options)
        {
            // RequireFullLength wants sixteen digits; ParseEx uses UInt64 for UIntPtr whenever
            // UIntPtr.Size is not 4, so these rules also govern UIntPtr there.
            return Parse<UInt64>(src, options);				
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UInt64 ParseUInt64(string src, ЄHexParsingOptions options, UInt64 def)
        {
            return Parse<UInt64>(src, options, def);				
        }

        ////////////////////////////////////////////////////
        // TryParse() static methods group
        ////////////////////////////////////////////////////

        [CLSCompliant(false)]
        public static bool TryParseUInt64(string src, out UInt64 dst)
        {
            // Returns false with dst set to 0 on any ЄValueParsingException.
            return TryParse<UInt64>(src, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt64(string src, UInt64 def, out UInt64 dst)
        {
            // On failure dst is 0, not def.
            return TryParse<UInt64>(src, def, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt64(string src, out UInt64 dst, out string err)
        {
            return TryParse<UInt64>(src, out dst, out err);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt64(string src, UInt64 def, out UInt64 dst, out string err)
        {
            return TryParse<UInt64>(src, def, out dst, out err);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt64(string src, ЄHexParsingOptions options, out UInt64 dst)
        {
            return TryParse<UInt64>(src, options, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt64(string src, ЄHexParsingOptions options, UInt64 def, out UInt64 dst)
        {
            return TryParse<UInt64>(src, options, def, out dst);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt64(string src, ЄHexParsingOptions options, out UInt64 dst, out string err)
        {
            return TryParse<UInt64>(src, options, out dst, out err);				
        }

        [CLSCompliant(false)]
        public static bool TryParseUInt64(string src, ЄHexParsingOptions options, UInt64 def, out UInt64 dst, out string err)
        {
            // The most complete UInt64 overload; the other TryParseUInt64 variants forward to
            // generic methods that end in the same place.
            return TryParse<UInt64>(src, options, def, out dst, out err);				
        }
    }
}
// ReSharper restore InconsistentNaming
