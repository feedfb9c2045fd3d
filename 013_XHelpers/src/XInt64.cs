/*
 * Gives long a culture-independent string form and a set of Parse, ParseInvariant and TryParse
 * overloads that each forward in one call to XValueParser or XNumParser with long as the type
 * argument. An overload goes to XNumParser when it takes NumberStyles or its name ends in
 * Invariant, and to XValueParser otherwise. The static constructor runs Library.Access once before
 * the first use of any member. Default values and the XParseValueException out argument are
 * forwarded as they are, so their meaning rests with the parsers.
 */
using System;
using System.Globalization;

namespace XHelpers
{
  public static class XInt64
  {
    /// <summary>
    /// "G" with the invariant info writes digits with a "-" sign and no separators in every
    /// culture; long.MinValue becomes "-9223372036854775808".
    /// </summary>
    public static string ToNormalString(long value)
    {
      return value.ToString("G", NumberFormatInfo.InvariantInfo);
    }


    /// <summary>
    /// Executed by the runtime once, before any member of this class is first called, so
    /// Library.Access has run before the first parse or format through it.
    /// </summary>
    static XInt64()
    {
      Library.Access();
    }


    /// <summary>
    /// Forwards src unchanged to XValueParser.Parse&lt;long&gt;; null or empty input is not checked
    /// here, so what happens with it depends on that parser.
    /// </summary>
    public static long Parse(string src)
    {
      return XValueParser.Parse<long>(src);
    }


    /// <summary>
    /// A NumberStyles value passed as the second argument selects the styles overload instead of
    /// this one, since an enum has no implicit conversion to long.
    /// </summary>
    public static long Parse(string src, long def)
    {
      return XValueParser.Parse<long>(src, def);
    }


    /// <summary>
    /// Supplying NumberStyles routes the call to XNumParser rather than XValueParser; the flags are
    /// forwarded as given.
    /// </summary>
    public static long Parse(string src,
                             NumberStyles styles)
    {
      return XNumParser.Parse<long>(src, styles);
    }


    public static long Parse(string src,
                             NumberStyles styles,
                             long def)
    {
      return XNumParser.Parse<long>(src, styles, def);
    }


    /// <summary>
    /// A provider without styles stays with XValueParser; any IFormatProvider, such as a
    /// CultureInfo, is accepted.
    /// </summary>
    public static long Parse(string src,
                             IFormatProvider provider)
    {
      return XValueParser.Parse<long>(src, provider);
    }


    public static long Parse(string src,
                             IFormatProvider provider,
                             long def)
    {
      return XValueParser.Parse<long>(src, provider, def);
    }


    /// <summary>
    /// Styles plus provider goes to XNumParser, argument order unchanged.
    /// </summary>
    public static long Parse(string src,
                             NumberStyles styles,
                             IFormatProvider provider)
    {
      return XNumParser.Parse<long>(src, styles, provider);
    }


    public static long Parse(string src,
                             NumberStyles styles,
                             IFormatProvider provider,
                             long def)
    {
      return XNumParser.Parse<long>(src, styles, provider, def);
    }


    /// <summary>
    /// Every ParseInvariant overload goes to XNumParser and takes no provider, even this one
    /// without styles, while Parse(string) goes to XValueParser.
    /// </summary>
    public static long ParseInvariant(string src)
    {
      return XNumParser.ParseInvariant<long>(src);
    }


    /// <summary>
    /// def is handed to XNumParser.ParseInvariant&lt;long&gt; without being looked at here.
    /// </summary>
    public static long ParseInvariant(string src,
                                      long def)
    {
      return XNumParser.ParseInvariant<long>(src, def);
    }


    public static long ParseInvariant(string src,
                                      NumberStyles styles)
    {
      return XNumParser.ParseInvariant<long>(src, styles);
    }


    public static long ParseInvariant(string src,
                                      NumberStyles styles,
                                      long def)
    {
      return XNumParser.ParseInvariant<long>(src, styles, def);
    }


    /// <summary>
    /// The bool result comes straight from XValueParser.TryParse&lt;long&gt;; as an out parameter
    /// dst must be assigned by the callee, so it holds a value after every normal return.
    /// </summary>
    public static bool TryParse(string src,
                                out long dst)
    {
      return XValueParser.TryParse<long>(src, out dst);
    }


    public static bool TryParse(string src,
                                long def,
                                out long dst)
    {
      return XValueParser.TryParse<long>(src, def, out dst);
    }


    /// <summary>
    /// The TryParse overloads follow the same split as Parse: with styles they call XNumParser,
    /// with only a provider or nothing extra they call XValueParser.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                out long dst)
    {
      return XNumParser.TryParse<long>(src, styles, out dst);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                long def,
                                out long dst)
    {
      return XNumParser.TryParse<long>(src, styles, def, out dst);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                out long dst)
    {
      return XValueParser.TryParse<long>(src, provider, out dst);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                long def,
                                out long dst)
    {
      return XValueParser.TryParse<long>(src, provider, def, out dst);
    }


    /// <summary>
    /// With both styles and provider the call lands in XNumParser.TryParse&lt;long&gt;.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                out long dst)
    {
      return XNumParser.TryParse<long>(src, styles, provider, out dst);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                long def,
                                out long dst)
    {
      return XNumParser.TryParse<long>(src, styles, provider, def, out dst);
    }


    /// <summary>
    /// Each TryParseInvariant overload calls XNumParser.TryParseInvariant&lt;long&gt;, matching the
    /// ParseInvariant family.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         out long dst)
    {
      return XNumParser.TryParseInvariant<long>(src, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         long def,
                                         out long dst)
    {
      return XNumParser.TryParseInvariant<long>(src, def, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         out long dst)
    {
      return XNumParser.TryParseInvariant<long>(src, styles, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         long def,
                                         out long dst)
    {
      return XNumParser.TryParseInvariant<long>(src, styles, def, out dst);
    }


    /// <summary>
    /// Overloads from here also return an XParseValueException through an out argument supplied by
    /// the parser; it is definitely assigned on every normal return, so the caller needs no prior
    /// value for it.
    /// </summary>
    public static bool TryParse(string src,
                                out long dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<long>(src, out dst, out e);
    }


    public static bool TryParse(string src,
                                long def,
                                out long dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<long>(src, def, out dst, out e);
    }


    /// <summary>
    /// With styles the exception-returning form switches to XNumParser, as the plain TryParse
    /// overloads do.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                out long dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<long>(src, styles, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                long def,
                                out long dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<long>(src, styles, def, out dst, out e);
    }


    /// <summary>
    /// Provider-only exception form, routed to XValueParser like the other provider-only overloads.
    /// </summary>
    public static bool TryParse(string src,
                                IFormatProvider provider,
                                out long dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<long>(src, provider, out dst, out e);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                long def,
                                out long dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<long>(src, provider, def, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                out long dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<long>(src, styles, provider, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                long def,
                                out long dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<long>(src, styles, provider, def, out dst, out e);
    }


    /// <summary>
    /// Invariant forms with the exception out argument; all call XNumParser and take no provider.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         out long dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<long>(src, out dst, out e);
    }


    public static bool TryParseInvariant(string src,
                                         long def,
                                         out long dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<long>(src, def, out dst, out e);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         out long dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<long>(src, styles, out dst, out e);
    }


    /// <summary>
    /// The widest invariant overload: styles, def, dst and e are passed on in the order received.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         long def,
                                         out long dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<long>(src, styles, def, out dst, out e);
    }
  }
}
