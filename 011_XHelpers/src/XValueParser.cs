/*
 * Parses standard value types by calling the type's own static Parse through reflection. The
 * public overloads differ only in whether they pass extra arguments, a format provider or
 * CultureInfo.InvariantCulture, and whether they take a def value. All of them end in the
 * TryParseEx that takes a method name. That method trims the text and answers empty input with def
 * or a failure. Otherwise it invokes T.Parse with the source text followed by the extra arguments,
 * mapping FormatException and OverflowException to XParseValueException.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;

namespace XHelpers
{
  public static class XValueParser
  {
    static XValueParser()
    {
      Library.Access();
    }

    /// <summary>
    /// additionalParams is appended after src when T.Parse is invoked, so { provider } asks for a
    /// Parse(String, IFormatProvider) method and null asks for Parse(String).
    /// </summary>
    public static T Parse<T>(String src, [Optional] Object[] additionalParams) where T : struct
    {
      return ParseEx<T>(src, additionalParams, null);
    }

    public static T Parse<T>(String src, [Optional] Object[] additionalParams, T def) where T : struct
    {
      return ParseEx<T>(src, additionalParams, def);
    }


    public static T Parse<T>(String src) where T : struct
    {
      return Parse<T>(src, (Object[])null);
    }

    public static T Parse<T>(String src, T def) where T : struct
    {
      return Parse(src, (Object[])null, def);
    }

    public static T Parse<T>(String src, IFormatProvider provider) where T : struct
    {
      return Parse<T>(src, new Object[] { provider });
    }

    public static T Parse<T>(String src, IFormatProvider provider, T def) where T : struct
    {
      return Parse(src, new Object[] { provider }, def);
    }

    public static T ParseInvariant<T>(String src) where T : struct
    {
      return Parse<T>(src, new Object[] { CultureInfo.InvariantCulture });
    }

    public static T ParseInvariant<T>(String src, T def) where T : struct
    {
      return Parse(src, new Object[] { CultureInfo.InvariantCulture }, def);
    }


    /// <summary>
    /// Throws the XParseValueException produced by the try path, so callers see the same messages
    /// TryParse reports.
    /// </summary>
    internal static T ParseEx<T>(String src, [Optional] Object[] additionalParams, T? def) where T : struct
    {
      if (!TryParseEx(src, additionalParams, def, out var dst, out var e)) throw e;

      return dst;
    }

    /// <summary>
    /// def is null here, so empty text fails instead of yielding a default.
    /// </summary>
    public static Boolean TryParse<T>(String src, [Optional] Object[] additionalParams,
      out T dst) where T : struct
    {
      return TryParseEx<T>(src, additionalParams, null, out dst);
    }

    public static Boolean TryParse<T>(String src, [Optional] Object[] additionalParams, T def,
      out T dst) where T : struct
    {
      return TryParseEx(src, additionalParams, def, out dst);
    }


    public static Boolean TryParse<T>(String src,
      out T dst) where T : struct
    {
      return TryParse(src, (Object[])null, out dst);
    }

    public static Boolean TryParse<T>(String src, T def,
      out T dst) where T : struct
    {
      return TryParse(src, (Object[])null, def, out dst);
    }

    public static Boolean TryParse<T>(String src, IFormatProvider provider,
      out T dst) where T : struct
    {
      return TryParse(src, new Object[] { provider }, out dst);
    }

    public static Boolean TryParse<T>(String src, IFormatProvider provider, T def,
      out T dst) where T : struct
    {
      return TryParse(src, new Object[] { provider }, def, out dst);
    }

    public static Boolean TryParseInvariant<T>(String src,
      out T dst) where T : struct
    {
      return TryParse(src, new Object[] { CultureInfo.InvariantCulture }, out dst);
    }

    public static Boolean TryParseInvariant<T>(String src, T def,
      out T dst) where T : struct
    {
      return TryParse(src, new Object[] { CultureInfo.InvariantCulture }, def, out dst);
    }


    internal static Boolean TryParseEx<T>(String src, [Optional] Object[] additionalParams, T? def,
      out T dst) where T : struct
    {
      return TryParseEx(src, additionalParams, def, out dst, out _);
    }

    public static Boolean TryParse<T>(String src, [Optional] Object[] additionalParams,
      out T dst, out XParseValueException e) where T : struct
    {
      return TryParseEx<T>(src, additionalParams, null, out dst, out e);
    }

    public static bool TryParse<T>(String src, [Optional] Object[] additionalParams, T def,
      out T dst, out XParseValueException e) where T : struct
    {
      return TryParseEx(src, additionalParams, def, out dst, out e);
    }


    public static Boolean TryParse<T>(String src,
      out T dst, out XParseValueException e) where T : struct
    {
      return TryParse(src, (Object[])null, out dst, out e);
    }

    public static Boolean TryParse<T>(String src, T def,
      out T dst, out XParseValueException e) where T : struct
    {
      return TryParse(src, (Object[])null, def, out dst, out e);
    }

    public static Boolean TryParse<T>(String src, IFormatProvider provider,
      out T dst, out XParseValueException e) where T : struct
    {
      return TryParse(src, new Object[] { provider }, out dst, out e);
    }

    public static Boolean TryParse<T>(String src, IFormatProvider provider, T def,
      out T dst, out XParseValueException e) where T : struct
    {
      return TryParse(src, new Object[] { provider }, def, out dst, out e);
    }

    public static Boolean TryParseInvariant<T>(String src,
      out T dst, out XParseValueException e) where T : struct
    {
      return TryParse(src, new Object[] { CultureInfo.InvariantCulture }, out dst, out e);
    }

    public static Boolean TryParseInvariant<T>(String src, T def,
      out T dst, out XParseValueException e) where T : struct
    {
      return TryParse(src, new Object[] { CultureInfo.InvariantCulture }, def, out dst, out e);
    }


    /// <summary>
    /// Builds the argument list. For src "42" and { provider }, the reflected call receives ("42",
    /// provider). The array holds src as given, before the trim below, so the trim only decides the
    /// empty case.
    /// </summary>
    internal static Boolean TryParseEx<T>(String src, [Optional] Object[] additionalParams, T? def,
      out T dst, out XParseValueException e) where T : struct
    {
      return TryParseEx(src, nameof(Parse), XArray.Concatenate(new Object[] { src }, additionalParams ?? new Object[] { }), def, out dst, out e);
    }

    internal static Boolean TryParseEx<T>(String src, String parseMethodName, Object[] parameters, T? def,
      out T dst, out XParseValueException e) where T : struct
    {
      var type = typeof(T);
      XGenericTypeCheck.VerifyIsStdValueType(type);

      XArgCheck.VerifyNotNull(src);
      src = src.Trim();

      // Empty or whitespace-only text never reaches T.Parse. It yields def when one is supplied;
      // otherwise it returns false with a "Value string is empty." exception.
      if (src == "") {
        if (def.HasValue) {
          dst = def.Value;
          e = null;
          return true;
        }

        dst = default(T);
        e = new XParseValueException("Value string is empty.");
        return false;
      }

      try {
        dst = (T)XMethodInfo.InvokeStaticMethod(type, parseMethodName, parameters);
      }
      catch (TargetInvocationException m) {
        Exception n;

        if ((n = m.InnerException) == null) throw;
        // Only FormatException and OverflowException count as parse failures, and any other inner
        // exception is rethrown. For example, Byte with "300" overflows and returns false with the
        // overflow message.
        if (!(n is FormatException) && !(n is OverflowException)) throw n;

        dst = default(T);
        e = new XParseValueException(n.Message);
        return false;
      }

      e = null;
      return true;
    }
  }
}
