/*
 * Parses hexadecimal text into byte, UInt16, UInt32, UInt64 or UIntPtr through one generic core,
 * ParseEx. Each Parse overload fills in missing options with ЄHexParsingOptions.None and a missing
 * default with null, then reaches ParseEx. ParseEx checks the target type, maps UIntPtr onto a 32-
 * or 64-bit integer parse, applies the prefix and length options, and passes the remaining text to
 * the invariant number parser in hex style. TryParse overloads wrap Parse and turn a
 * ЄValueParsingException into false plus its message. The static constructor calls ЄLibrary.Access
 * before any member of the class is used.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using ElementaryExtensions.Properties;

namespace ElementaryExtensions
{
    /// <summary>
    /// Parses hex string value to some value type, which can be one of the unsigned integral types or <see cref="UIntPtr"/>.
    /// The parser is culture independent.<br/>
    /// <br/>
    /// This class provides two groups of methods:<br/>
    /// (a) static methods for each unsigned integral value type -
    /// these methods are convenient because they return corresponding unsigned integral types as return types;<br/>
    /// (b) generic methods which take the target type as the type parameter.
    /// </summary>
    public static partial class ЄHexParser
    {
        ////////////////////////////////////////////////////
        // Parse() static methods group
        ////////////////////////////////////////////////////

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UIntPtr ParseUIntPtr(string src)
        {
            // Parses with no options and no default; ParseEx routes UIntPtr to a UInt32 or UInt64
            // parse depending on the pointer size of the process.
            return Parse<UIntPtr>(src);
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UIntPtr ParseUIntPtr(string src, UIntPtr def)
        {
            // def travels as a nullable value to ParseEx, which converts it to the integer width
            // it parses with.
            return Parse<UIntPtr>(src, def);
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UIntPtr ParseUIntPtr(string src, ЄHexParsingOptions options)
        {
            return Parse<UIntPtr>(src, options);
        }

        /// <exception cref="ЄValueParsingException"/>
        [CLSCompliant(false)]
        public static UIntPtr ParseUIntPtr(string src, ЄHexParsingOptions options, UIntPtr def)
        {
            return Parse<UIntPtr>(src, options, def);
        }

        ////////////////////////////////////////////////////
        // TryParse() static methods group
        ////////////////////////////////////////////////////

        [CLSCompliant(false)]
        public static bool TryParseUIntPtr(string src, out UIntPtr dst)
        {
            // On failure dst is a zero UIntPtr and the method returns false rather than throwing.
            return TryParse<UIntPtr>(src, out dst);
        }

        [CLSCompliant(false)]
        public static bool TryParseUIntPtr(string src, UIntPtr def, out UIntPtr dst)
        {
            // A failed parse leaves dst at zero, not at def, because the generic TryParse writes
            // default(T) on failure.
            return TryParse<UIntPtr>(src, def, out dst);
        }

        [CLSCompliant(false)]
        public static bool TryParseUIntPtr(string src, out UIntPtr dst, out string err)
        {
            // err receives the ЄValueParsingException message on failure and null on success.
            return TryParse<UIntPtr>(src, out dst, out err);
        }

        [CLSCompliant(false)]
        public static bool TryParseUIntPtr(string src, UIntPtr def, out UIntPtr dst, out string err)
        {
            return TryParse<UIntPtr>(src, def, out dst, out err);
        }

        [CLSCompliant(false)]
        public static bool TryParseUIntPtr(string src, ЄHexParsingOptions options, out UIntPtr dst)
        {
            return TryParse<UIntPtr>(src, options, out dst);
        }

        [CLSCompliant(false)]
        public static bool TryParseUIntPtr(string src, ЄHexParsingOptions options, UIntPtr def, out UIntPtr dst)
        {
            return TryParse<UIntPtr>(src, options, def, out dst);
        }

        [CLSCompliant(false)]
        public static bool TryParseUIntPtr(string src, ЄHexParsingOptions options, out UIntPtr dst, out string err)
        {
            return TryParse<UIntPtr>(src, options, out dst, out err);
        }

        [CLSCompliant(false)]
        public static bool TryParseUIntPtr(string src, ЄHexParsingOptions options, UIntPtr def, out UIntPtr dst, out string err)
        {
            // Every TryParseUIntPtr overload ends here, so catching and resetting happen in a
            // single place.
            return TryParse<UIntPtr>(src, options, def, out dst, out err);
        }

        ////////////////////////////////////////////////////
        // Parse() generic group
        ////////////////////////////////////////////////////

        /// <exception cref="ЄValueParsingException"/>
        public static T Parse<T>(string src) where T : struct
        {
            // Supplies None as the options; ParseEx accepts a leading 0x only when AllowPrefix or
            // RequirePrefix is among the flags.
            return Parse<T>(src, ЄHexParsingOptions.None);
        }

        /// <exception cref="ЄValueParsingException"/>
        public static T Parse<T>(string src, T def) where T : struct
        {
            return Parse<T>(src, ЄHexParsingOptions.None, def);
        }

        /// <exception cref="ЄValueParsingException"/>
        public static T Parse<T>(string src, ЄHexParsingOptions options) where T : struct
        {
            // default(T?) is null, which ParseEx reads as "no default" and so calls the number
            // parser overload without one.
            return ParseEx<T>(src, options, default(T?));
        }

        /// <exception cref="ЄValueParsingException"/>
        public static T Parse<T>(string src, ЄHexParsingOptions options, T def) where T : struct
        {
            // def is lifted to T? and handed to the number parser; prefix and length checks in
            // ParseEx still throw before the parser ever sees it.
            return ParseEx<T>(src, options, def);
        }

        ////////////////////////////////////////////////////
        // TryParse() generic group
        ////////////////////////////////////////////////////

        public static bool TryParse<T>(string src, out T dst) where T : struct
        {
            return TryParse<T>(src, ЄHexParsingOptions.None, out dst);
        }

        public static bool TryParse<T>(string src, T def, out T dst) where T : struct
        {
            return TryParse<T>(src, ЄHexParsingOptions.None, def, out dst);
        }

        public static bool TryParse<T>(string src, out T dst, out string err) where T : struct
        {
            return TryParse<T>(src, ЄHexParsingOptions.None, out dst, out err);
        }

        public static bool TryParse<T>(string src, T def, out T dst, out string err) where T : struct
        {
            return TryParse<T>(src, ЄHexParsingOptions.None, def, out dst, out err);
        }

        public static bool TryParse<T>(string src, ЄHexParsingOptions options, out T dst) where T : struct
        {
            // The message is collected only to satisfy the full overload and is then discarded.
            string err;
            return TryParse<T>(src, options, out dst, out err);
        }

        public static bool TryParse<T>(string src, ЄHexParsingOptions options, T def, out T dst) where T : struct
        {
            string err;
            return TryParse<T>(src, options, def, out dst, out err);
        }

        public static bool TryParse<T>(string src, ЄHexParsingOptions options, out T dst, out string err) where T : struct
        {
            // Only ЄValueParsingException and its subclasses are caught; any other exception type
            // thrown by ParseEx reaches the caller unchanged.
            try
            {
                dst = Parse<T>(src, options);
            }
            catch (ЄValueParsingException e)
            {
                // dst is set to default(T), zero for every supported type, because an out
                // parameter must be assigned before returning.
                dst = default(T);
                err = e.Message;
                return false;
            }
            // err is null exactly when the parse succeeded.
            err = null;
            return true;
        }

        public static bool TryParse<T>(string src, ЄHexParsingOptions options, T def, out T dst, out string err) where T : struct
        {
            try
            {
                // The default is used only by the number parser; when parsing fails the catch
                // below still returns zero, not def.
                dst = Parse<T>(src, options, def);
            }
            catch (ЄValueParsingException e)
            {
                dst = default(T);
                err = e.Message;
                return false;
            }
            err = null;
            return true;
        }

        ////////////////////////////////////////////////////
        // ParseEx() helper generic method
        ////////////////////////////////////////////////////

        /// <param name="def">default value passed on to the number parser; null if there is none</param>
        /// <exception cref="ЄValueParsingException"/>
        /// <exception cref="ЄGenericTypeException"/>
        public static T ParseEx<T>(string src, ЄHexParsingOptions options, T? def) where T : struct
        {
            // Resolves the target type once, because the type check, the UIntPtr dispatch and the
            // full-length rule all compare against it.
            Type typeT = typeof(T);

            // Rejects T before src is examined, so an unsupported type is reported even when src
            // is null.
            if (!ЄType.IsStdUnsignedNumber(typeT) && typeT != typeof(UIntPtr))
                throw new ЄGenericTypeException(string.Format(RHexParser.msg_GenericTypeMustBeOneOf,
                    typeof(byte), typeof(UInt16), typeof(UInt32), typeof(UInt64), typeof(UIntPtr)));

            // UIntPtr is parsed by recursing with the integer of the same width and wrapping the
            // result, so every option check runs for that integer type; on a 64-bit process
            // RequireFullLength therefore expects 16 digits.
            if (typeT == typeof(UIntPtr))
            {
                if (UIntPtr.Size == 4)
                {
                    // Casting through object is needed because generic code cannot convert T to
                    // UIntPtr directly.
                    UInt32? u = def == null ? (UInt32?)null : ((UIntPtr) (object) def.Value).ToUInt32();
                    return (T) (object) new UIntPtr(ParseEx<UInt32>(src, options, u));
                }
                else
                {
                    UInt64? u = def == null ? (UInt64?)null : ((UIntPtr) (object) def.Value).ToUInt64();
                    return (T) (object) new UIntPtr(ParseEx<UInt64>(src, options, u));
                }
            }

            // Null and enum checks come after the type dispatch; the UIntPtr path receives them in
            // its recursive call.
            ЄArgCheck.VerifyNotNull(src);
            ЄArgCheck.VerifyEnumValue(options);

            // The prefix is looked for only after leading whitespace, and "0X" matches as well
            // because the comparison ignores case.
            string strSrc = src.TrimStart();
            if (strSrc.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                if ((options & (ЄHexParsingOptions.AllowPrefix | ЄHexParsingOptions.RequirePrefix)) == 0)
                    throw new ЄValueParsingException(RHexParser.msg_HexPrefixNotAllowed);
                // Removes the two prefix characters where the trimmed text starts and keeps the
                // leading whitespace: "  0xFF" has length 6 and trimmed length 4, so characters at
                // indexes 2 and 3 go, leaving "  FF".
                src = src.Remove(src.Length - strSrc.Length, 2);
            }
            else if ((options & ЄHexParsingOptions.RequirePrefix) != 0)
                throw new ЄValueParsingException(RHexParser.msg_HexPrefixRequired);

            // Counts the digits without surrounding whitespace after prefix removal; "", blanks,
            // or "0x" alone give 0 and throw msg_ValueIsEmpty.
            int cwsArg = src.Trim().Length;
            if (cwsArg == 0)
                throw new ЄValueParsingException(RHexParser.msg_ValueIsEmpty);

            // Which digit counts are regular is decided by ЄBinExpo.IsRegular.
            if ((options & ЄHexParsingOptions.RequireRegularLength) != 0 && !ЄBinExpo.IsRegular(cwsArg))
                throw new ЄValueParsingException(RHexParser.msg_RegularLengthRequired);

            // Full length means two hex digits per byte of T: 2 for byte, 4 for UInt16, 8 for
            // UInt32 and 16 for UInt64, so "00ff" passes for UInt16 while "ff" throws.
            if ((options & ЄHexParsingOptions.RequireFullLength) != 0
                && (typeT != typeof(byte) || cwsArg != 2)
                && (typeT != typeof(UInt16) || cwsArg != 4)
                && (typeT != typeof(UInt32) || cwsArg != 8)
                && (typeT != typeof(UInt64) || cwsArg != 16)
                && (typeT != typeof(UIntPtr) || cwsArg != UIntPtr.Size * 2))
                throw new ЄValueParsingException(RHexParser.msg_FullLengthRequired);

            T dst;
            string strErrMsgParsing;
            // src, still carrying any surrounding whitespace but without the prefix, goes to the
            // invariant number parser in hex style; the overload that takes def is used only when
            // one was given.
            bool boolSuccess = def == null
                ? ЄValueParser.TryParseNumberInvariant<T>(src, NumberStyles.AllowHexSpecifier, out dst, out strErrMsgParsing)
                : ЄValueParser.TryParseNumberInvariant<T>(src, NumberStyles.AllowHexSpecifier, def.Value, out dst, out strErrMsgParsing);
            // A parser failure is re-raised as ЄValueParsingException carrying the parser's own
            // message, which TryParse then returns as err.
            if (!boolSuccess)
                throw new ЄValueParsingException(strErrMsgParsing);
            return dst;
        }

        ////////////////////////////////////////////////////
        // static constructor
        ////////////////////////////////////////////////////

        static ЄHexParser()
        {
            // Runs once, before the first use of any ЄHexParser member.
            ЄLibrary.Access();
        }
    }
}
