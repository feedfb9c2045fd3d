/*
 * Inspects enum types and parses enum values from text, including flag combinations written with a
 * chosen separator. Every Parse overload ends in the four-argument Parse, which splits the text,
 * validates each piece and rejects repeats, then rejoins the pieces with commas for one final
 * Enum.Parse. A null separator means comma, and a null default means there is none. Each public
 * TryParse overload reaches the private TryParse that reports an error message; it wraps that
 * Parse and turns parse failures into false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace XHelpers
{
  public static class XEnum
  {
    public static bool IsFlagsEnumeration(Type type)
    {
      XArgCheck.VerifyNotNull(type);
      // Only enum types that declare FlagsAttribute themselves count, because inherited attributes
      // are not looked up.
      return type.IsEnum && type.GetCustomAttributes(typeof(FlagsAttribute), false).Length > 0;
    }

    public static string FullValueName(Enum value)
    {
      // Formats the type's full name, a dot, then the value's ToString text, e.g.
      // System.DayOfWeek.Monday. For a combined flags value, the comma-separated list follows the
      // dot.
      return string.Format("{0}.{1}", value.GetType(), value);
    }

    public static int ValueCountOf<T>()
    {
      return GetValuesOf<T>().Length;
    }

    public static EnumType[] GetValuesOf<EnumType>()
    {
      Type type = typeof(EnumType);
      XGenericTypeCheck.VerifyIsEnum(type);
      // Enum.GetValues returns an array typed by the enum, so the cast to EnumType[] succeeds once
      // the type check above has passed.
      return (EnumType[])Enum.GetValues(type);
    }

    static XEnum()
    {
      Library.Access();
    }

    public static EnumType Parse<EnumType>(string src) where EnumType : struct
    {
      // The literal null binds to the char? separator parameter, which selects the default comma.
      return Parse<EnumType>(src, null);
    }

    public static EnumType Parse<EnumType>(string src, XEnumParsingOptions options) where EnumType : struct
    {
      return Parse<EnumType>(src, null, options);
    }

    public static EnumType Parse<EnumType>(string src, EnumType def) where EnumType : struct
    {
      return Parse<EnumType>(src, null, def);
    }

    public static EnumType Parse<EnumType>(string src, XEnumParsingOptions options, EnumType def) where EnumType : struct
    {
      return Parse<EnumType>(src, null, options, def);
    }

    public static EnumType Parse<EnumType>(string src, char? separator) where EnumType : struct
    {
      return Parse<EnumType>(src, separator, XEnumParsingOptions.None, null);
    }

    public static EnumType Parse<EnumType>(string src, char? separator, XEnumParsingOptions options) where EnumType : struct
    {
      return Parse<EnumType>(src, separator, options, null);
    }

    public static EnumType Parse<EnumType>(string src, char? separator, EnumType def) where EnumType : struct
    {
      return Parse<EnumType>(src, separator, XEnumParsingOptions.None, def);
    }

    /// <summary>
    /// Example with a flags enum that has Red and Blue and the separator '|': "Red|Blue" splits
    /// into two pieces and passes the Flags check. Each piece then parses on its own, the builder
    /// ends with "Red,Blue", and the final Enum.Parse returns Red | Blue. For an enum without
    /// FlagsAttribute, or with SoleValue set, the same text fails before any piece is parsed.
    /// </summary>
    public static EnumType Parse<EnumType>(string src, char? separator, XEnumParsingOptions options, EnumType? def) where EnumType : struct
    {
      Type enumType = typeof(EnumType);
      XGenericTypeCheck.VerifyIsEnum(enumType);

      XArgCheck.VerifyNotNull(src);
      // The separator is used only for splitting. The pieces are later rejoined with ',' because
      // that is the list syntax Enum.Parse understands.
      string[] values = XString.Split(src, separator ?? ',');
      if(values.Length == 0)
      {
        // The default is used only when splitting yields no pieces. An unknown name still throws
        // even when a default is given.
        if(def != null)
          return def.Value;
        throw new XParseValueException(
            string.Format("Enumeration value string is empty."));
      }
      if(values.Length > 1)
      {
        if(!IsFlagsEnumeration(enumType))
          throw new XParseValueException(
              string.Format("Flags attribute is required for multiple enumeration value."));
        if((options & XEnumParsingOptions.SoleValue) != 0)
          throw new XParseValueException(
              string.Format("Sole value was expected for enumeration."));
      }
      List<string> strings = new List<string>();
      StringBuilder sb = new StringBuilder();
      foreach(string str in values)
      {
        try
        {
          // Each piece is parsed alone only to validate it, and the result is discarded.
          // Enum.Parse also accepts numeric text, so a piece such as "3" passes here.
          Enum.Parse(enumType, str, (options & XEnumParsingOptions.IgnoreCase) != 0);
        }
        catch(ArgumentException ex)
        {
          // An unknown name raises ArgumentException, which becomes XParseValueException so that
          // TryParse can turn it into false with this message.
          throw new XParseValueException(ex.Message);
        }
        if(strings.Count != 0)
          sb.Append(',');
        // Rejects a piece that repeats an earlier one. Case is ignored exactly when IgnoreCase is
        // set, so "Red,red" counts as a duplicate only then.
        foreach(string s in strings)
          if(XString.Equal(s, str, (options & XEnumParsingOptions.IgnoreCase) != 0))
            throw new XParseValueException(
                string.Format("Dulplicate flag for enumeration value."));
        sb.Append(str);
        strings.Add(str);
      }
      try
      {
        // The comma-joined list yields the bitwise OR of all pieces. A failure here is wrapped as
        // XOperationFailedException rather than XParseValueException, so TryParse lets it
        // propagate.
        return (EnumType)Enum.Parse(enumType, sb.ToString(), (options & XEnumParsingOptions.IgnoreCase) != 0);
      }
      catch(ArgumentException ex)
      {
        throw new XOperationFailedException(ex);
      }
    }

    public static bool TryParse<EnumType>(string src, out EnumType dst) where EnumType : struct
    {
      return TryParse<EnumType>(src, null, XEnumParsingOptions.None, null, out dst);
    }

    public static bool TryParse<EnumType>(string src, XEnumParsingOptions options, out EnumType dst) where EnumType : struct
    {
      return TryParse<EnumType>(src, null, options, null, out dst);
    }

    public static bool TryParse<EnumType>(string src, EnumType def, out EnumType dst) where EnumType : struct
    {
      return TryParse<EnumType>(src, null, XEnumParsingOptions.None, (EnumType?)def, out dst);
    }

    public static bool TryParse<EnumType>(string src, XEnumParsingOptions options, EnumType def, out EnumType dst) where EnumType : struct
    {
      return TryParse<EnumType>(src, null, options, (EnumType?)def, out dst);
    }

    public static bool TryParse<EnumType>(string src, char? separator, out EnumType dst) where EnumType : struct
    {
      return TryParse<EnumType>(src, separator, XEnumParsingOptions.None, null, out dst);
    }

    public static bool TryParse<EnumType>(string src, char? separator, XEnumParsingOptions options, out EnumType dst) where EnumType : struct
    {
      return TryParse<EnumType>(src, separator, options, null, out dst);
    }

    public static bool TryParse<EnumType>(string src, char? separator, EnumType def, out EnumType dst) where EnumType : struct
    {
      return TryParse<EnumType>(src, separator, XEnumParsingOptions.None, (EnumType?)def, out dst);
    }

    public static bool TryParse<EnumType>(string src, char? separator, XEnumParsingOptions options, EnumType def, out EnumType dst) where EnumType : struct
    {
      // Without the cast to EnumType?, this call would bind to this same overload and recurse
      // forever. The cast selects the private overload that takes a nullable default.
      return TryParse<EnumType>(src, separator, options, (EnumType?)def, out dst);
    }

    public static bool TryParse<EnumType>(string src, out EnumType dst, out string err) where EnumType : struct
    {
      return TryParse<EnumType>(src, null, XEnumParsingOptions.None, null, out dst, out err);
    }

    public static bool TryParse<EnumType>(string src, XEnumParsingOptions options, out EnumType dst, out string err) where EnumType : struct
    {
      return TryParse<EnumType>(src, null, options, null, out dst, out err);
    }

    public static bool TryParse<EnumType>(string src, EnumType def, out EnumType dst, out string err) where EnumType : struct
    {
      return TryParse<EnumType>(src, null, XEnumParsingOptions.None, (EnumType?)def, out dst, out err);
    }

    public static bool TryParse<EnumType>(string src, XEnumParsingOptions options, EnumType def, out EnumType dst, out string err) where EnumType : struct
    {
      return TryParse<EnumType>(src, null, options, (EnumType?)def, out dst, out err);
    }

    public static bool TryParse<EnumType>(string src, char? separator, out EnumType dst, out string err) where EnumType : struct
    {
      return TryParse<EnumType>(src, separator, XEnumParsingOptions.None, null, out dst, out err);
    }

    public static bool TryParse<EnumType>(string src, char? separator, XEnumParsingOptions options, out EnumType dst, out string err) where EnumType : struct
    {
      return TryParse<EnumType>(src, separator, options, null, out dst, out err);
    }

    public static bool TryParse<EnumType>(string src, char? separator, EnumType def, out EnumType dst, out string err) where EnumType : struct
    {
      return TryParse<EnumType>(src, separator, XEnumParsingOptions.None, (EnumType?)def, out dst, out err);
    }

    public static bool TryParse<EnumType>(string src, char? separator, XEnumParsingOptions options, EnumType def, out EnumType dst, out string err) where EnumType : struct
    {
      return TryParse<EnumType>(src, separator, options, (EnumType?)def, out dst, out err);
    }

    static bool TryParse<EnumType>(string src, char? separator, XEnumParsingOptions options, EnumType? def, out EnumType dst) where EnumType : struct
    {
      string err;
      // The error message is discarded, and only success or failure is returned.
      return TryParse<EnumType>(src, separator, options, def, out dst, out err);
    }

    static bool TryParse<EnumType>(string src, char? separator, XEnumParsingOptions options, EnumType? def, out EnumType dst, out string err) where EnumType : struct
    {
      try
      {
        // Only XParseValueException becomes false, with dst set to default and err set to the
        // message. Any other exception from Parse propagates to the caller, including the wrapped
        // failure of the final Enum.Parse and failures from the type and argument checks.
        dst = Parse<EnumType>(src, separator, options, def);
      }
      catch(XParseValueException ex)
      {
        dst = default(EnumType);
        err = ex.Message;
        return false;
      }
      err = null;
      return true;
    }
  }
}
