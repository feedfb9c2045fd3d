/*
 * Gives float an invariant scientific-notation string form and a set of Parse, ParseInvariant and
 * TryParse overloads, each a single call into XValueParser or XNumParser with float as the type
 * argument. Overloads that take NumberStyles or are named Invariant go to XNumParser, and the rest
 * go to XValueParser. The static constructor calls Library.Access once, before any member first
 * runs. The def argument and the XParseValueException out argument pass through unchanged, so
 * their handling is the parsers' concern.
 */
using System;
using System.Globalization;

namespace XHelpers
{
  public static class XSingle
  {
    /// <summary>
    /// The "E" format with no precision writes one digit before the point, six after it and at
    /// least three exponent digits, using the invariant "." and "-". So 1.5f becomes
    /// "1.500000E+000" and 1.2345678f becomes "1.234568E+000", keeping seven significant digits.
    /// </summary>
    public static string ToNormalString(float value)
    {
      return value.ToString("E", NumberFormatInfo.InvariantInfo);
    }


    /// <summary>
    /// Run by the runtime once, before the first call to any member here, so Library.Access always
    /// comes before the first float parse or format through this class.
    /// </summary>
    static XSingle()
    {
      Library.Access();
    }


    /// <summary>
    /// Forwards src unchanged to XValueParser.Parse&lt;float&gt;; null, empty text and text such as
    /// "NaN" are not checked here but left to that parser.
    /// </summary>
    public static float Parse(string src)
    {
      return XValueParser.Parse<float>(src);
    }


    /// <summary>
    /// def is a float and is passed to XValueParser without being read here.
    /// </summary>
    public static float Parse(string src, float def)
    {
      return XValueParser.Parse<float>(src, def);
    }


    /// <summary>
    /// Taking NumberStyles moves the call from XValueParser to XNumParser; the styles are forwarded
    /// as given.
    /// </summary>
    public static float Parse(string src,
                              NumberStyles styles)
    {
      return XNumParser.Parse<float>(src, styles);
    }


    public static float Parse(string src,
                              NumberStyles styles,
                              float def)
    {
      return XNumParser.Parse<float>(src, styles, def);
    }


    /// <summary>
    /// A provider alone stays on XValueParser; the provider decides nothing in this method and is
    /// forwarded as received.
    /// </summary>
    public static float Parse(string src,
                              IFormatProvider provider)
    {
      return XValueParser.Parse<float>(src, provider);
    }


    public static float Parse(string src,
                              IFormatProvider provider,
                              float def)
    {
      return XValueParser.Parse<float>(src, provider, def);
    }


    /// <summary>
    /// Styles together with provider route to XNumParser, argument order unchanged.
    /// </summary>
    public static float Parse(string src,
                              NumberStyles styles,
                              IFormatProvider provider)
    {
      return XNumParser.Parse<float>(src, styles, provider);
    }


    public static float Parse(string src,
                              NumberStyles styles,
                              IFormatProvider provider,
                              float def)
    {
      return XNumParser.Parse<float>(src, styles, provider, def);
    }


    /// <summary>
    /// The ParseInvariant overloads all use XNumParser and take no provider, including this one
    /// without styles, whereas Parse(string) uses XValueParser.
    /// </summary>
    public static float ParseInvariant(string src)
    {
      return XNumParser.ParseInvariant<float>(src);
    }


    public static float ParseInvariant(string src,
                                       float def)
    {
      return XNumParser.ParseInvariant<float>(src, def);
    }


    public static float ParseInvariant(string src,
                                       NumberStyles styles)
    {
      return XNumParser.ParseInvariant<float>(src, styles);
    }


    public static float ParseInvariant(string src,
                                       NumberStyles styles,
                                       float def)
    {
      return XNumParser.ParseInvariant<float>(src, styles, def);
    }


    /// <summary>
    /// The bool result is XValueParser.TryParse&lt;float&gt;'s own; dst as an out parameter must be
    /// assigned by the callee, so it holds a value after every normal return.
    /// </summary>
    public static bool TryParse(string src,
                                out float dst)
    {
      return XValueParser.TryParse<float>(src, out dst);
    }


    public static bool TryParse(string src,
                                float def,
                                out float dst)
    {
      return XValueParser.TryParse<float>(src, def, out dst);
    }


    /// <summary>
    /// TryParse follows the Parse routing: NumberStyles sends the call to XNumParser, a provider on
    /// its own to XValueParser.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                out float dst)
    {
      return XNumParser.TryParse<float>(src, styles, out dst);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                float def,
                                out float dst)
    {
      return XNumParser.TryParse<float>(src, styles, def, out dst);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                out float dst)
    {
      return XValueParser.TryParse<float>(src, provider, out dst);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                float def,
                                out float dst)
    {
      return XValueParser.TryParse<float>(src, provider, def, out dst);
    }


    /// <summary>
    /// With styles and provider the call goes to XNumParser.TryParse&lt;float&gt;.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                out float dst)
    {
      return XNumParser.TryParse<float>(src, styles, provider, out dst);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                float def,
                                out float dst)
    {
      return XNumParser.TryParse<float>(src, styles, provider, def, out dst);
    }


    /// <summary>
    /// Each TryParseInvariant overload calls XNumParser.TryParseInvariant&lt;float&gt;, matching
    /// ParseInvariant.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         out float dst)
    {
      return XNumParser.TryParseInvariant<float>(src, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         float def,
                                         out float dst)
    {
      return XNumParser.TryParseInvariant<float>(src, def, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         out float dst)
    {
      return XNumParser.TryParseInvariant<float>(src, styles, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         float def,
                                         out float dst)
    {
      return XNumParser.TryParseInvariant<float>(src, styles, def, out dst);
    }


    /// <summary>
    /// The overloads from here add an XParseValueException out argument set by the parser; it is
    /// definitely assigned on every normal return, so callers need not initialise it.
    /// </summary>
    public static bool TryParse(string src,
                                out float dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<float>(src, out dst, out e);
    }


    public static bool TryParse(string src,
                                float def,
                                out float dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<float>(src, def, out dst, out e);
    }


    /// <summary>
    /// With styles the exception-returning form uses XNumParser, the same split as the plain
    /// TryParse overloads.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                out float dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<float>(src, styles, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                float def,
                                out float dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<float>(src, styles, def, out dst, out e);
    }


    /// <summary>
    /// Provider-only exception form, routed to XValueParser like the other provider-only overloads.
    /// </summary>
    public static bool TryParse(string src,
                                IFormatProvider provider,
                                out float dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<float>(src, provider, out dst, out e);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                float def,
                                out float dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<float>(src, provider, def, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                out float dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<float>(src, styles, provider, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                float def,
                                out float dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<float>(src, styles, provider, def, out dst, out e);
    }


    /// <summary>
    /// Invariant forms with the exception out argument; every one calls XNumParser and takes no
    /// provider.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         out float dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<float>(src, out dst, out e);
    }


    public static bool TryParseInvariant(string src,
                                         float def,
                                         out float dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<float>(src, def, out dst, out e);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         out float dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<float>(src, styles, out dst, out e);
    }


    /// <summary>
    /// The widest invariant overload: styles, def, dst and e go to XNumParser in the order
    /// received.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         float def,
                                         out float dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<float>(src, styles, def, out dst, out e);
    }
  }
}
