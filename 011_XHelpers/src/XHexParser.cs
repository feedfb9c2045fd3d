/*
 * Parses hexadecimal text into unsigned integer types, with options controlling the 0x prefix and
 * the digit count. Every Parse and TryParse overload funnels into ParseEx. ParseEx validates the
 * target type, strips and checks the prefix, applies the length rules, and hands the digits to
 * XValueParser.ParseEx with NumberStyles.HexNumber and the invariant number format. TryParse
 * overloads turn an XParseValueException into a false result with dst set to default(T).
 */
using System;
using System.Globalization;

namespace XHelpers
{
  public static class XHexParser
  {
    static XHexParser()
    {
      Library.Access();
    }

    public static T Parse<T>(String src) where T : struct
    {
      return Parse<T>(src, XHexParseOptions.None);
    }

    public static T Parse<T>(String src, T def) where T : struct
    {
      return Parse<T>(src, XHexParseOptions.None, def);
    }

    public static T Parse<T>(String src, XHexParseOptions options) where T : struct
    {
      return ParseEx<T>(src, options, null);
    }

    public static T Parse<T>(String src, XHexParseOptions options, T def) where T : struct
    {
      return ParseEx<T>(src, options, def);
    }


    public static Boolean TryParse<T>(String src, out T dst) where T : struct
    {
      return TryParse(src, XHexParseOptions.None, out dst);
    }

    public static Boolean TryParse<T>(String src, T def, out T dst) where T : struct
    {
      return TryParse(src, XHexParseOptions.None, def, out dst);
    }

    public static Boolean TryParse<T>(String src, out T dst, out XParseValueException e) where T : struct
    {
      return TryParse(src, XHexParseOptions.None, out dst, out e);
    }

    public static Boolean TryParse<T>(String src, T def, out T dst,
      out XParseValueException e) where T : struct
    {
      return TryParse(src, XHexParseOptions.None, def, out dst, out e);
    }


    public static Boolean TryParse<T>(String src, XHexParseOptions options, out T dst) where T : struct
    {
      return TryParse(src, options, out dst, out _);
    }

    public static Boolean TryParse<T>(String src, XHexParseOptions options, T def, out T dst) where T : struct
    {
      return TryParse(src, options, def, out dst, out _);
    }

    /// <summary>
    /// Only XParseValueException is caught. An unsupported T, reported as XGenericTypeException,
    /// and anything VerifyNotNull raises for a null src still propagate.
    /// </summary>
    public static Boolean TryParse<T>(String src, XHexParseOptions options, out T dst,
      out XParseValueException e) where T : struct
    {
      try {
        dst = Parse<T>(src, options);
      }
      catch (XParseValueException m) {
        dst = default(T);
        e = m;
        return false;
      }

      e = null;
      return true;
    }

    public static Boolean TryParse<T>(String src, XHexParseOptions options, T def, out T dst,
      out XParseValueException e) where T : struct
    {
      try {
        dst = Parse(src, options, def);
      }
      catch (XParseValueException m) {
        dst = default(T);
        e = m;
        return false;
      }

      e = null;
      return true;
    }

    private static T ParseEx<T>(String src, XHexParseOptions options, T? def) where T : struct
    {
      var type = typeof(T);

      if (!XType.IsStdUnsignedNumber(type) && type != typeof(UIntPtr)) {
        throw new XGenericTypeException(String.Format(
          "Hexadecimal parse is supported only for following types: \"{0}\", \"{1}\", \"{2}\", \"{3}\", \"{4}\".",
          typeof(Byte), typeof(UInt16), typeof(UInt32), typeof(UInt64), typeof(UIntPtr)));
      }

      // UIntPtr is parsed as UInt32 or UInt64 to match the platform width, with the default value
      // converted the same way. The result is then wrapped back into UIntPtr.
      if (type == typeof(UIntPtr)) {
        if (XPlatform.Is32BitPlatform) return (T)(Object)new UIntPtr(ParseEx<UInt32>(src, options, def.HasValue ? ((UIntPtr)(Object)def.Value).ToUInt32() : (UInt32?)null));

        return (T)(Object)new UIntPtr(ParseEx<UInt64>(src, options, def.HasValue ? ((UIntPtr)(Object)def.Value).ToUInt64() : (UInt64?)null));
      }

      XArgCheck.VerifyNotNull(src);
      src = src.Trim();

      // NumberStyles.HexNumber rejects a 0x prefix, so it is removed here. It is accepted when
      // either AllowPrefix or RequirePrefix is set. Text such as "0x" or "0x0x1F" is still
      // rejected as incorrect.
      if (src.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) {
        if ((options & (XHexParseOptions.AllowPrefix | XHexParseOptions.RequirePrefix)) == 0)
          throw new XParseValueException("Hexadecimal prefix is not allowed.");

        src = src.Remove(0, 2);
        if (src == "" || src.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
          throw new XParseValueException("Incorrect hexadecimal number.");
      }
      else if ((options & XHexParseOptions.RequirePrefix) != 0) {
        throw new XParseValueException("Hexadecimal prefix is required.");
      }

      var strLen = src.Trim().Length;
      // Empty text after the prefix is removed fails here, before any length rule runs.
      if (strLen == 0) throw new XParseValueException("Value string is empty.");

      // Regular means the digit count is a power of two, as tested by XBinExponential.IsRegular.
      // For example, "1F" with length 2 passes and "1FF" with length 3 fails.
      if ((options & XHexParseOptions.RequireRegularLength) != 0 && !XBinExponential.IsRegular(strLen))
        throw new XParseValueException("Regular string length is required for hexadecimal number.");

      // Full length demands every digit of the type's width. For example, UInt16 needs exactly
      // four digits, so "00FF" passes and "FF" fails.
      if ((options & XHexParseOptions.RequireFullLength) != 0) {
        var b = type == typeof(Byte) && strLen == 2 || type == typeof(UInt16) && strLen == 4 ||
                type == typeof(UInt32) && strLen == 8 || type == typeof(UInt64) && strLen == 16 ||
                type == typeof(UIntPtr) && strLen == checked(UIntPtr.Size * 2);

        if (!b) throw new XParseValueException("Full string length is required for hexadecimal number.");
      }

      // Invariant formatting keeps culture settings out of hex parsing. An overflow such as "1FF"
      // for Byte comes back from XValueParser as XParseValueException.
      return XValueParser.ParseEx<T>(src, new Object[] { NumberStyles.HexNumber, NumberFormatInfo.InvariantInfo }, def);
    }
  }
}
