/*
 * Boolean parsing entry points that forward each call unchanged to XValueParser with T fixed to
 * Boolean, in throwing Parse forms and TryParse forms with an optional default and an optional out
 * XParseValueException.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.XPath;

namespace XHelpers
{
    public static class XBoolean
    {
        /// <summary>
        /// The first access to any of these methods runs Library.Access(), so environment failures
        /// show up as a TypeInitializationException from this class.
        /// </summary>
        static XBoolean()
        { Library.Access(); }

        public static Boolean Parse(String src)
        { return XValueParser.Parse<Boolean>(src); }

        public static Boolean Parse(String src, Boolean def)
        { return XValueParser.Parse<Boolean>(src, def); }

        public static Boolean TryParse(String src, out Boolean dst)
        { return XValueParser.TryParse<Boolean>(src, out dst); }

        public static Boolean TryParse(String src, Boolean def, out Boolean dst)
        { return XValueParser.TryParse<Boolean>(src, def, out dst); }

        public static Boolean TryParse(String src, out Boolean dst, out XParseValueException e)
        { return XValueParser.TryParse<Boolean>(src, out dst, out e); }

        public static Boolean TryParse(String src, Boolean def, out Boolean dst, out XParseValueException e)
        { return XValueParser.TryParse<Boolean>(src, def, out dst, out e); }
    }
}
