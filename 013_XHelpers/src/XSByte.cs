/*
 * Gives sbyte a culture-independent string form and a set of Parse, ParseInvariant and TryParse
 * overloads, each one call into XValueParser or XNumParser with sbyte as the type argument.
 * Members taking NumberStyles, or named with Invariant, use XNumParser, and the others use
 * XValueParser. The class is marked non-CLS-compliant because sbyte is not a CLS type.
 * Library.Access runs from the static constructor once, before any member first executes. Default
 * values and the XParseValueException out argument are passed through for the parsers to use.
 */
using System;
using System.Globalization;

namespace XHelpers
{
  [CLSCompliant(false)]
  public static class XSByte
  {
    /// <summary>
    /// "G" with the invariant info writes only a "-" sign and digits, in any culture; the full
    /// range -128 to 127 therefore prints as "-128" through "127".
    /// </summary>
    public static string ToNormalString(sbyte value)
    {
      return value.ToString("G", NumberFormatInfo.InvariantInfo);
    }


    /// <summary>
    /// The runtime runs this once, before any member of the class is first called, so
    /// Library.Access precedes the first parse or format made through it.
    /// </summary>
    static XSByte()
    {
      Library.Access();
    }


    /// <summary>
    /// Passes src straight to XValueParser.Parse&lt;sbyte&gt;; input outside -128 to 127, null or
    /// empty text is not checked here but left to that parser.
    /// </summary>
    public static sbyte Parse(string src)
    {
      return XValueParser.Parse<sbyte>(src);
    }


    /// <summary>
    /// def is of type sbyte and is forwarded to XValueParser without being read here.
    /// </summary>
    public static sbyte Parse(string src, sbyte def)
    {
      return XValueParser.Parse<sbyte>(src, def);
    }


    /// <summary>
    /// Taking NumberStyles routes the call to XNumParser instead of XValueParser, with the styles
    /// forwarded unchanged.
    /// </summary>
    public static sbyte Parse(string src,
                              NumberStyles styles)
    {
      return XNumParser.Parse<sbyte>(src, styles);
    }


    public static sbyte Parse(string src,
                              NumberStyles styles,
                              sbyte def)
    {
      return XNumParser.Parse<sbyte>(src, styles, def);
    }


    /// <summary>
    /// A provider without styles keeps the call on XValueParser; any IFormatProvider, for example a
    /// NumberFormatInfo, fits.
    /// </summary>
    public static sbyte Parse(string src,
                              IFormatProvider provider)
    {
      return XValueParser.Parse<sbyte>(src, provider);
    }


    public static sbyte Parse(string src,
                              IFormatProvider provider,
                              sbyte def)
    {
      return XValueParser.Parse<sbyte>(src, provider, def);
    }


    /// <summary>
    /// Both styles and provider mean XNumParser, with arguments in the order received.
    /// </summary>
    public static sbyte Parse(string src,
                              NumberStyles styles,
                              IFormatProvider provider)
    {
      return XNumParser.Parse<sbyte>(src, styles, provider);
    }


    public static sbyte Parse(string src,
                              NumberStyles styles,
                              IFormatProvider provider,
                              sbyte def)
    {
      return XNumParser.Parse<sbyte>(src, styles, provider, def);
    }


    /// <summary>
    /// All ParseInvariant overloads use XNumParser and accept no provider, this one included,
    /// unlike Parse(string), which uses XValueParser.
    /// </summary>
    public static sbyte ParseInvariant(string src)
    {
      return XNumParser.ParseInvariant<sbyte>(src);
    }


    public static sbyte ParseInvariant(string src,
                                       sbyte def)
    {
      return XNumParser.ParseInvariant<sbyte>(src, def);
    }


    public static sbyte ParseInvariant(string src,
                                       NumberStyles styles)
    {
      return XNumParser.ParseInvariant<sbyte>(src, styles);
    }


    public static sbyte ParseInvariant(string src,
                                       NumberStyles styles,
                                       sbyte def)
    {
      return XNumParser.ParseInvariant<sbyte>(src, styles, def);
    }


    /// <summary>
    /// Returns the bool from XValueParser.TryParse&lt;sbyte&gt; unchanged; dst, being an out
    /// parameter, is always assigned by the callee before a normal return.
    /// </summary>
    public static bool TryParse(string src,
                                out sbyte dst)
    {
      return XValueParser.TryParse<sbyte>(src, out dst);
    }


    public static bool TryParse(string src,
                                sbyte def,
                                out sbyte dst)
    {
      return XValueParser.TryParse<sbyte>(src, def, out dst);
    }


    /// <summary>
    /// The TryParse family keeps the Parse split: NumberStyles sends the call to XNumParser, a
    /// provider alone to XValueParser.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                out sbyte dst)
    {
      return XNumParser.TryParse<sbyte>(src, styles, out dst);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                sbyte def,
                                out sbyte dst)
    {
      return XNumParser.TryParse<sbyte>(src, styles, def, out dst);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                out sbyte dst)
    {
      return XValueParser.TryParse<sbyte>(src, provider, out dst);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                sbyte def,
                                out sbyte dst)
    {
      return XValueParser.TryParse<sbyte>(src, provider, def, out dst);
    }


    /// <summary>
    /// Styles and provider together are forwarded to XNumParser.TryParse&lt;sbyte&gt;.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                out sbyte dst)
    {
      return XNumParser.TryParse<sbyte>(src, styles, provider, out dst);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                sbyte def,
                                out sbyte dst)
    {
      return XNumParser.TryParse<sbyte>(src, styles, provider, def, out dst);
    }


    /// <summary>
    /// Every TryParseInvariant overload calls XNumParser.TryParseInvariant&lt;sbyte&gt;, mirroring
    /// ParseInvariant.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         out sbyte dst)
    {
      return XNumParser.TryParseInvariant<sbyte>(src, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         sbyte def,
                                         out sbyte dst)
    {
      return XNumParser.TryParseInvariant<sbyte>(src, def, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         out sbyte dst)
    {
      return XNumParser.TryParseInvariant<sbyte>(src, styles, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         sbyte def,
                                         out sbyte dst)
    {
      return XNumParser.TryParseInvariant<sbyte>(src, styles, def, out dst);
    }


    /// <summary>
    /// From here each overload also outputs an XParseValueException filled by the parser; it is
    /// definitely assigned on every normal return, so callers need not set it first.
    /// </summary>
    public static bool TryParse(string src,
                                out sbyte dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<sbyte>(src, out dst, out e);
    }


    public static bool TryParse(string src,
                                sbyte def,
                                out sbyte dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<sbyte>(src, def, out dst, out e);
    }


    /// <summary>
    /// Adding styles sends the exception-returning form to XNumParser, the same split as the plain
    /// TryParse overloads.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                out sbyte dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<sbyte>(src, styles, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                sbyte def,
                                out sbyte dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<sbyte>(src, styles, def, out dst, out e);
    }


    /// <summary>
    /// Provider-only exception form, routed to XValueParser like the other provider-only overloads.
    /// </summary>
    public static bool TryParse(string src,
                                IFormatProvider provider,
                                out sbyte dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<sbyte>(src, provider, out dst, out e);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                sbyte def,
                                out sbyte dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<sbyte>(src, provider, def, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                out sbyte dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<sbyte>(src, styles, provider, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                sbyte def,
                                out sbyte dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<sbyte>(src, styles, provider, def, out dst, out e);
    }


    /// <summary>
    /// Invariant forms with the exception out argument; each calls XNumParser and takes no
    /// provider.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         out sbyte dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<sbyte>(src, out dst, out e);
    }


    public static bool TryParseInvariant(string src,
                                         sbyte def,
                                         out sbyte dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<sbyte>(src, def, out dst, out e);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         out sbyte dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<sbyte>(src, styles, out dst, out e);
    }


    /// <summary>
    /// The widest invariant overload, passing styles, def, dst and e on in the order received.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         sbyte def,
                                         out sbyte dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<sbyte>(src, styles, def, out dst, out e);
    }
  }
}
