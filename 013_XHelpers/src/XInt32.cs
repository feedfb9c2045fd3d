/*
 * Gives int a culture-independent string form and a set of Parse, ParseInvariant and TryParse
 * overloads, each a single call into the generic XValueParser or XNumParser with int as the type
 * argument. Overloads that take NumberStyles, or whose name ends in Invariant, go to XNumParser.
 * The rest go to XValueParser. The static constructor calls Library.Access before any member of
 * the class first runs. The def argument and the XParseValueException out argument are passed
 * through untouched, so their effect is decided by the two parsers.
 */
using System;
using System.Globalization;

namespace XHelpers
{
  public static class XInt32
  {
    /// <summary>
    /// The "G" format with the invariant number info gives plain digits with a leading "-" and no
    /// group separators, whatever the current culture; -1234567 becomes "-1234567" and int.MinValue
    /// becomes "-2147483648".
    /// </summary>
    public static string ToNormalString(int value)
    {
      return value.ToString("G", NumberFormatInfo.InvariantInfo);
    }


    /// <summary>
    /// The runtime runs this once, before the first call to any member of this class, so
    /// Library.Access always precedes the first parse or format done through it.
    /// </summary>
    static XInt32()
    {
      Library.Access();
    }


    /// <summary>
    /// Passes src straight to XValueParser.Parse&lt;int&gt;; no null, empty or range check is added
    /// here, so such input is handled, or rejected, entirely by that parser.
    /// </summary>
    public static int Parse(string src)
    {
      return XValueParser.Parse<int>(src);
    }


    /// <summary>
    /// Because def is int, a call such as Parse(s, 0) binds here and not to the NumberStyles
    /// overload: the literal 0 matches int exactly, which beats its implicit conversion to the
    /// enum. To pass styles, give a NumberStyles value.
    /// </summary>
    public static int Parse(string src, int def)
    {
      return XValueParser.Parse<int>(src, def);
    }


    /// <summary>
    /// Taking NumberStyles switches the call from XValueParser to XNumParser; styles is forwarded
    /// as given, flags and all.
    /// </summary>
    public static int Parse(string src,
                            NumberStyles styles)
    {
      return XNumParser.Parse<int>(src, styles);
    }


    public static int Parse(string src,
                            NumberStyles styles,
                            int def)
    {
      return XNumParser.Parse<int>(src, styles, def);
    }


    /// <summary>
    /// A provider on its own keeps the call on XValueParser; any IFormatProvider, for example a
    /// CultureInfo or a NumberFormatInfo, can be given.
    /// </summary>
    public static int Parse(string src,
                            IFormatProvider provider)
    {
      return XValueParser.Parse<int>(src, provider);
    }


    public static int Parse(string src,
                            IFormatProvider provider,
                            int def)
    {
      return XValueParser.Parse<int>(src, provider, def);
    }


    /// <summary>
    /// With both styles and provider the call goes to XNumParser, with the arguments in the order
    /// received.
    /// </summary>
    public static int Parse(string src,
                            NumberStyles styles,
                            IFormatProvider provider)
    {
      return XNumParser.Parse<int>(src, styles, provider);
    }


    public static int Parse(string src,
                            NumberStyles styles,
                            IFormatProvider provider,
                            int def)
    {
      return XNumParser.Parse<int>(src, styles, provider, def);
    }


    /// <summary>
    /// The Invariant overloads take no provider and all go to XNumParser, including this one
    /// without styles, whereas Parse(string) goes to XValueParser.
    /// </summary>
    public static int ParseInvariant(string src)
    {
      return XNumParser.ParseInvariant<int>(src);
    }


    /// <summary>
    /// The same binding rule as Parse(string, int) applies: ParseInvariant(s, 0) picks this
    /// overload, not the NumberStyles one.
    /// </summary>
    public static int ParseInvariant(string src,
                                     int def)
    {
      return XNumParser.ParseInvariant<int>(src, def);
    }


    public static int ParseInvariant(string src,
                                     NumberStyles styles)
    {
      return XNumParser.ParseInvariant<int>(src, styles);
    }


    public static int ParseInvariant(string src,
                                     NumberStyles styles,
                                     int def)
    {
      return XNumParser.ParseInvariant<int>(src, styles, def);
    }


    /// <summary>
    /// Returns the bool from XValueParser.TryParse&lt;int&gt; unchanged; the language requires the
    /// callee to assign dst before any normal return, so dst always holds a value once this
    /// returns.
    /// </summary>
    public static bool TryParse(string src,
                                out int dst)
    {
      return XValueParser.TryParse<int>(src, out dst);
    }


    /// <summary>
    /// def is handed on to the parser; this method neither reads it nor compares it with dst.
    /// </summary>
    public static bool TryParse(string src,
                                int def,
                                out int dst)
    {
      return XValueParser.TryParse<int>(src, def, out dst);
    }


    /// <summary>
    /// From here the TryParse overloads repeat the Parse routing: styles present means XNumParser,
    /// a provider alone means XValueParser.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                out int dst)
    {
      return XNumParser.TryParse<int>(src, styles, out dst);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                int def,
                                out int dst)
    {
      return XNumParser.TryParse<int>(src, styles, def, out dst);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                out int dst)
    {
      return XValueParser.TryParse<int>(src, provider, out dst);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                int def,
                                out int dst)
    {
      return XValueParser.TryParse<int>(src, provider, def, out dst);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                out int dst)
    {
      return XNumParser.TryParse<int>(src, styles, provider, out dst);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                int def,
                                out int dst)
    {
      return XNumParser.TryParse<int>(src, styles, provider, def, out dst);
    }


    /// <summary>
    /// Mirrors ParseInvariant: every TryParseInvariant overload calls
    /// XNumParser.TryParseInvariant&lt;int&gt;.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         out int dst)
    {
      return XNumParser.TryParseInvariant<int>(src, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         int def,
                                         out int dst)
    {
      return XNumParser.TryParseInvariant<int>(src, def, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         out int dst)
    {
      return XNumParser.TryParseInvariant<int>(src, styles, out dst);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         int def,
                                         out int dst)
    {
      return XNumParser.TryParseInvariant<int>(src, styles, def, out dst);
    }


    /// <summary>
    /// The overloads from here on add an XParseValueException out argument filled by the parser;
    /// like dst it is definitely assigned on every normal return, so callers need not initialise
    /// it.
    /// </summary>
    public static bool TryParse(string src,
                                out int dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<int>(src, out dst, out e);
    }


    public static bool TryParse(string src,
                                int def,
                                out int dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<int>(src, def, out dst, out e);
    }


    /// <summary>
    /// Adding styles moves the exception-returning form to XNumParser, the same split as the plain
    /// TryParse overloads.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                out int dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<int>(src, styles, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                int def,
                                out int dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<int>(src, styles, def, out dst, out e);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                out int dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<int>(src, provider, out dst, out e);
    }


    public static bool TryParse(string src,
                                IFormatProvider provider,
                                int def,
                                out int dst,
                                out XParseValueException e)
    {
      return XValueParser.TryParse<int>(src, provider, def, out dst, out e);
    }


    /// <summary>
    /// Styles and provider together, with the exception out argument, still route to XNumParser.
    /// </summary>
    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                out int dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<int>(src, styles, provider, out dst, out e);
    }


    public static bool TryParse(string src,
                                NumberStyles styles,
                                IFormatProvider provider,
                                int def,
                                out int dst,
                                out XParseValueException e)
    {
      return XNumParser.TryParse<int>(src, styles, provider, def, out dst, out e);
    }


    /// <summary>
    /// Exception-returning invariant forms; like every Invariant member they call XNumParser and
    /// take no provider.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         out int dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<int>(src, out dst, out e);
    }


    public static bool TryParseInvariant(string src,
                                         int def,
                                         out int dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<int>(src, def, out dst, out e);
    }


    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         out int dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<int>(src, styles, out dst, out e);
    }


    /// <summary>
    /// The widest invariant overload: styles, def and both out arguments are passed on in the order
    /// received.
    /// </summary>
    public static bool TryParseInvariant(string src,
                                         NumberStyles styles,
                                         int def,
                                         out int dst,
                                         out XParseValueException e)
    {
      return XNumParser.TryParseInvariant<int>(src, styles, def, out dst, out e);
    }
  }
}
