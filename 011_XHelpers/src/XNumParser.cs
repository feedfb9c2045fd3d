/*
 * Provides a numeric parsing front end over XValueParser. Each overload packs its NumberStyles and
 * format provider into a parameter array, which XValueParser appends after the source text before
 * calling T's static Parse, so T must offer Parse(String, NumberStyles, IFormatProvider).
 * Overloads without a provider use NumberFormatInfo.CurrentInfo, and the Invariant ones use
 * NumberFormatInfo.InvariantInfo. Overloads without styles fall back to Parse(String,
 * IFormatProvider) and that type's default styles. A def value is returned only when the trimmed
 * text is empty.
 */
using System;
using System.Globalization;

namespace XHelpers
{
  public static class XNumParser
  {
    static XNumParser()
    {
      Library.Access();
    }

    /// <summary>
    /// Parses with the current culture. With NumberStyles.AllowThousands under a culture whose
    /// group separator is a comma, "1,234" parses to 1234 as an Int32.
    /// </summary>
    public static T Parse<T>(String src, NumberStyles styles) where T : struct
    {
      return Parse<T>(src, styles, NumberFormatInfo.CurrentInfo);
    }

    public static T Parse<T>(String src, NumberStyles styles, T def) where T : struct
    {
      return Parse(src, styles, NumberFormatInfo.CurrentInfo, def);
    }


    public static T Parse<T>(String src, NumberStyles styles, IFormatProvider provider) where T : struct
    {
      return XValueParser.Parse<T>(src, new Object[] { styles, provider });
    }

    public static T Parse<T>(String src, NumberStyles styles, IFormatProvider provider, T def) where T : struct
    {
      return XValueParser.Parse<T>(src, new Object[] { styles, provider }, def);
    }


    /// <summary>
    /// No styles are passed, so the call reaches T.Parse(String, IFormatProvider) and uses that
    /// type's default styles, for example NumberStyles.Integer for Int32.
    /// </summary>
    public static T ParseInvariant<T>(String src) where T : struct
    {
      return XValueParser.Parse<T>(src, NumberFormatInfo.InvariantInfo);
    }

    public static T ParseInvariant<T>(String src, T def) where T : struct
    {
      return XValueParser.Parse(src, NumberFormatInfo.InvariantInfo, def);
    }

    public static T ParseInvariant<T>(String src, NumberStyles styles) where T : struct
    {
      return Parse<T>(src, styles, NumberFormatInfo.InvariantInfo);
    }

    public static T ParseInvariant<T>(String src, NumberStyles styles, T def) where T : struct
    {
      return Parse(src, styles, NumberFormatInfo.InvariantInfo, def);
    }


    /// <summary>
    /// The result depends on the thread's culture at the moment of the call.
    /// </summary>
    public static Boolean TryParse<T>(String src, NumberStyles styles, out T dst) where T : struct
    {
      return TryParse(src, styles, NumberFormatInfo.CurrentInfo, out dst);
    }

    public static Boolean TryParse<T>(String src, NumberStyles styles, T def, out T dst) where T : struct
    {
      return TryParse(src, styles, NumberFormatInfo.CurrentInfo, def, out dst);
    }


    /// <summary>
    /// Only empty text without def, and a FormatException or OverflowException from T's Parse,
    /// become false with dst set to default(T).
    /// </summary>
    public static Boolean TryParse<T>(String src, NumberStyles styles, IFormatProvider provider, out T dst)
      where T : struct
    {
      return XValueParser.TryParse(src, new Object[] { styles, provider }, out dst);
    }

    public static Boolean TryParse<T>(String src, NumberStyles styles, IFormatProvider provider, T def, out T dst)
      where T : struct
    {
      return XValueParser.TryParse(src, new Object[] { styles, provider }, def, out dst);
    }


    public static Boolean TryParseInvariant<T>(String src, out T dst) where T : struct
    {
      return XValueParser.TryParse(src, NumberFormatInfo.InvariantInfo, out dst);
    }

    public static Boolean TryParseInvariant<T>(String src, T def, out T dst) where T : struct
    {
      return XValueParser.TryParse(src, NumberFormatInfo.InvariantInfo, def, out dst);
    }

    public static Boolean TryParseInvariant<T>(String src, NumberStyles styles, out T dst) where T : struct
    {
      return TryParse(src, styles, NumberFormatInfo.InvariantInfo, out dst);
    }

    public static Boolean TryParseInvariant<T>(String src, NumberStyles styles, T def, out T dst) where T : struct
    {
      return TryParse(src, styles, NumberFormatInfo.InvariantInfo, def, out dst);
    }


    /// <summary>
    /// These overloads also hand back the XParseValueException. Its message comes from the
    /// underlying FormatException or OverflowException, or reads "Value string is empty.".
    /// </summary>
    public static Boolean TryParse<T>(String src, NumberStyles styles, out T dst,
      out XParseValueException e) where T : struct
    {
      return TryParse(src, styles, NumberFormatInfo.CurrentInfo, out dst, out e);
    }

    public static Boolean TryParse<T>(String src, NumberStyles styles, T def, out T dst,
      out XParseValueException e) where T : struct
    {
      return TryParse(src, styles, NumberFormatInfo.CurrentInfo, def, out dst, out e);
    }


    public static Boolean TryParse<T>(String src, NumberStyles styles, IFormatProvider provider, out T dst,
      out XParseValueException e) where T : struct
    {
      return XValueParser.TryParse(src, new Object[] { styles, provider }, out dst, out e);
    }

    public static Boolean TryParse<T>(String src, NumberStyles styles, IFormatProvider provider, T def, out T dst,
      out XParseValueException e) where T : struct
    {
      return XValueParser.TryParse(src, new Object[] { styles, provider }, def, out dst, out e);
    }


    /// <summary>
    /// Parses invariantly without styles. For example, "1.5" parses as Double 1.5 whatever the
    /// current culture's decimal separator is.
    /// </summary>
    public static Boolean TryParseInvariant<T>(String src, out T dst,
      out XParseValueException e) where T : struct
    {
      return XValueParser.TryParse(src, NumberFormatInfo.InvariantInfo, out dst, out e);
    }

    public static Boolean TryParseInvariant<T>(String src, T def, out T dst,
      out XParseValueException e) where T : struct
    {
      return XValueParser.TryParse(src, NumberFormatInfo.InvariantInfo, def, out dst, out e);
    }

    public static Boolean TryParseInvariant<T>(String src, NumberStyles styles, out T dst,
      out XParseValueException e) where T : struct
    {
      return TryParse(src, styles, NumberFormatInfo.InvariantInfo, out dst, out e);
    }

    public static Boolean TryParseInvariant<T>(String src, NumberStyles styles, T def, out T dst,
      out XParseValueException e) where T : struct
    {
      return TryParse(src, styles, NumberFormatInfo.InvariantInfo, def, out dst, out e);
    }
  }
}
