/*
 * Byte helpers for culture-independent decimal text, hex text, splitting a byte into 4-bit halves,
 * and many parse overloads that forward to shared generic parsers with T fixed to Byte. Overloads
 * without NumberStyles go to XValueParser. Those taking NumberStyles, and all the Invariant ones,
 * go to XNumParser, and hex text goes to XHexParser. Each family has throwing Parse forms and
 * TryParse forms that return a success flag with the value in dst, some also giving an
 * XParseValueException through e. No state is held, and the explicit static constructor runs the
 * library's environment checks before the first use of any member, including the formatting ones
 * above it.
 */
using System;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Xml.XPath;

namespace XHelpers
{
    public static class XByte
    {
        /// <summary>
        /// Format G with the invariant NumberFormatInfo gives plain digits, so 200 becomes 200
        /// whatever the current culture is.
        /// </summary>
        public static String ToNormalString(Byte value) => value.ToString("G", NumberFormatInfo.InvariantInfo);

        //-----------------------------

        public static String ToHexString(Byte value)
        { return ToHexString(value, withPrefix: false); }

        /// <summary>
        /// Numeric.ToHexString does the formatting, given 2 and the withPrefix flag as passed. The
        /// one-argument overload above always passes false.
        /// </summary>
        public static String ToHexString(Byte value, Boolean withPrefix)
        { return Numeric.ToHexString(value, 2, withPrefix); }

        //-----------------------------

        public static Byte HighPart(Byte value)
        { return (Byte)(value >> 4); }

        /// <summary>
        /// HighPart shifts right by 4 and LowPart masks with 0xF, so 0xAB splits into 0xA (10) and
        /// 0xB (11). Both results always lie in 0 to 15.
        /// </summary>
        public static Byte LowPart(Byte value)
        { return (Byte)(value & 0xF); }

        //------------------------------------------------------------------------

        static XByte()
        { Library.Access(); }

        //-----------------------------

        public static Byte HexParse(String src)
        { return XHexParser.Parse<Byte>(src); }

        /// <summary>
        /// The HexParse overloads differ only in whether options and def are passed along;
        /// XHexParser does the parsing for all of them.
        /// </summary>
        public static Byte HexParse(String src, Byte def)
        { return XHexParser.Parse<Byte>(src, def); }

        public static Byte HexParse(String src, XHexParseOptions options)
        { return XHexParser.Parse<Byte>(src, options); }

        public static Byte HexParse(String src, XHexParseOptions options, Byte def)
        { return XHexParser.Parse<Byte>(src, options, def); }

        //-------------------------

        public static Boolean TryHexParse(String src, out Byte dst)
        { return XHexParser.TryParse<Byte>(src, out dst); }

        /// <summary>
        /// The TryHexParse forms return XHexParser.TryParse's Boolean result and write the parsed
        /// value to dst.
        /// </summary>
        public static Boolean TryHexParse(String src, Byte def, out Byte dst)
        { return XHexParser.TryParse<Byte>(src, def, out dst); }

        public static Boolean TryHexParse(String src, out Byte dst, out XParseValueException e)
        { return XHexParser.TryParse<Byte>(src, out dst, out e); }

        public static Boolean TryHexParse(String src, Byte def, out Byte dst, out XParseValueException e)
        { return XHexParser.TryParse<Byte>(src, def, out dst, out e); }

        //------------

        public static Boolean TryHexParse(String src, XHexParseOptions options, out Byte dst)
        { return XHexParser.TryParse<Byte>(src, options, out dst); }

        /// <summary>
        /// These match the TryHexParse forms above, with options inserted after src.
        /// </summary>
        public static Boolean TryHexParse(String src, XHexParseOptions options, Byte def, out Byte dst)
        { return XHexParser.TryParse<Byte>(src, options, def, out dst); }

        public static Boolean TryHexParse(String src, XHexParseOptions options, out Byte dst, out XParseValueException e)
        { return XHexParser.TryParse<Byte>(src, options, out dst, out e); }

        public static Boolean TryHexParse(String src, XHexParseOptions options, Byte def, out Byte dst, out XParseValueException e)
        { return XHexParser.TryParse<Byte>(src, options, def, out dst, out e); }

        //--------------------------------------------------------------------

        public static Byte Parse(String src)
        { return XValueParser.Parse<Byte>(src); }

        /// <summary>
        /// Without NumberStyles, parsing goes through XValueParser. Adding a NumberStyles argument
        /// sends the call to XNumParser instead.
        /// </summary>
        public static Byte Parse(String src, Byte def)
        { return XValueParser.Parse<Byte>(src, def); }

        public static Byte Parse(String src, NumberStyles styles)
        { return XNumParser.Parse<Byte>(src, styles); }

        public static Byte Parse(String src, NumberStyles styles, Byte def)
        { return XNumParser.Parse<Byte>(src, styles, def); }

        //-------------------------

        public static Byte Parse(String src, IFormatProvider provider)
        { return XValueParser.Parse<Byte>(src, provider); }

        /// <summary>
        /// The IFormatProvider overloads follow the same split: XValueParser when only a provider
        /// is given, and XNumParser once NumberStyles is also given.
        /// </summary>
        public static Byte Parse(String src, IFormatProvider provider, Byte def)
        { return XValueParser.Parse<Byte>(src, provider, def); }

        public static Byte Parse(String src, NumberStyles styles, IFormatProvider provider)
        { return XNumParser.Parse<Byte>(src, styles, provider); }

        public static Byte Parse(String src, NumberStyles styles, IFormatProvider provider, Byte def)
        { return XNumParser.Parse<Byte>(src, styles, provider, def); }

        //------------------------

        public static Byte ParseInvariant(String src)
        { return XNumParser.ParseInvariant<Byte>(src); }

        /// <summary>
        /// The invariant forms take no provider and always call XNumParser's ParseInvariant, even
        /// when no NumberStyles is passed.
        /// </summary>
        public static Byte ParseInvariant(String src, Byte def)
        { return XNumParser.ParseInvariant<Byte>(src, def); }

        public static Byte ParseInvariant(String src, NumberStyles styles)
        { return XNumParser.ParseInvariant<Byte>(src, styles); }

        public static Byte ParseInvariant(String src, NumberStyles styles, Byte def)
        { return XNumParser.ParseInvariant<Byte>(src, styles, def); }

        //-------------------------

        public static Boolean TryParse(String src, out Byte dst)
        { return XValueParser.TryParse<Byte>(src, out dst); }

        /// <summary>
        /// The TryParse overloads use the same routing as Parse, going to XValueParser unless
        /// NumberStyles is given.
        /// </summary>
        public static Boolean TryParse(String src, Byte def, out Byte dst)
        { return XValueParser.TryParse<Byte>(src, def, out dst); }

        public static Boolean TryParse(String src, NumberStyles styles, out Byte dst)
        { return XNumParser.TryParse<Byte>(src, styles, out dst); }

        public static Boolean TryParse(String src, NumberStyles styles, Byte def, out Byte dst)
        { return XNumParser.TryParse<Byte>(src, styles, def, out dst); }

        //------------

        public static Boolean TryParse(String src, IFormatProvider provider, out Byte dst)
        { return XValueParser.TryParse<Byte>(src, provider, out dst); }

        /// <summary>
        /// With a provider, the routing is the same again: XValueParser without styles and
        /// XNumParser with them.
        /// </summary>
        public static Boolean TryParse(String src, IFormatProvider provider, Byte def, out Byte dst)
        { return XValueParser.TryParse<Byte>(src, provider, def, out dst); }

        public static Boolean TryParse(String src, NumberStyles styles, IFormatProvider provider, out Byte dst)
        { return XNumParser.TryParse<Byte>(src, styles, provider, out dst); }

        public static Boolean TryParse(String src, NumberStyles styles, IFormatProvider provider, Byte def, out Byte dst)
        { return XNumParser.TryParse<Byte>(src, styles, provider, def, out dst); }

        //------------------------

        public static Boolean TryParseInvariant(String src, out Byte dst)
        { return XNumParser.TryParseInvariant<Byte>(src, out dst); }

        /// <summary>
        /// TryParseInvariant always calls XNumParser, with or without styles or def.
        /// </summary>
        public static Boolean TryParseInvariant(String src, Byte def, out Byte dst)
        { return XNumParser.TryParseInvariant<Byte>(src, def, out dst); }

        public static Boolean TryParseInvariant(String src, NumberStyles styles, out Byte dst)
        { return XNumParser.TryParseInvariant<Byte>(src, styles, out dst); }

        public static Boolean TryParseInvariant(String src, NumberStyles styles, Byte def, out Byte dst)
        { return XNumParser.TryParseInvariant<Byte>(src, styles, def, out dst); }

        //------------
        #region Optimized bundle...

        public static Boolean TryParse(String src, out Byte dst, out XParseValueException e)
        { return XValueParser.TryParse<Byte>(src, out dst, out e); }

        /// <summary>
        /// These overloads also hand back an XParseValueException through e, next to the success
        /// flag and dst.
        /// </summary>
        public static Boolean TryParse(String src, Byte def, out Byte dst, out XParseValueException e)
        { return XValueParser.TryParse<Byte>(src, def, out dst, out e); }

        //------------

        public static Boolean TryParse(String src, NumberStyles styles, out Byte dst, out XParseValueException e)
        { return XNumParser.TryParse<Byte>(src, styles, out dst, out e); }

        /// <summary>
        /// With NumberStyles, the e-returning forms go to XNumParser like their counterparts
        /// without e.
        /// </summary>
        public static Boolean TryParse(String src, NumberStyles styles, Byte def, out Byte dst, out XParseValueException e)
        { return XNumParser.TryParse<Byte>(src, styles, def, out dst, out e); }

        //------------

        public static Boolean TryParse(String src, IFormatProvider provider, out Byte dst, out XParseValueException e)
        { return XValueParser.TryParse<Byte>(src, provider, out dst, out e); }

        public static Boolean TryParse(String src, IFormatProvider provider, Byte def, out Byte dst, out XParseValueException e)
        { return XValueParser.TryParse<Byte>(src, provider, def, out dst, out e); }

        public static Boolean TryParse(String src, NumberStyles styles, IFormatProvider provider, out Byte dst, out XParseValueException e)
        { return XNumParser.TryParse<Byte>(src, styles, provider, out dst, out e); }

        public static Boolean TryParse(String src, NumberStyles styles, IFormatProvider provider, Byte def, out Byte dst, out XParseValueException e)
        { return XNumParser.TryParse<Byte>(src, styles, provider, def, out dst, out e); }

        //------------

        public static Boolean TryParseInvariant(String src, out Byte dst, out XParseValueException e)
        { return XNumParser.TryParseInvariant<Byte>(src, out dst, out e); }

        /// <summary>
        /// The invariant forms with e also go only to XNumParser.
        /// </summary>
        public static Boolean TryParseInvariant(String src, Byte def, out Byte dst, out XParseValueException e)
        { return XNumParser.TryParseInvariant<Byte>(src, def, out dst, out e); }

        public static Boolean TryParseInvariant(String src, NumberStyles styles, out Byte dst, out XParseValueException e)
        { return XNumParser.TryParseInvariant<Byte>(src, styles, out dst, out e); }

        public static Boolean TryParseInvariant(String src, NumberStyles styles, Byte def, out Byte dst, out XParseValueException e)
        { return XNumParser.TryParseInvariant<Byte>(src, styles, def, out dst, out e); }

        #endregion
    }
}
