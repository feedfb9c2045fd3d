/*
 * Converts strings into bool, char, DateTime and the numeric primitives. Every typed and generic
 * overload only packs arguments and funnels into the private TryParseEx worker. The worker calls
 * the target type's static Parse or ParseExact by name, with the caller's string first and any
 * provider or styles after it. Parse-style methods turn a false result into a
 * ЄValueParsingException carrying the error text; TryParse-style methods return the flag and,
 * optionally, the message. A supplied default replaces only empty or white-space input, never
 * malformed or out-of-range text, and the class keeps no fields, so calls share no state.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ElementaryExtensions
{
	public static class ЄValueParser
	{
		/// <summary>
		/// As a static constructor it runs once, before the first member of the class is used, so
		/// the ЄLibrary.Access call precedes every parse.
		/// </summary>
		static ЄValueParser()
		{
			ЄLibrary.Access();
		}

		/// <summary>
		/// Ends at bool.Parse(string) with no extra arguments, which accepts "true" or "False" in
		/// any case with surrounding white space; "1" or "yes" raise FormatException inside that
		/// call and surface here as a ЄValueParsingException with the same message.
		/// </summary>
		public static bool ParseBoolean(string src)
		{
			return Parse<bool>(src);
		}
		/// <summary>
		/// def covers only input that is empty after trimming: ParseBoolean("   ", true) returns
		/// true, while ParseBoolean("maybe", true) still throws, because present but malformed text
		/// is never replaced by the default.
		/// </summary>
		public static bool ParseBoolean(string src, bool def)
		{
			return Parse<bool>(src, def);
		}

		/// <summary>
		/// Reaches byte.Parse(string), which uses the current culture and default integer styles;
		/// "255" yields 255, while "256" makes byte.Parse throw OverflowException, reported to the
		/// caller as a ЄValueParsingException with the overflow message.
		/// </summary>
		public static byte ParseByte(string src)
		{
			return Parse<byte>(src);
		}
		/// <summary>
		/// A blank string returns def, so ParseByte("", 9) gives 9, but ParseByte("x", 9) throws
		/// just as the overload without def does.
		/// </summary>
		public static byte ParseByte(string src, byte def)
		{
			return Parse<byte>(src, def);
		}

		/// <summary>
		/// Styles alone are paired with NumberFormatInfo.CurrentInfo because the numeric Parse
		/// overload that accepts styles also takes a provider. The untrimmed string is what
		/// byte.Parse sees, so NumberStyles.None rejects " 7 " even though the blank check trims,
		/// and NumberStyles.HexNumber turns "ff" into 255.
		/// </summary>
		public static byte ParseByte(string src, NumberStyles styles)
		{
			return ParseNumber<byte>(src, styles);
		}
		/// <summary>
		/// Same styles handling with a blank-input fallback: ParseByte("  ",
		/// NumberStyles.HexNumber, 16) returns 16 without byte.Parse being called at all.
		/// </summary>
		public static byte ParseByte(string src, NumberStyles styles, byte def)
		{
			return ParseNumber<byte>(src, styles, def);
		}

		/// <summary>
		/// The provider is packed alone, matching byte.Parse(string, IFormatProvider), so the
		/// default integer styles stay in force and a provider cannot by itself enable hex digits
		/// or group separators.
		/// </summary>
		public static byte ParseByte(string src, IFormatProvider provider)
		{
			return Parse<byte>(src, provider);
		}
		public static byte ParseByte(string src, IFormatProvider provider, byte def)
		{
			return Parse<byte>(src, provider, def);
		}

		/// <summary>
		/// Most explicit numeric form: the array {styles, provider} follows the parameter order of
		/// byte.Parse(string, NumberStyles, IFormatProvider).
		/// </summary>
		public static byte ParseByte(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<byte>(src, styles, provider);
		}
		public static byte ParseByte(string src, NumberStyles styles, IFormatProvider provider, byte def)
		{
			return ParseNumber<byte>(src, styles, provider, def);
		}

		/// <summary>
		/// Fixes the provider to NumberFormatInfo.InvariantInfo so the result no longer depends on
		/// the thread's culture; with the default integer styles "1,0" still fails because group
		/// separators are not allowed.
		/// </summary>
		public static byte ParseByteInvariant(string src)
		{
			return ParseNumberInvariant<byte>(src);
		}
		public static byte ParseByteInvariant(string src, byte def)
		{
			return ParseNumberInvariant<byte>(src, def);
		}

		/// <summary>
		/// Invariant symbols with caller-chosen styles; for instance NumberStyles.AllowThousands
		/// makes "1,00" parse as 100, since group sizes are not checked.
		/// </summary>
		public static byte ParseByteInvariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<byte>(src, styles);
		}
		public static byte ParseByteInvariant(string src, NumberStyles styles, byte def)
		{
			return ParseNumberInvariant<byte>(src, styles, def);
		}

		/// <summary>
		/// char.Parse needs exactly one character and receives the original untrimmed string: "x"
		/// gives 'x' and " x" fails with FormatException. A lone " " counts as blank after
		/// trimming, so it yields the default or the empty-source error rather than a space.
		/// </summary>
		public static char ParseChar(string src)
		{
			return Parse<char>(src);
		}
		/// <summary>
		/// ParseChar(" ", '-') therefore returns '-' instead of ' ', since white-space-only input
		/// always takes the default branch.
		/// </summary>
		public static char ParseChar(string src, char def)
		{
			return Parse<char>(src, def);
		}

		/// <summary>
		/// Generic throwing entry: aobAdditionalParams lists the arguments that follow the string,
		/// in the order T's static Parse declares them, e.g. {NumberStyles.Any, provider} for a
		/// numeric T. Passing null for the nullable def makes blank input fail instead of falling
		/// back.
		/// </summary>
		public static T Parse<T>(string src, [Optional] object[] aobAdditionalParams) where T : struct
		{
			return ParseEx<T>(src, aobAdditionalParams, null);
		}
		/// <summary>
		/// def converts implicitly to T?, so HasValue is true in the worker and blank input returns
		/// it; malformed input still throws.
		/// </summary>
		public static T Parse<T>(string src, [Optional] object[] aobAdditionalParams, T def) where T : struct
		{
			return ParseEx<T>(src, aobAdditionalParams, def);
		}

		/// <summary>
		/// The (object[]) cast picks the array overload; a bare null literal would convert to both
		/// object[] and IFormatProvider and make the call ambiguous. The null array later becomes
		/// {src} alone, so T.Parse(string) is what runs.
		/// </summary>
		public static T Parse<T>(string src) where T : struct
		{
			return Parse<T>(src, (object[]) null);
		}
		/// <summary>
		/// Parse&lt;int&gt;(" ", 3) returns 3 and Parse&lt;int&gt;("3x", 3) throws: the default
		/// replaces only blank text.
		/// </summary>
		public static T Parse<T>(string src, T def) where T : struct
		{
			return Parse<T>(src, (object[]) null, def);
		}

		/// <summary>
		/// Wrapping the provider in a one-element array targets T.Parse(string, IFormatProvider),
		/// leaving T's default styles in effect.
		/// </summary>
		public static T Parse<T>(string src, IFormatProvider provider) where T : struct
		{
			return Parse<T>(src, new object[] {provider});
		}
		public static T Parse<T>(string src, IFormatProvider provider, T def) where T : struct
		{
			return Parse<T>(src, new object[] {provider}, def);
		}

		/// <summary>
		/// Passes CultureInfo.InvariantCulture, which serves both number and date parsing, whereas
		/// the number and date invariant helpers pass NumberFormatInfo.InvariantInfo and
		/// DateTimeFormatInfo.InvariantInfo respectively.
		/// </summary>
		public static T ParseInvariant<T>(string src) where T : struct
		{
			return Parse<T>(src, new object[] {CultureInfo.InvariantCulture});
		}
		public static T ParseInvariant<T>(string src, T def) where T : struct
		{
			return Parse<T>(src, new object[] {CultureInfo.InvariantCulture}, def);
		}

		/// <summary>
		/// NumberFormatInfo.CurrentInfo is read at each call, so the same text can parse
		/// differently on threads with different cultures; with NumberStyles.Number, "1.5" becomes
		/// 15 as a decimal under a culture whose group separator is '.' and decimal separator ','.
		/// </summary>
		public static T ParseNumber<T>(string src, NumberStyles styles) where T : struct
		{
			return ParseNumber<T>(src, styles, NumberFormatInfo.CurrentInfo);
		}
		public static T ParseNumber<T>(string src, NumberStyles styles, T def) where T : struct
		{
			return ParseNumber<T>(src, styles, NumberFormatInfo.CurrentInfo, def);
		}

		/// <summary>
		/// Numeric Parse overloads take NumberStyles before the provider, hence {styles, provider};
		/// the DateTime wrappers build {provider, styles} because DateTime.Parse declares them the
		/// other way round.
		/// </summary>
		public static T ParseNumber<T>(string src, NumberStyles styles, IFormatProvider provider) where T : struct
		{
			return Parse<T>(src, new object[] {styles, provider});
		}
		/// <summary>
		/// Adds the blank-input default to the fully specified numeric call; text that fails under
		/// the given styles still throws.
		/// </summary>
		public static T ParseNumber<T>(string src, NumberStyles styles, IFormatProvider provider, T def) where T : struct
		{
			return Parse<T>(src, new object[] {styles, provider}, def);
		}

		/// <summary>
		/// Goes through Parse&lt;T&gt;(string, IFormatProvider) and so keeps T's default styles:
		/// int rejects "1,000", while decimal and double, whose defaults allow group separators,
		/// read it as 1000.
		/// </summary>
		public static T ParseNumberInvariant<T>(string src) where T : struct
		{
			return Parse<T>(src, NumberFormatInfo.InvariantInfo);
		}
		public static T ParseNumberInvariant<T>(string src, T def) where T : struct
		{
			return Parse<T>(src, NumberFormatInfo.InvariantInfo, def);
		}

		/// <summary>
		/// Invariant symbols with explicit styles; with NumberStyles.HexNumber an int reads
		/// "FFFFFFFF" as -1, because hex parsing of a signed type keeps the two's-complement bit
		/// pattern.
		/// </summary>
		public static T ParseNumberInvariant<T>(string src, NumberStyles styles) where T : struct
		{
			return ParseNumber<T>(src, styles, NumberFormatInfo.InvariantInfo);
		}
		/// <summary>
		/// Blank input returns def before the styles are ever consulted.
		/// </summary>
		public static T ParseNumberInvariant<T>(string src, NumberStyles styles, T def) where T : struct
		{
			return ParseNumber<T>(src, styles, NumberFormatInfo.InvariantInfo, def);
		}

		/// <summary>
		/// Turns the worker's false result into an exception whose message is either the
		/// empty-source resource text or the Message of the caught FormatException or
		/// OverflowException. Other exceptions from the target Parse are not caught on the way and
		/// keep their own type.
		/// </summary>
		private static T ParseEx<T>(string src, [Optional] object[] aobAdditionalParams, T? def) where T : struct
		{
			T dst;
			string strErr;
			if (!TryParseEx<T>(src, aobAdditionalParams, def, out dst, out strErr)) {
				throw new ЄValueParsingException(strErr);
			}

			return dst;
		}

		/// <summary>
		/// Ends at DateTime.Parse(string), which uses the current culture and DateTimeStyles.None;
		/// text that culture cannot read raises FormatException, reported as a
		/// ЄValueParsingException.
		/// </summary>
		public static DateTime ParseDateTime(string src)
		{
			return Parse<DateTime>(src);
		}
		/// <summary>
		/// Blank input returns def; a non-blank string that is not a recognisable date still
		/// throws.
		/// </summary>
		public static DateTime ParseDateTime(string src, DateTime def)
		{
			return Parse<DateTime>(src, def);
		}

		/// <summary>
		/// Targets DateTime.Parse(string, IFormatProvider), so the provider's patterns and month
		/// names decide what is accepted.
		/// </summary>
		public static DateTime ParseDateTime(string src, IFormatProvider provider)
		{
			return Parse<DateTime>(src, provider);
		}
		public static DateTime ParseDateTime(string src, IFormatProvider provider, DateTime def)
		{
			return Parse<DateTime>(src, provider, def);
		}

		/// <summary>
		/// DateTime.Parse takes the provider before DateTimeStyles, so the array is {provider,
		/// styles}, the reverse of the numeric wrappers. A conflicting styles combination makes
		/// DateTime.Parse raise ArgumentException, which is rethrown as is rather than reported as
		/// a parse failure.
		/// </summary>
		public static DateTime ParseDateTime(string src, IFormatProvider provider, DateTimeStyles styles)
		{
			return Parse<DateTime>(src, new object[] {provider, styles});
		}
		public static DateTime ParseDateTime(string src, IFormatProvider provider, DateTimeStyles styles, DateTime def)
		{
			return Parse<DateTime>(src, new object[] {provider, styles}, def);
		}

		/// <summary>
		/// DateTimeFormatInfo.InvariantInfo supplies patterns, separators and month names that do
		/// not change with the thread culture.
		/// </summary>
		public static DateTime ParseDateTimeInvariant(string src)
		{
			return Parse<DateTime>(src, DateTimeFormatInfo.InvariantInfo);
		}
		public static DateTime ParseDateTimeInvariant(string src, DateTime def)
		{
			return Parse<DateTime>(src, DateTimeFormatInfo.InvariantInfo, def);
		}

		/// <summary>
		/// Null additional arguments are replaced downstream by a single null provider, which
		/// DateTime.ParseExact treats as the current culture. ParseExact without styles allows no
		/// surrounding white space, so padded text can fail here even though the blank check trims.
		/// </summary>
		public static DateTime ParseDateTimeExact(string src, string strFormat)
		{
			return ParseDateTimeExactEx(src, strFormat, null);
		}
		/// <summary>
		/// def again applies only to blank input; text that does not match strFormat throws.
		/// </summary>
		public static DateTime ParseDateTimeExact(string src, string strFormat, DateTime def)
		{
			return ParseDateTimeExactEx(src, strFormat, null, def);
		}

		/// <summary>
		/// Provider only, which targets DateTime.ParseExact(string, string, IFormatProvider) with
		/// no styles.
		/// </summary>
		public static DateTime ParseDateTimeExact(string src, string strFormat, IFormatProvider provider)
		{
			return ParseDateTimeExactEx(src, strFormat, new object[] {provider});
		}
		public static DateTime ParseDateTimeExact(string src, string strFormat, IFormatProvider provider, DateTime def)
		{
			return ParseDateTimeExactEx(src, strFormat, new object[] {provider}, def);
		}

		/// <summary>
		/// {provider, styles} after src and strFormat reaches the four-argument ParseExact; passing
		/// DateTimeStyles.AllowWhiteSpaces lets the untrimmed, padded text through.
		/// </summary>
		public static DateTime ParseDateTimeExact(string src, string strFormat, IFormatProvider provider, DateTimeStyles styles)
		{
			return ParseDateTimeExactEx(src, strFormat, new object[] {provider, styles});
		}
		public static DateTime ParseDateTimeExact(string src, string strFormat, IFormatProvider provider, DateTimeStyles styles, DateTime def)
		{
			return ParseDateTimeExactEx(src, strFormat, new object[] {provider, styles}, def);
		}

		/// <summary>
		/// Exact parsing with invariant patterns, so strFormat separators such as '/' and ':' map
		/// to the invariant symbols.
		/// </summary>
		public static DateTime ParseDateTimeExactInvariant(string src, string strFormat)
		{
			return ParseDateTimeExactEx(src, strFormat, new object[] {DateTimeFormatInfo.InvariantInfo});
		}
		public static DateTime ParseDateTimeExactInvariant(string src, string strFormat, DateTime def)
		{
			return ParseDateTimeExactEx(src, strFormat, new object[] {DateTimeFormatInfo.InvariantInfo}, def);
		}

		/// <summary>
		/// Passing null selects the DateTime? overload below, since null cannot convert to
		/// DateTime.
		/// </summary>
		private static DateTime ParseDateTimeExactEx(string src, string strFormat, object[] aobAdditionalParams)
		{
			return ParseDateTimeExactEx(src, strFormat, aobAdditionalParams, null);
		}
		/// <summary>
		/// The cast to DateTime? is what routes to the nullable overload; without it, overload
		/// resolution would bind this same method and recurse until the stack overflows.
		/// </summary>
		private static DateTime ParseDateTimeExactEx(string src, string strFormat, object[] aobAdditionalParams, DateTime def)
		{
			return ParseDateTimeExactEx(src, strFormat, aobAdditionalParams, (DateTime?) def);
		}
		/// <summary>
		/// Exact-format counterpart of ParseEx: false from the worker becomes a
		/// ЄValueParsingException with the worker's message.
		/// </summary>
		private static DateTime ParseDateTimeExactEx(string src, string strFormat, object[] aobAdditionalParams, DateTime? def)
		{
			DateTime dst;
			string strErr;
			if (!TryParseDateTimeExactEx(src, strFormat, aobAdditionalParams, def, out dst, out strErr)) {
				throw new ЄValueParsingException(strErr);
			}

			return dst;
		}

		/// <summary>
		/// decimal.Parse(string) uses NumberStyles.Number: sign, decimal point and group separators
		/// are allowed, exponents are not. So "1e3" fails, while "1,234.5" reads as 1234.5 under a
		/// culture with those symbols.
		/// </summary>
		public static decimal ParseDecimal(string src)
		{
			return Parse<decimal>(src);
		}
		/// <summary>
		/// A blank string yields def, e.g. ParseDecimal("", 0.5m) returns 0.5m.
		/// </summary>
		public static decimal ParseDecimal(string src, decimal def)
		{
			return Parse<decimal>(src, def);
		}

		/// <summary>
		/// NumberStyles.Float or Any is needed for exponent notation; with Float, "1e3" gives 1000.
		/// </summary>
		public static decimal ParseDecimal(string src, NumberStyles styles)
		{
			return ParseNumber<decimal>(src, styles);
		}
		public static decimal ParseDecimal(string src, NumberStyles styles, decimal def)
		{
			return ParseNumber<decimal>(src, styles, def);
		}

		/// <summary>
		/// Provider with decimal's default NumberStyles.Number, so the provider only changes which
		/// symbols count as decimal point and group separator.
		/// </summary>
		public static decimal ParseDecimal(string src, IFormatProvider provider)
		{
			return Parse<decimal>(src, provider);
		}
		public static decimal ParseDecimal(string src, IFormatProvider provider, decimal def)
		{
			return Parse<decimal>(src, provider, def);
		}

		/// <summary>
		/// Explicit styles and provider, packed as {styles, provider} for decimal.Parse(string,
		/// NumberStyles, IFormatProvider).
		/// </summary>
		public static decimal ParseDecimal(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<decimal>(src, styles, provider);
		}
		public static decimal ParseDecimal(string src, NumberStyles styles, IFormatProvider provider, decimal def)
		{
			return ParseNumber<decimal>(src, styles, provider, def);
		}

		/// <summary>
		/// With invariant symbols and NumberStyles.Number, "1.25" gives 1.25, and "1,5" gives 15,
		/// since ',' is the invariant group separator and group sizes are not checked.
		/// </summary>
		public static decimal ParseDecimalInvariant(string src)
		{
			return ParseNumberInvariant<decimal>(src);
		}
		public static decimal ParseDecimalInvariant(string src, decimal def)
		{
			return ParseNumberInvariant<decimal>(src, def);
		}

		/// <summary>
		/// Invariant with explicit styles; NumberStyles.Integer here rejects "1.25" because it
		/// allows no decimal point.
		/// </summary>
		public static decimal ParseDecimalInvariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<decimal>(src, styles);
		}
		public static decimal ParseDecimalInvariant(string src, NumberStyles styles, decimal def)
		{
			return ParseNumberInvariant<decimal>(src, styles, def);
		}

		/// <summary>
		/// double.Parse(string) defaults to NumberStyles.Float combined with AllowThousands, so
		/// exponents such as "1e3" (1000) are accepted along with the culture's NaN and infinity
		/// symbols.
		/// </summary>
		public static double ParseDouble(string src)
		{
			return Parse<double>(src);
		}
		/// <summary>
		/// Blank input returns def; anything else goes to double.Parse unchanged, spaces included.
		/// </summary>
		public static double ParseDouble(string src, double def)
		{
			return Parse<double>(src, def);
		}

		/// <summary>
		/// Styles narrow or widen the default; NumberStyles.Integer rejects "2.5".
		/// </summary>
		public static double ParseDouble(string src, NumberStyles styles)
		{
			return ParseNumber<double>(src, styles);
		}
		public static double ParseDouble(string src, NumberStyles styles, double def)
		{
			return ParseNumber<double>(src, styles, def);
		}

		/// <summary>
		/// Provider only, keeping double's default styles.
		/// </summary>
		public static double ParseDouble(string src, IFormatProvider provider)
		{
			return Parse<double>(src, provider);
		}
		public static double ParseDouble(string src, IFormatProvider provider, double def)
		{
			return Parse<double>(src, provider, def);
		}

		/// <summary>
		/// Styles and provider packed in the order double.Parse declares them.
		/// </summary>
		public static double ParseDouble(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<double>(src, styles, provider);
		}
		public static double ParseDouble(string src, NumberStyles styles, IFormatProvider provider, double def)
		{
			return ParseNumber<double>(src, styles, provider, def);
		}

		/// <summary>
		/// Under the invariant provider "1,5" reads as 15, not 1.5, because the default styles
		/// include AllowThousands and ',' is the invariant group separator.
		/// </summary>
		public static double ParseDoubleInvariant(string src)
		{
			return ParseNumberInvariant<double>(src);
		}
		public static double ParseDoubleInvariant(string src, double def)
		{
			return ParseNumberInvariant<double>(src, def);
		}

		/// <summary>
		/// Invariant symbols with caller styles; NumberStyles.Float without AllowThousands makes
		/// "1,5" fail instead of yielding 15.
		/// </summary>
		public static double ParseDoubleInvariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<double>(src, styles);
		}
		public static double ParseDoubleInvariant(string src, NumberStyles styles, double def)
		{
			return ParseNumberInvariant<double>(src, styles, def);
		}

		/// <summary>
		/// short.Parse(string): "-32768" is the lowest value accepted, while "40000" raises
		/// OverflowException, reported as a ЄValueParsingException.
		/// </summary>
		public static short ParseInt16(string src)
		{
			return Parse<short>(src);
		}
		public static short ParseInt16(string src, short def)
		{
			return Parse<short>(src, def);
		}

		/// <summary>
		/// With NumberStyles.HexNumber, "FFFF" gives -1, because hex input fills the 16-bit pattern
		/// directly.
		/// </summary>
		public static short ParseInt16(string src, NumberStyles styles)
		{
			return ParseNumber<short>(src, styles);
		}
		public static short ParseInt16(string src, NumberStyles styles, short def)
		{
			return ParseNumber<short>(src, styles, def);
		}

		public static short ParseInt16(string src, IFormatProvider provider)
		{
			return Parse<short>(src, provider);
		}
		public static short ParseInt16(string src, IFormatProvider provider, short def)
		{
			return Parse<short>(src, provider, def);
		}

		public static short ParseInt16(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<short>(src, styles, provider);
		}
		public static short ParseInt16(string src, NumberStyles styles, IFormatProvider provider, short def)
		{
			return ParseNumber<short>(src, styles, provider, def);
		}

		/// <summary>
		/// Invariant symbols with the default integer styles, so only digits, sign and surrounding
		/// white space are accepted.
		/// </summary>
		public static short ParseInt16Invariant(string src)
		{
			return ParseNumberInvariant<short>(src);
		}
		public static short ParseInt16Invariant(string src, short def)
		{
			return ParseNumberInvariant<short>(src, def);
		}

		public static short ParseInt16Invariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<short>(src, styles);
		}
		public static short ParseInt16Invariant(string src, NumberStyles styles, short def)
		{
			return ParseNumberInvariant<short>(src, styles, def);
		}

		/// <summary>
		/// int.Parse(string) uses NumberStyles.Integer: leading and trailing white space and a sign
		/// are allowed, so " -42 " gives -42, but "1,000" and "4.0" fail with FormatException.
		/// </summary>
		public static int ParseInt32(string src)
		{
			return Parse<int>(src);
		}
		public static int ParseInt32(string src, int def)
		{
			return Parse<int>(src, def);
		}

		/// <summary>
		/// Hex styles read "7FFFFFFF" as int.MaxValue and "FFFFFFFF" as -1.
		/// </summary>
		public static int ParseInt32(string src, NumberStyles styles)
		{
			return ParseNumber<int>(src, styles);
		}
		public static int ParseInt32(string src, NumberStyles styles, int def)
		{
			return ParseNumber<int>(src, styles, def);
		}

		/// <summary>
		/// Provider only; the culture's negative sign is what int.Parse expects in front of the
		/// digits.
		/// </summary>
		public static int ParseInt32(string src, IFormatProvider provider)
		{
			return Parse<int>(src, provider);
		}
		public static int ParseInt32(string src, IFormatProvider provider, int def)
		{
			return Parse<int>(src, provider, def);
		}

		public static int ParseInt32(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<int>(src, styles, provider);
		}
		public static int ParseInt32(string src, NumberStyles styles, IFormatProvider provider, int def)
		{
			return ParseNumber<int>(src, styles, provider, def);
		}

		/// <summary>
		/// Culture-independent integer parsing; "2147483648" overflows and is reported through the
		/// usual exception.
		/// </summary>
		public static int ParseInt32Invariant(string src)
		{
			return ParseNumberInvariant<int>(src);
		}
		public static int ParseInt32Invariant(string src, int def)
		{
			return ParseNumberInvariant<int>(src, def);
		}

		public static int ParseInt32Invariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<int>(src, styles);
		}
		public static int ParseInt32Invariant(string src, NumberStyles styles, int def)
		{
			return ParseNumberInvariant<int>(src, styles, def);
		}

		/// <summary>
		/// long.Parse(string): values up to 9223372036854775807 succeed; one more overflows.
		/// </summary>
		public static long ParseInt64(string src)
		{
			return Parse<long>(src);
		}
		public static long ParseInt64(string src, long def)
		{
			return Parse<long>(src, def);
		}

		public static long ParseInt64(string src, NumberStyles styles)
		{
			return ParseNumber<long>(src, styles);
		}
		public static long ParseInt64(string src, NumberStyles styles, long def)
		{
			return ParseNumber<long>(src, styles, def);
		}

		public static long ParseInt64(string src, IFormatProvider provider)
		{
			return Parse<long>(src, provider);
		}
		public static long ParseInt64(string src, IFormatProvider provider, long def)
		{
			return Parse<long>(src, provider, def);
		}

		public static long ParseInt64(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<long>(src, styles, provider);
		}
		public static long ParseInt64(string src, NumberStyles styles, IFormatProvider provider, long def)
		{
			return ParseNumber<long>(src, styles, provider, def);
		}

		public static long ParseInt64Invariant(string src)
		{
			return ParseNumberInvariant<long>(src);
		}
		public static long ParseInt64Invariant(string src, long def)
		{
			return ParseNumberInvariant<long>(src, def);
		}

		public static long ParseInt64Invariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<long>(src, styles);
		}
		public static long ParseInt64Invariant(string src, NumberStyles styles, long def)
		{
			return ParseNumberInvariant<long>(src, styles, def);
		}

		/// <summary>
		/// The CLSCompliant(false) attribute marks every sbyte, ushort, uint and ulong member,
		/// since those types fall outside the Common Language Specification. sbyte.Parse accepts
		/// -128 through 127, so "128" overflows.
		/// </summary>
		[CLSCompliant(false)]
		public static sbyte ParseSByte(string src)
		{
			return Parse<sbyte>(src);
		}
		[CLSCompliant(false)]
		public static sbyte ParseSByte(string src, sbyte def)
		{
			return Parse<sbyte>(src, def);
		}

		[CLSCompliant(false)]
		public static sbyte ParseSByte(string src, NumberStyles styles)
		{
			return ParseNumber<sbyte>(src, styles);
		}
		[CLSCompliant(false)]
		public static sbyte ParseSByte(string src, NumberStyles styles, sbyte def)
		{
			return ParseNumber<sbyte>(src, styles, def);
		}

		[CLSCompliant(false)]
		public static sbyte ParseSByte(string src, IFormatProvider provider)
		{
			return Parse<sbyte>(src, provider);
		}
		[CLSCompliant(false)]
		public static sbyte ParseSByte(string src, IFormatProvider provider, sbyte def)
		{
			return Parse<sbyte>(src, provider, def);
		}

		[CLSCompliant(false)]
		public static sbyte ParseSByte(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<sbyte>(src, styles, provider);
		}
		[CLSCompliant(false)]
		public static sbyte ParseSByte(string src, NumberStyles styles, IFormatProvider provider, sbyte def)
		{
			return ParseNumber<sbyte>(src, styles, provider, def);
		}

		[CLSCompliant(false)]
		public static sbyte ParseSByteInvariant(string src)
		{
			return ParseNumberInvariant<sbyte>(src);
		}
		[CLSCompliant(false)]
		public static sbyte ParseSByteInvariant(string src, sbyte def)
		{
			return ParseNumberInvariant<sbyte>(src, def);
		}

		[CLSCompliant(false)]
		public static sbyte ParseSByteInvariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<sbyte>(src, styles);
		}
		[CLSCompliant(false)]
		public static sbyte ParseSByteInvariant(string src, NumberStyles styles, sbyte def)
		{
			return ParseNumberInvariant<sbyte>(src, styles, def);
		}

		/// <summary>
		/// float.Parse(string) has the same default styles as double, at single precision: "0.1" is
		/// stored as the nearest float, not exactly one tenth.
		/// </summary>
		public static float ParseSingle(string src)
		{
			return Parse<float>(src);
		}
		public static float ParseSingle(string src, float def)
		{
			return Parse<float>(src, def);
		}

		public static float ParseSingle(string src, NumberStyles styles)
		{
			return ParseNumber<float>(src, styles);
		}
		public static float ParseSingle(string src, NumberStyles styles, float def)
		{
			return ParseNumber<float>(src, styles, def);
		}

		public static float ParseSingle(string src, IFormatProvider provider)
		{
			return Parse<float>(src, provider);
		}
		public static float ParseSingle(string src, IFormatProvider provider, float def)
		{
			return Parse<float>(src, provider, def);
		}

		public static float ParseSingle(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<float>(src, styles, provider);
		}
		public static float ParseSingle(string src, NumberStyles styles, IFormatProvider provider, float def)
		{
			return ParseNumber<float>(src, styles, provider, def);
		}

		public static float ParseSingleInvariant(string src)
		{
			return ParseNumberInvariant<float>(src);
		}
		public static float ParseSingleInvariant(string src, float def)
		{
			return ParseNumberInvariant<float>(src, def);
		}

		public static float ParseSingleInvariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<float>(src, styles);
		}
		public static float ParseSingleInvariant(string src, NumberStyles styles, float def)
		{
			return ParseNumberInvariant<float>(src, styles, def);
		}

		/// <summary>
		/// ushort.Parse: "65535" is the maximum; "65536" overflows, and so does "-1".
		/// </summary>
		[CLSCompliant(false)]
		public static ushort ParseUInt16(string src)
		{
			return Parse<ushort>(src);
		}
		[CLSCompliant(false)]
		public static ushort ParseUInt16(string src, ushort def)
		{
			return Parse<ushort>(src, def);
		}

		[CLSCompliant(false)]
		public static ushort ParseUInt16(string src, NumberStyles styles)
		{
			return ParseNumber<ushort>(src, styles);
		}
		[CLSCompliant(false)]
		public static ushort ParseUInt16(string src, NumberStyles styles, ushort def)
		{
			return ParseNumber<ushort>(src, styles, def);
		}

		[CLSCompliant(false)]
		public static ushort ParseUInt16(string src, IFormatProvider provider)
		{
			return Parse<ushort>(src, provider);
		}
		[CLSCompliant(false)]
		public static ushort ParseUInt16(string src, IFormatProvider provider, ushort def)
		{
			return Parse<ushort>(src, provider, def);
		}

		[CLSCompliant(false)]
		public static ushort ParseUInt16(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<ushort>(src, styles, provider);
		}
		[CLSCompliant(false)]
		public static ushort ParseUInt16(string src, NumberStyles styles, IFormatProvider provider, ushort def)
		{
			return ParseNumber<ushort>(src, styles, provider, def);
		}

		[CLSCompliant(false)]
		public static ushort ParseUInt16Invariant(string src)
		{
			return ParseNumberInvariant<ushort>(src);
		}
		[CLSCompliant(false)]
		public static ushort ParseUInt16Invariant(string src, ushort def)
		{
			return ParseNumberInvariant<ushort>(src, def);
		}

		[CLSCompliant(false)]
		public static ushort ParseUInt16Invariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<ushort>(src, styles);
		}
		[CLSCompliant(false)]
		public static ushort ParseUInt16Invariant(string src, NumberStyles styles, ushort def)
		{
			return ParseNumberInvariant<ushort>(src, styles, def);
		}

		/// <summary>
		/// uint.Parse reads "-1" as a negative value and throws OverflowException, while "-0"
		/// yields 0.
		/// </summary>
		[CLSCompliant(false)]
		public static uint ParseUInt32(string src)
		{
			return Parse<uint>(src);
		}
		[CLSCompliant(false)]
		public static uint ParseUInt32(string src, uint def)
		{
			return Parse<uint>(src, def);
		}

		[CLSCompliant(false)]
		public static uint ParseUInt32(string src, NumberStyles styles)
		{
			return ParseNumber<uint>(src, styles);
		}
		[CLSCompliant(false)]
		public static uint ParseUInt32(string src, NumberStyles styles, uint def)
		{
			return ParseNumber<uint>(src, styles, def);
		}

		[CLSCompliant(false)]
		public static uint ParseUInt32(string src, IFormatProvider provider)
		{
			return Parse<uint>(src, provider);
		}
		[CLSCompliant(false)]
		public static uint ParseUInt32(string src, IFormatProvider provider, uint def)
		{
			return Parse<uint>(src, provider, def);
		}

		[CLSCompliant(false)]
		public static uint ParseUInt32(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<uint>(src, styles, provider);
		}
		[CLSCompliant(false)]
		public static uint ParseUInt32(string src, NumberStyles styles, IFormatProvider provider, uint def)
		{
			return ParseNumber<uint>(src, styles, provider, def);
		}

		[CLSCompliant(false)]
		public static uint ParseUInt32Invariant(string src)
		{
			return ParseNumberInvariant<uint>(src);
		}
		[CLSCompliant(false)]
		public static uint ParseUInt32Invariant(string src, uint def)
		{
			return ParseNumberInvariant<uint>(src, def);
		}

		[CLSCompliant(false)]
		public static uint ParseUInt32Invariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<uint>(src, styles);
		}
		[CLSCompliant(false)]
		public static uint ParseUInt32Invariant(string src, NumberStyles styles, uint def)
		{
			return ParseNumberInvariant<uint>(src, styles, def);
		}

		/// <summary>
		/// ulong.Parse accepts up to 18446744073709551615; larger values overflow.
		/// </summary>
		[CLSCompliant(false)]
		public static ulong ParseUInt64(string src)
		{
			return Parse<ulong>(src);
		}
		[CLSCompliant(false)]
		public static ulong ParseUInt64(string src, ulong def)
		{
			return Parse<ulong>(src, def);
		}

		[CLSCompliant(false)]
		public static ulong ParseUInt64(string src, NumberStyles styles)
		{
			return ParseNumber<ulong>(src, styles);
		}
		[CLSCompliant(false)]
		public static ulong ParseUInt64(string src, NumberStyles styles, ulong def)
		{
			return ParseNumber<ulong>(src, styles, def);
		}

		[CLSCompliant(false)]
		public static ulong ParseUInt64(string src, IFormatProvider provider)
		{
			return Parse<ulong>(src, provider);
		}
		[CLSCompliant(false)]
		public static ulong ParseUInt64(string src, IFormatProvider provider, ulong def)
		{
			return Parse<ulong>(src, provider, def);
		}

		[CLSCompliant(false)]
		public static ulong ParseUInt64(string src, NumberStyles styles, IFormatProvider provider)
		{
			return ParseNumber<ulong>(src, styles, provider);
		}
		[CLSCompliant(false)]
		public static ulong ParseUInt64(string src, NumberStyles styles, IFormatProvider provider, ulong def)
		{
			return ParseNumber<ulong>(src, styles, provider, def);
		}

		[CLSCompliant(false)]
		public static ulong ParseUInt64Invariant(string src)
		{
			return ParseNumberInvariant<ulong>(src);
		}
		[CLSCompliant(false)]
		public static ulong ParseUInt64Invariant(string src, ulong def)
		{
			return ParseNumberInvariant<ulong>(src, def);
		}

		[CLSCompliant(false)]
		public static ulong ParseUInt64Invariant(string src, NumberStyles styles)
		{
			return ParseNumberInvariant<ulong>(src, styles);
		}
		[CLSCompliant(false)]
		public static ulong ParseUInt64Invariant(string src, NumberStyles styles, ulong def)
		{
			return ParseNumberInvariant<ulong>(src, styles, def);
		}

		/// <summary>
		/// Non-throwing form: on failure it returns false, sets dst to false and puts either
		/// bool.Parse's FormatException message or the empty-source text into err; on success err
		/// is null.
		/// </summary>
		public static bool TryParseBoolean(string src, out bool dst, out string err)
		{
			return TryParse<bool>(src, out dst, out err);
		}
		/// <summary>
		/// TryParseBoolean(" ", true, out b, out e) returns true with b true and e null, exactly as
		/// a successful parse would.
		/// </summary>
		public static bool TryParseBoolean(string src, bool def, out bool dst, out string err)
		{
			return TryParse<bool>(src, def, out dst, out err);
		}

		/// <summary>
		/// TryParseByte("300", out b, out e) returns false, with b 0 and e holding the
		/// OverflowException message.
		/// </summary>
		public static bool TryParseByte(string src, out byte dst, out string err)
		{
			return TryParse<byte>(src, out dst, out err);
		}
		/// <summary>
		/// When def is given but the text is malformed, dst receives 0, not def: the default is
		/// written only on the blank path.
		/// </summary>
		public static bool TryParseByte(string src, byte def, out byte dst, out string err)
		{
			return TryParse<byte>(src, def, out dst, out err);
		}

		/// <summary>
		/// Styles with the current culture's number format; HexNumber with "1G" fails with a
		/// FormatException message in err.
		/// </summary>
		public static bool TryParseByte(string src, NumberStyles styles, out byte dst, out string err)
		{
			return TryParseNumber<byte>(src, styles, out dst, out err);
		}
		public static bool TryParseByte(string src, NumberStyles styles, byte def, out byte dst, out string err)
		{
			return TryParseNumber<byte>(src, styles, def, out dst, out err);
		}

		public static bool TryParseByte(string src, IFormatProvider provider, out byte dst, out string err)
		{
			return TryParse<byte>(src, provider, out dst, out err);
		}
		public static bool TryParseByte(string src, IFormatProvider provider, byte def, out byte dst, out string err)
		{
			return TryParse<byte>(src, provider, def, out dst, out err);
		}

		public static bool TryParseByte(string src, NumberStyles styles, IFormatProvider provider, out byte dst, out string err)
		{
			return TryParseNumber<byte>(src, styles, provider, out dst, out err);
		}
		public static bool TryParseByte(string src, NumberStyles styles, IFormatProvider provider, byte def, out byte dst, out string err)
		{
			return TryParseNumber<byte>(src, styles, provider, def, out dst, out err);
		}

		/// <summary>
		/// Invariant symbols; no exception escapes for format or overflow errors, only for other
		/// failures of the underlying call.
		/// </summary>
		public static bool TryParseByteInvariant(string src, out byte dst, out string err)
		{
			return TryParseNumberInvariant<byte>(src, out dst, out err);
		}
		public static bool TryParseByteInvariant(string src, byte def, out byte dst, out string err)
		{
			return TryParseNumberInvariant<byte>(src, def, out dst, out err);
		}

		public static bool TryParseByteInvariant(string src, NumberStyles styles, out byte dst, out string err)
		{
			return TryParseNumberInvariant<byte>(src, styles, out dst, out err);
		}
		public static bool TryParseByteInvariant(string src, NumberStyles styles, byte def, out byte dst, out string err)
		{
			return TryParseNumberInvariant<byte>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// TryParseChar("ab", ...) fails with char.Parse's FormatException message, and dst is then
		/// '\0'.
		/// </summary>
		public static bool TryParseChar(string src, out char dst, out string err)
		{
			return TryParse<char>(src, out dst, out err);
		}
		public static bool TryParseChar(string src, char def, out char dst, out string err)
		{
			return TryParse<char>(src, def, out dst, out err);
		}

		/// <summary>
		/// Generic non-throwing entry; passes null for def, so blank input returns false with the
		/// empty-source message.
		/// </summary>
		public static bool TryParse<T>(string src, [Optional] object[] aobAdditionalParams, out T dst, out string err) where T : struct
		{
			return TryParseEx<T>(src, aobAdditionalParams, null, out dst, out err);
		}
		/// <summary>
		/// The default returns true for blank input; malformed input returns false with dst left at
		/// default(T).
		/// </summary>
		public static bool TryParse<T>(string src, [Optional] object[] aobAdditionalParams, T def, out T dst, out string err) where T : struct
		{
			return TryParseEx<T>(src, aobAdditionalParams, def, out dst, out err);
		}

		/// <summary>
		/// As in the throwing overloads, the (object[]) cast keeps the null from binding to the
		/// IFormatProvider overload.
		/// </summary>
		public static bool TryParse<T>(string src, out T dst, out string err) where T : struct
		{
			return TryParse<T>(src, (object[]) null, out dst, out err);
		}
		public static bool TryParse<T>(string src, T def, out T dst, out string err) where T : struct
		{
			return TryParse<T>(src, (object[]) null, def, out dst, out err);
		}

		/// <summary>
		/// One-element array for T.Parse(string, IFormatProvider).
		/// </summary>
		public static bool TryParse<T>(string src, IFormatProvider provider, out T dst, out string err) where T : struct
		{
			return TryParse<T>(src, new object[] {provider}, out dst, out err);
		}
		public static bool TryParse<T>(string src, IFormatProvider provider, T def, out T dst, out string err) where T : struct
		{
			return TryParse<T>(src, new object[] {provider}, def, out dst, out err);
		}

		/// <summary>
		/// Invariant culture for any T; for DateTime this gives the invariant date patterns.
		/// </summary>
		public static bool TryParseInvariant<T>(string src, out T dst, out string err) where T : struct
		{
			return TryParse<T>(src, new object[] {CultureInfo.InvariantCulture}, out dst, out err);
		}
		public static bool TryParseInvariant<T>(string src, T def, out T dst, out string err) where T : struct
		{
			return TryParse<T>(src, new object[] {CultureInfo.InvariantCulture}, def, out dst, out err);
		}

		/// <summary>
		/// The current culture's number format is read per call, so the outcome follows the calling
		/// thread's culture.
		/// </summary>
		public static bool TryParseNumber<T>(string src, NumberStyles styles, out T dst, out string err) where T : struct
		{
			return TryParseNumber<T>(src, styles, NumberFormatInfo.CurrentInfo, out dst, out err);
		}
		public static bool TryParseNumber<T>(string src, NumberStyles styles, T def, out T dst, out string err) where T : struct
		{
			return TryParseNumber<T>(src, styles, NumberFormatInfo.CurrentInfo, def, out dst, out err);
		}

		/// <summary>
		/// The {styles, provider} order mirrors T.Parse(string, NumberStyles, IFormatProvider).
		/// </summary>
		public static bool TryParseNumber<T>(string src, NumberStyles styles, IFormatProvider provider, out T dst, out string err) where T : struct
		{
			return TryParse<T>(src, new object[] {styles, provider}, out dst, out err);
		}
		public static bool TryParseNumber<T>(string src, NumberStyles styles, IFormatProvider provider, T def, out T dst, out string err) where T : struct
		{
			return TryParse<T>(src, new object[] {styles, provider}, def, out dst, out err);
		}

		/// <summary>
		/// NumberFormatInfo.InvariantInfo as the sole extra argument keeps T's default styles.
		/// </summary>
		public static bool TryParseNumberInvariant<T>(string src, out T dst, out string err) where T : struct
		{
			return TryParse<T>(src, NumberFormatInfo.InvariantInfo, out dst, out err);
		}
		public static bool TryParseNumberInvariant<T>(string src, T def, out T dst, out string err) where T : struct
		{
			return TryParse<T>(src, NumberFormatInfo.InvariantInfo, def, out dst, out err);
		}

		/// <summary>
		/// Invariant number format combined with caller styles.
		/// </summary>
		public static bool TryParseNumberInvariant<T>(string src, NumberStyles styles, out T dst, out string err) where T : struct
		{
			return TryParseNumber<T>(src, styles, NumberFormatInfo.InvariantInfo, out dst, out err);
		}
		public static bool TryParseNumberInvariant<T>(string src, NumberStyles styles, T def, out T dst, out string err) where T : struct
		{
			return TryParseNumber<T>(src, styles, NumberFormatInfo.InvariantInfo, def, out dst, out err);
		}

		/// <summary>
		/// Builds the argument list for T.Parse: the caller's untrimmed src first, then the
		/// additional arguments; null additional arguments give {src} alone. Because the array is
		/// built before any trimming, the target parser always sees the exact text passed in.
		/// </summary>
		private static bool TryParseEx<T>(string src, [Optional] object[] aobAdditionalParams, T? def, out T dst, out string err) where T : struct
		{
			return TryParseEx<T>(src, "Parse", ЄArray.Concatenate(new object[] {src}, aobAdditionalParams ?? new object[0]), def, out dst, out err);
		}

		/// <summary>
		/// Shared worker behind every method in the class: it checks its inputs, settles the blank
		/// case, invokes strParseMethodName on T with aobParams, and maps format and overflow
		/// failures to false plus a message. src here serves only the blank check; the parser
		/// receives whatever aobParams holds.
		/// </summary>
		private static bool TryParseEx<T>(string src, string strParseMethodName, object[] aobParams, T? def, out T dst, out string err) where T : struct
		{
			Type t = typeof(T);
			// Written to dst on every failure, whatever def is: 0 for numbers, false, '\0' or
			// DateTime.MinValue.
			T dstDefault = new T();

			// The checks run before Trim, which would throw NullReferenceException on a null src.
			ЄArgCheck.VerifyNotNull(src);
			ЄArgCheck.VerifyGenericTypeIsStdValueType(t);
			// The trimmed copy only decides the blank case; aobParams still holds the original, so
			// "  " counts as empty while " 5 " reaches the parser with its spaces.
			src = src.Trim();

			if (src == "") {
				// Blank source with a default counts as success: the default is returned with err
				// null, so callers cannot tell it from parsed text.
				if (def.HasValue) {
					dst = def.Value;
					err = null;
					return true;
				}

				// Without a default, blank text fails with the resource message and nothing is
				// thrown here; ParseEx raises the exception afterwards.
				dst = dstDefault;
				err = Properties.RValueParser.msg_EmptySource;
				return false;
			}

			try {
				// The target static method is invoked by name on T with the packed arguments, and
				// its result is cast back to T.
				dst = (T) ЄType.CallStaticMethod(t, strParseMethodName, aobParams);
			}
			catch (TargetInvocationException e) {
				// The TargetInvocationException wraps what the invoked method threw, and its inner
				// exception decides the outcome.
				Exception eInner = e.InnerException;
				// Only format and overflow errors count as ordinary parse failures; their Message
				// becomes err, e.g. the overflow text for "300" as a byte.
				if (eInner is FormatException || eInner is OverflowException) {
					dst = dstDefault;
					err = eInner.Message;
					return false;
				}

				// With no inner exception there is nothing to unwrap, so the wrapper itself is
				// rethrown.
				if (eInner == null) {
					throw;
				}

				// Any other inner exception is thrown as itself, e.g. ArgumentException from
				// DateTime.Parse for conflicting DateTimeStyles, or ArgumentNullException from
				// ParseExact for a null strFormat.
				throw eInner;
			}
			catch (Exception e) when (e is FormatException || e is OverflowException) { // Mono may throw them unwrapped
				dst = dstDefault;
				err = e.Message;
				return false;
			}

			// Reached only after the parser returned, so err is null exactly when dst holds a
			// parsed or defaulted value.
			err = null;
			return true;
		}

		/// <summary>
		/// Current-culture date parsing without throwing; on failure dst is DateTime.MinValue and
		/// err holds the reason.
		/// </summary>
		public static bool TryParseDateTime(string src, out DateTime dst, out string err)
		{
			return TryParse<DateTime>(src, out dst, out err);
		}
		public static bool TryParseDateTime(string src, DateTime def, out DateTime dst, out string err)
		{
			return TryParse<DateTime>(src, def, out dst, out err);
		}

		public static bool TryParseDateTime(string src, IFormatProvider provider, out DateTime dst, out string err)
		{
			return TryParse<DateTime>(src, provider, out dst, out err);
		}
		public static bool TryParseDateTime(string src, IFormatProvider provider, DateTime def, out DateTime dst, out string err)
		{
			return TryParse<DateTime>(src, provider, def, out dst, out err);
		}

		/// <summary>
		/// The {provider, styles} order matches DateTime.Parse(string, IFormatProvider,
		/// DateTimeStyles).
		/// </summary>
		public static bool TryParseDateTime(string src, IFormatProvider provider, DateTimeStyles styles, out DateTime dst, out string err)
		{
			return TryParse<DateTime>(src, new object[] {provider, styles}, out dst, out err);
		}
		public static bool TryParseDateTime(string src, IFormatProvider provider, DateTimeStyles styles, DateTime def, out DateTime dst, out string err)
		{
			return TryParse<DateTime>(src, new object[] {provider, styles}, def, out dst, out err);
		}

		/// <summary>
		/// Invariant date patterns without throwing on unreadable text.
		/// </summary>
		public static bool TryParseDateTimeInvariant(string src, out DateTime dst, out string err)
		{
			return TryParse<DateTime>(src, DateTimeFormatInfo.InvariantInfo, out dst, out err);
		}
		public static bool TryParseDateTimeInvariant(string src, DateTime def, out DateTime dst, out string err)
		{
			return TryParse<DateTime>(src, DateTimeFormatInfo.InvariantInfo, def, out dst, out err);
		}

		/// <summary>
		/// strFormat must match the whole untrimmed text; a mismatch returns false with
		/// DateTime.ParseExact's FormatException message.
		/// </summary>
		public static bool TryParseDateTimeExact(string src, string strFormat, out DateTime dst, out string err)
		{
			return TryParseDateTimeExactEx(src, strFormat, null, out dst, out err);
		}
		public static bool TryParseDateTimeExact(string src, string strFormat, DateTime def, out DateTime dst, out string err)
		{
			return TryParseDateTimeExactEx(src, strFormat, null, def, out dst, out err);
		}

		public static bool TryParseDateTimeExact(string src, string strFormat, IFormatProvider provider, out DateTime dst, out string err)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {provider}, out dst, out err);
		}
		public static bool TryParseDateTimeExact(string src, string strFormat, IFormatProvider provider, DateTime def, out DateTime dst, out string err)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {provider}, def, out dst, out err);
		}

		public static bool TryParseDateTimeExact(string src, string strFormat, IFormatProvider provider, DateTimeStyles styles, out DateTime dst, out string err)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {provider, styles}, out dst, out err);
		}
		public static bool TryParseDateTimeExact(string src, string strFormat, IFormatProvider provider, DateTimeStyles styles, DateTime def, out DateTime dst, out string err)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {provider, styles}, def, out dst, out err);
		}

		public static bool TryParseDateTimeExactInvariant(string src, string strFormat, out DateTime dst, out string err)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {DateTimeFormatInfo.InvariantInfo}, out dst, out err);
		}
		public static bool TryParseDateTimeExactInvariant(string src, string strFormat, DateTime def, out DateTime dst, out string err)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {DateTimeFormatInfo.InvariantInfo}, def, out dst, out err);
		}

		/// <summary>
		/// The null def picks the nullable overload, since null cannot become a DateTime.
		/// </summary>
		private static bool TryParseDateTimeExactEx(string src, string strFormat, object[] aobAdditionalParams, out DateTime dst, out string err)
		{
			return TryParseDateTimeExactEx(src, strFormat, aobAdditionalParams, null, out dst, out err);
		}
		/// <summary>
		/// The cast is required to reach the nullable overload instead of this one.
		/// </summary>
		private static bool TryParseDateTimeExactEx(string src, string strFormat, object[] aobAdditionalParams, DateTime def, out DateTime dst, out string err)
		{
			return TryParseDateTimeExactEx(src, strFormat, aobAdditionalParams, (DateTime?) def, out dst, out err);
		}
		/// <summary>
		/// Lays out ParseExact's arguments as src, strFormat, then provider and optional styles:
		/// {provider, styles} gives four entries, a null list gives three.
		/// </summary>
		private static bool TryParseDateTimeExactEx(string src, string strFormat, object[] aobAdditionalParams, DateTime? def, out DateTime dst, out string err)
		{
			// DateTime.ParseExact has no overload without a provider, so a null list becomes one
			// null provider, which ParseExact treats as the current culture.
			aobAdditionalParams = aobAdditionalParams ?? new object[] {null};
			// Two leading slots for src and strFormat plus one per additional argument.
			object[] aobParams = new object[aobAdditionalParams.Length + 2];
			aobParams[0] = src;
			aobParams[1] = strFormat;
			// The additional arguments fill the slots after src and strFormat.
			aobAdditionalParams.CopyTo(aobParams, ЄArray.RelativeIndex(aobAdditionalParams, 2));

			// src is passed again on its own so the worker can run its blank check; only aobParams
			// reaches ParseExact.
			return TryParseEx<DateTime>(src, "ParseExact", aobParams, def, out dst, out err);
		}

		/// <summary>
		/// Blank input without a default returns false with dst 0m.
		/// </summary>
		public static bool TryParseDecimal(string src, out decimal dst, out string err)
		{
			return TryParse<decimal>(src, out dst, out err);
		}
		public static bool TryParseDecimal(string src, decimal def, out decimal dst, out string err)
		{
			return TryParse<decimal>(src, def, out dst, out err);
		}

		/// <summary>
		/// Styles under the current culture; NumberStyles.Float lets exponent notation through for
		/// decimal.
		/// </summary>
		public static bool TryParseDecimal(string src, NumberStyles styles, out decimal dst, out string err)
		{
			return TryParseNumber<decimal>(src, styles, out dst, out err);
		}
		public static bool TryParseDecimal(string src, NumberStyles styles, decimal def, out decimal dst, out string err)
		{
			return TryParseNumber<decimal>(src, styles, def, out dst, out err);
		}

		public static bool TryParseDecimal(string src, IFormatProvider provider, out decimal dst, out string err)
		{
			return TryParse<decimal>(src, provider, out dst, out err);
		}
		public static bool TryParseDecimal(string src, IFormatProvider provider, decimal def, out decimal dst, out string err)
		{
			return TryParse<decimal>(src, provider, def, out dst, out err);
		}

		public static bool TryParseDecimal(string src, NumberStyles styles, IFormatProvider provider, out decimal dst, out string err)
		{
			return TryParseNumber<decimal>(src, styles, provider, out dst, out err);
		}
		public static bool TryParseDecimal(string src, NumberStyles styles, IFormatProvider provider, decimal def, out decimal dst, out string err)
		{
			return TryParseNumber<decimal>(src, styles, provider, def, out dst, out err);
		}

		/// <summary>
		/// TryParseDecimalInvariant("1.25", out d, out e) gives 1.25 under any thread culture.
		/// </summary>
		public static bool TryParseDecimalInvariant(string src, out decimal dst, out string err)
		{
			return TryParseNumberInvariant<decimal>(src, out dst, out err);
		}
		public static bool TryParseDecimalInvariant(string src, decimal def, out decimal dst, out string err)
		{
			return TryParseNumberInvariant<decimal>(src, def, out dst, out err);
		}

		public static bool TryParseDecimalInvariant(string src, NumberStyles styles, out decimal dst, out string err)
		{
			return TryParseNumberInvariant<decimal>(src, styles, out dst, out err);
		}
		public static bool TryParseDecimalInvariant(string src, NumberStyles styles, decimal def, out decimal dst, out string err)
		{
			return TryParseNumberInvariant<decimal>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// Default double styles under the current culture; failures leave dst at 0.0.
		/// </summary>
		public static bool TryParseDouble(string src, out double dst, out string err)
		{
			return TryParse<double>(src, out dst, out err);
		}
		public static bool TryParseDouble(string src, double def, out double dst, out string err)
		{
			return TryParse<double>(src, def, out dst, out err);
		}

		public static bool TryParseDouble(string src, NumberStyles styles, out double dst, out string err)
		{
			return TryParseNumber<double>(src, styles, out dst, out err);
		}
		public static bool TryParseDouble(string src, NumberStyles styles, double def, out double dst, out string err)
		{
			return TryParseNumber<double>(src, styles, def, out dst, out err);
		}

		public static bool TryParseDouble(string src, IFormatProvider provider, out double dst, out string err)
		{
			return TryParse<double>(src, provider, out dst, out err);
		}
		public static bool TryParseDouble(string src, IFormatProvider provider, double def, out double dst, out string err)
		{
			return TryParse<double>(src, provider, def, out dst, out err);
		}

		public static bool TryParseDouble(string src, NumberStyles styles, IFormatProvider provider, out double dst, out string err)
		{
			return TryParseNumber<double>(src, styles, provider, out dst, out err);
		}
		public static bool TryParseDouble(string src, NumberStyles styles, IFormatProvider provider, double def, out double dst, out string err)
		{
			return TryParseNumber<double>(src, styles, provider, def, out dst, out err);
		}

		/// <summary>
		/// Invariant double parsing, where "1,5" succeeds as 15 because of the default
		/// AllowThousands style.
		/// </summary>
		public static bool TryParseDoubleInvariant(string src, out double dst, out string err)
		{
			return TryParseNumberInvariant<double>(src, out dst, out err);
		}
		public static bool TryParseDoubleInvariant(string src, double def, out double dst, out string err)
		{
			return TryParseNumberInvariant<double>(src, def, out dst, out err);
		}

		public static bool TryParseDoubleInvariant(string src, NumberStyles styles, out double dst, out string err)
		{
			return TryParseNumberInvariant<double>(src, styles, out dst, out err);
		}
		public static bool TryParseDoubleInvariant(string src, NumberStyles styles, double def, out double dst, out string err)
		{
			return TryParseNumberInvariant<double>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// TryParseInt16("-32769", ...) returns false with the overflow message.
		/// </summary>
		public static bool TryParseInt16(string src, out short dst, out string err)
		{
			return TryParse<short>(src, out dst, out err);
		}
		public static bool TryParseInt16(string src, short def, out short dst, out string err)
		{
			return TryParse<short>(src, def, out dst, out err);
		}

		public static bool TryParseInt16(string src, NumberStyles styles, out short dst, out string err)
		{
			return TryParseNumber<short>(src, styles, out dst, out err);
		}
		public static bool TryParseInt16(string src, NumberStyles styles, short def, out short dst, out string err)
		{
			return TryParseNumber<short>(src, styles, def, out dst, out err);
		}

		public static bool TryParseInt16(string src, IFormatProvider provider, out short dst, out string err)
		{
			return TryParse<short>(src, provider, out dst, out err);
		}
		public static bool TryParseInt16(string src, IFormatProvider provider, short def, out short dst, out string err)
		{
			return TryParse<short>(src, provider, def, out dst, out err);
		}

		public static bool TryParseInt16(string src, NumberStyles styles, IFormatProvider provider, out short dst, out string err)
		{
			return TryParseNumber<short>(src, styles, provider, out dst, out err);
		}
		public static bool TryParseInt16(string src, NumberStyles styles, IFormatProvider provider, short def, out short dst, out string err)
		{
			return TryParseNumber<short>(src, styles, provider, def, out dst, out err);
		}

		public static bool TryParseInt16Invariant(string src, out short dst, out string err)
		{
			return TryParseNumberInvariant<short>(src, out dst, out err);
		}
		public static bool TryParseInt16Invariant(string src, short def, out short dst, out string err)
		{
			return TryParseNumberInvariant<short>(src, def, out dst, out err);
		}

		public static bool TryParseInt16Invariant(string src, NumberStyles styles, out short dst, out string err)
		{
			return TryParseNumberInvariant<short>(src, styles, out dst, out err);
		}
		public static bool TryParseInt16Invariant(string src, NumberStyles styles, short def, out short dst, out string err)
		{
			return TryParseNumberInvariant<short>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// TryParseInt32(" 42 ", out n, out e) returns true with 42, since int.Parse's default
		/// styles allow the surrounding spaces that are passed through.
		/// </summary>
		public static bool TryParseInt32(string src, out int dst, out string err)
		{
			return TryParse<int>(src, out dst, out err);
		}
		public static bool TryParseInt32(string src, int def, out int dst, out string err)
		{
			return TryParse<int>(src, def, out dst, out err);
		}

		/// <summary>
		/// With NumberStyles.HexNumber, "zz" returns false with a FormatException message, and "ff"
		/// gives 255.
		/// </summary>
		public static bool TryParseInt32(string src, NumberStyles styles, out int dst, out string err)
		{
			return TryParseNumber<int>(src, styles, out dst, out err);
		}
		public static bool TryParseInt32(string src, NumberStyles styles, int def, out int dst, out string err)
		{
			return TryParseNumber<int>(src, styles, def, out dst, out err);
		}

		public static bool TryParseInt32(string src, IFormatProvider provider, out int dst, out string err)
		{
			return TryParse<int>(src, provider, out dst, out err);
		}
		public static bool TryParseInt32(string src, IFormatProvider provider, int def, out int dst, out string err)
		{
			return TryParse<int>(src, provider, def, out dst, out err);
		}

		public static bool TryParseInt32(string src, NumberStyles styles, IFormatProvider provider, out int dst, out string err)
		{
			return TryParseNumber<int>(src, styles, provider, out dst, out err);
		}
		public static bool TryParseInt32(string src, NumberStyles styles, IFormatProvider provider, int def, out int dst, out string err)
		{
			return TryParseNumber<int>(src, styles, provider, def, out dst, out err);
		}

		/// <summary>
		/// Invariant integer parsing; "1,000" fails because the default Integer styles carry no
		/// thousands flag.
		/// </summary>
		public static bool TryParseInt32Invariant(string src, out int dst, out string err)
		{
			return TryParseNumberInvariant<int>(src, out dst, out err);
		}
		public static bool TryParseInt32Invariant(string src, int def, out int dst, out string err)
		{
			return TryParseNumberInvariant<int>(src, def, out dst, out err);
		}

		public static bool TryParseInt32Invariant(string src, NumberStyles styles, out int dst, out string err)
		{
			return TryParseNumberInvariant<int>(src, styles, out dst, out err);
		}
		public static bool TryParseInt32Invariant(string src, NumberStyles styles, int def, out int dst, out string err)
		{
			return TryParseNumberInvariant<int>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// Overflow past long.MaxValue is reported through err, not thrown.
		/// </summary>
		public static bool TryParseInt64(string src, out long dst, out string err)
		{
			return TryParse<long>(src, out dst, out err);
		}
		public static bool TryParseInt64(string src, long def, out long dst, out string err)
		{
			return TryParse<long>(src, def, out dst, out err);
		}

		public static bool TryParseInt64(string src, NumberStyles styles, out long dst, out string err)
		{
			return TryParseNumber<long>(src, styles, out dst, out err);
		}
		public static bool TryParseInt64(string src, NumberStyles styles, long def, out long dst, out string err)
		{
			return TryParseNumber<long>(src, styles, def, out dst, out err);
		}

		public static bool TryParseInt64(string src, IFormatProvider provider, out long dst, out string err)
		{
			return TryParse<long>(src, provider, out dst, out err);
		}
		public static bool TryParseInt64(string src, IFormatProvider provider, long def, out long dst, out string err)
		{
			return TryParse<long>(src, provider, def, out dst, out err);
		}

		public static bool TryParseInt64(string src, NumberStyles styles, IFormatProvider provider, out long dst, out string err)
		{
			return TryParseNumber<long>(src, styles, provider, out dst, out err);
		}
		public static bool TryParseInt64(string src, NumberStyles styles, IFormatProvider provider, long def, out long dst, out string err)
		{
			return TryParseNumber<long>(src, styles, provider, def, out dst, out err);
		}

		public static bool TryParseInt64Invariant(string src, out long dst, out string err)
		{
			return TryParseNumberInvariant<long>(src, out dst, out err);
		}
		public static bool TryParseInt64Invariant(string src, long def, out long dst, out string err)
		{
			return TryParseNumberInvariant<long>(src, def, out dst, out err);
		}

		public static bool TryParseInt64Invariant(string src, NumberStyles styles, out long dst, out string err)
		{
			return TryParseNumberInvariant<long>(src, styles, out dst, out err);
		}
		public static bool TryParseInt64Invariant(string src, NumberStyles styles, long def, out long dst, out string err)
		{
			return TryParseNumberInvariant<long>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// sbyte parsing without exceptions for bad text; "-129" returns false with the overflow
		/// message.
		/// </summary>
		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, out sbyte dst, out string err)
		{
			return TryParse<sbyte>(src, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, sbyte def, out sbyte dst, out string err)
		{
			return TryParse<sbyte>(src, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, NumberStyles styles, out sbyte dst, out string err)
		{
			return TryParseNumber<sbyte>(src, styles, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, NumberStyles styles, sbyte def, out sbyte dst, out string err)
		{
			return TryParseNumber<sbyte>(src, styles, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, IFormatProvider provider, out sbyte dst, out string err)
		{
			return TryParse<sbyte>(src, provider, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, IFormatProvider provider, sbyte def, out sbyte dst, out string err)
		{
			return TryParse<sbyte>(src, provider, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, NumberStyles styles, IFormatProvider provider, out sbyte dst, out string err)
		{
			return TryParseNumber<sbyte>(src, styles, provider, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, NumberStyles styles, IFormatProvider provider, sbyte def, out sbyte dst, out string err)
		{
			return TryParseNumber<sbyte>(src, styles, provider, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseSByteInvariant(string src, out sbyte dst, out string err)
		{
			return TryParseNumberInvariant<sbyte>(src, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByteInvariant(string src, sbyte def, out sbyte dst, out string err)
		{
			return TryParseNumberInvariant<sbyte>(src, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseSByteInvariant(string src, NumberStyles styles, out sbyte dst, out string err)
		{
			return TryParseNumberInvariant<sbyte>(src, styles, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByteInvariant(string src, NumberStyles styles, sbyte def, out sbyte dst, out string err)
		{
			return TryParseNumberInvariant<sbyte>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// Float parsing without throwing; the default styles match double's.
		/// </summary>
		public static bool TryParseSingle(string src, out float dst, out string err)
		{
			return TryParse<float>(src, out dst, out err);
		}
		public static bool TryParseSingle(string src, float def, out float dst, out string err)
		{
			return TryParse<float>(src, def, out dst, out err);
		}

		public static bool TryParseSingle(string src, NumberStyles styles, out float dst, out string err)
		{
			return TryParseNumber<float>(src, styles, out dst, out err);
		}
		public static bool TryParseSingle(string src, NumberStyles styles, float def, out float dst, out string err)
		{
			return TryParseNumber<float>(src, styles, def, out dst, out err);
		}

		public static bool TryParseSingle(string src, IFormatProvider provider, out float dst, out string err)
		{
			return TryParse<float>(src, provider, out dst, out err);
		}
		public static bool TryParseSingle(string src, IFormatProvider provider, float def, out float dst, out string err)
		{
			return TryParse<float>(src, provider, def, out dst, out err);
		}

		public static bool TryParseSingle(string src, NumberStyles styles, IFormatProvider provider, out float dst, out string err)
		{
			return TryParseNumber<float>(src, styles, provider, out dst, out err);
		}
		public static bool TryParseSingle(string src, NumberStyles styles, IFormatProvider provider, float def, out float dst, out string err)
		{
			return TryParseNumber<float>(src, styles, provider, def, out dst, out err);
		}

		public static bool TryParseSingleInvariant(string src, out float dst, out string err)
		{
			return TryParseNumberInvariant<float>(src, out dst, out err);
		}
		public static bool TryParseSingleInvariant(string src, float def, out float dst, out string err)
		{
			return TryParseNumberInvariant<float>(src, def, out dst, out err);
		}

		public static bool TryParseSingleInvariant(string src, NumberStyles styles, out float dst, out string err)
		{
			return TryParseNumberInvariant<float>(src, styles, out dst, out err);
		}
		public static bool TryParseSingleInvariant(string src, NumberStyles styles, float def, out float dst, out string err)
		{
			return TryParseNumberInvariant<float>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// ushort parsing without throwing; "-1" returns false because a negative value overflows.
		/// </summary>
		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, out ushort dst, out string err)
		{
			return TryParse<ushort>(src, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, ushort def, out ushort dst, out string err)
		{
			return TryParse<ushort>(src, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, NumberStyles styles, out ushort dst, out string err)
		{
			return TryParseNumber<ushort>(src, styles, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, NumberStyles styles, ushort def, out ushort dst, out string err)
		{
			return TryParseNumber<ushort>(src, styles, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, IFormatProvider provider, out ushort dst, out string err)
		{
			return TryParse<ushort>(src, provider, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, IFormatProvider provider, ushort def, out ushort dst, out string err)
		{
			return TryParse<ushort>(src, provider, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, NumberStyles styles, IFormatProvider provider, out ushort dst, out string err)
		{
			return TryParseNumber<ushort>(src, styles, provider, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, NumberStyles styles, IFormatProvider provider, ushort def, out ushort dst, out string err)
		{
			return TryParseNumber<ushort>(src, styles, provider, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt16Invariant(string src, out ushort dst, out string err)
		{
			return TryParseNumberInvariant<ushort>(src, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16Invariant(string src, ushort def, out ushort dst, out string err)
		{
			return TryParseNumberInvariant<ushort>(src, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt16Invariant(string src, NumberStyles styles, out ushort dst, out string err)
		{
			return TryParseNumberInvariant<ushort>(src, styles, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16Invariant(string src, NumberStyles styles, ushort def, out ushort dst, out string err)
		{
			return TryParseNumberInvariant<ushort>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// uint parsing without throwing; "4294967296" overflows.
		/// </summary>
		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, out uint dst, out string err)
		{
			return TryParse<uint>(src, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, uint def, out uint dst, out string err)
		{
			return TryParse<uint>(src, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, NumberStyles styles, out uint dst, out string err)
		{
			return TryParseNumber<uint>(src, styles, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, NumberStyles styles, uint def, out uint dst, out string err)
		{
			return TryParseNumber<uint>(src, styles, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, IFormatProvider provider, out uint dst, out string err)
		{
			return TryParse<uint>(src, provider, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, IFormatProvider provider, uint def, out uint dst, out string err)
		{
			return TryParse<uint>(src, provider, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, NumberStyles styles, IFormatProvider provider, out uint dst, out string err)
		{
			return TryParseNumber<uint>(src, styles, provider, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, NumberStyles styles, IFormatProvider provider, uint def, out uint dst, out string err)
		{
			return TryParseNumber<uint>(src, styles, provider, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt32Invariant(string src, out uint dst, out string err)
		{
			return TryParseNumberInvariant<uint>(src, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32Invariant(string src, uint def, out uint dst, out string err)
		{
			return TryParseNumberInvariant<uint>(src, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt32Invariant(string src, NumberStyles styles, out uint dst, out string err)
		{
			return TryParseNumberInvariant<uint>(src, styles, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32Invariant(string src, NumberStyles styles, uint def, out uint dst, out string err)
		{
			return TryParseNumberInvariant<uint>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// ulong parsing without throwing; values above 18446744073709551615 report overflow in
		/// err.
		/// </summary>
		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, out ulong dst, out string err)
		{
			return TryParse<ulong>(src, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, ulong def, out ulong dst, out string err)
		{
			return TryParse<ulong>(src, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, NumberStyles styles, out ulong dst, out string err)
		{
			return TryParseNumber<ulong>(src, styles, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, NumberStyles styles, ulong def, out ulong dst, out string err)
		{
			return TryParseNumber<ulong>(src, styles, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, IFormatProvider provider, out ulong dst, out string err)
		{
			return TryParse<ulong>(src, provider, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, IFormatProvider provider, ulong def, out ulong dst, out string err)
		{
			return TryParse<ulong>(src, provider, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, NumberStyles styles, IFormatProvider provider, out ulong dst, out string err)
		{
			return TryParseNumber<ulong>(src, styles, provider, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, NumberStyles styles, IFormatProvider provider, ulong def, out ulong dst, out string err)
		{
			return TryParseNumber<ulong>(src, styles, provider, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt64Invariant(string src, out ulong dst, out string err)
		{
			return TryParseNumberInvariant<ulong>(src, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64Invariant(string src, ulong def, out ulong dst, out string err)
		{
			return TryParseNumberInvariant<ulong>(src, def, out dst, out err);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt64Invariant(string src, NumberStyles styles, out ulong dst, out string err)
		{
			return TryParseNumberInvariant<ulong>(src, styles, out dst, out err);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64Invariant(string src, NumberStyles styles, ulong def, out ulong dst, out string err)
		{
			return TryParseNumberInvariant<ulong>(src, styles, def, out dst, out err);
		}

		/// <summary>
		/// Overloads without err call the same worker and drop the message, keeping only the
		/// success flag and dst.
		/// </summary>
		public static bool TryParseBoolean(string src, out bool dst)
		{
			return TryParse<bool>(src, out dst);
		}
		public static bool TryParseBoolean(string src, bool def, out bool dst)
		{
			return TryParse<bool>(src, def, out dst);
		}

		/// <summary>
		/// Same byte rules as the err-returning overload: false for malformed, overflowing or blank
		/// text without a default.
		/// </summary>
		public static bool TryParseByte(string src, out byte dst)
		{
			return TryParse<byte>(src, out dst);
		}
		public static bool TryParseByte(string src, byte def, out byte dst)
		{
			return TryParse<byte>(src, def, out dst);
		}

		public static bool TryParseByte(string src, NumberStyles styles, out byte dst)
		{
			return TryParseNumber<byte>(src, styles, out dst);
		}
		public static bool TryParseByte(string src, NumberStyles styles, byte def, out byte dst)
		{
			return TryParseNumber<byte>(src, styles, def, out dst);
		}

		public static bool TryParseByte(string src, IFormatProvider provider, out byte dst)
		{
			return TryParse<byte>(src, provider, out dst);
		}
		public static bool TryParseByte(string src, IFormatProvider provider, byte def, out byte dst)
		{
			return TryParse<byte>(src, provider, def, out dst);
		}

		public static bool TryParseByte(string src, NumberStyles styles, IFormatProvider provider, out byte dst)
		{
			return TryParseNumber<byte>(src, styles, provider, out dst);
		}
		public static bool TryParseByte(string src, NumberStyles styles, IFormatProvider provider, byte def, out byte dst)
		{
			return TryParseNumber<byte>(src, styles, provider, def, out dst);
		}

		public static bool TryParseByteInvariant(string src, out byte dst)
		{
			return TryParseNumberInvariant<byte>(src, out dst);
		}
		public static bool TryParseByteInvariant(string src, byte def, out byte dst)
		{
			return TryParseNumberInvariant<byte>(src, def, out dst);
		}

		public static bool TryParseByteInvariant(string src, NumberStyles styles, out byte dst)
		{
			return TryParseNumberInvariant<byte>(src, styles, out dst);
		}
		public static bool TryParseByteInvariant(string src, NumberStyles styles, byte def, out byte dst)
		{
			return TryParseNumberInvariant<byte>(src, styles, def, out dst);
		}

		/// <summary>
		/// The single-character rule still applies: "ab" returns false and dst '\0'.
		/// </summary>
		public static bool TryParseChar(string src, out char dst)
		{
			return TryParse<char>(src, out dst);
		}
		public static bool TryParseChar(string src, char def, out char dst)
		{
			return TryParse<char>(src, def, out dst);
		}

		/// <summary>
		/// Routes to the four-argument TryParseEx below, which supplies a local for the message and
		/// discards it.
		/// </summary>
		public static bool TryParse<T>(string src, [Optional] object[] aobAdditionalParams, out T dst) where T : struct
		{
			return TryParseEx<T>(src, aobAdditionalParams, null, out dst);
		}
		public static bool TryParse<T>(string src, [Optional] object[] aobAdditionalParams, T def, out T dst) where T : struct
		{
			return TryParseEx<T>(src, aobAdditionalParams, def, out dst);
		}

		/// <summary>
		/// The (object[]) cast again steers the null away from the IFormatProvider overload.
		/// </summary>
		public static bool TryParse<T>(string src, out T dst) where T : struct
		{
			return TryParse<T>(src, (object[]) null, out dst);
		}
		public static bool TryParse<T>(string src, T def, out T dst) where T : struct
		{
			return TryParse<T>(src, (object[]) null, def, out dst);
		}

		/// <summary>
		/// Provider wrapped for T.Parse(string, IFormatProvider).
		/// </summary>
		public static bool TryParse<T>(string src, IFormatProvider provider, out T dst) where T : struct
		{
			return TryParse<T>(src, new object[] {provider}, out dst);
		}
		public static bool TryParse<T>(string src, IFormatProvider provider, T def, out T dst) where T : struct
		{
			return TryParse<T>(src, new object[] {provider}, def, out dst);
		}

		/// <summary>
		/// CultureInfo.InvariantCulture for any T.
		/// </summary>
		public static bool TryParseInvariant<T>(string src, out T dst) where T : struct
		{
			return TryParse<T>(src, new object[] {CultureInfo.InvariantCulture}, out dst);
		}
		public static bool TryParseInvariant<T>(string src, T def, out T dst) where T : struct
		{
			return TryParse<T>(src, new object[] {CultureInfo.InvariantCulture}, def, out dst);
		}

		/// <summary>
		/// Current-culture number format with caller styles.
		/// </summary>
		public static bool TryParseNumber<T>(string src, NumberStyles styles, out T dst) where T : struct
		{
			return TryParseNumber<T>(src, styles, NumberFormatInfo.CurrentInfo, out dst);
		}
		public static bool TryParseNumber<T>(string src, NumberStyles styles, T def, out T dst) where T : struct
		{
			return TryParseNumber<T>(src, styles, NumberFormatInfo.CurrentInfo, def, out dst);
		}

		/// <summary>
		/// The {styles, provider} order for the numeric Parse overload.
		/// </summary>
		public static bool TryParseNumber<T>(string src, NumberStyles styles, IFormatProvider provider, out T dst) where T : struct
		{
			return TryParse<T>(src, new object[] {styles, provider}, out dst);
		}
		public static bool TryParseNumber<T>(string src, NumberStyles styles, IFormatProvider provider, T def, out T dst) where T : struct
		{
			return TryParse<T>(src, new object[] {styles, provider}, def, out dst);
		}

		/// <summary>
		/// Invariant number format with T's default styles.
		/// </summary>
		public static bool TryParseNumberInvariant<T>(string src, out T dst) where T : struct
		{
			return TryParse<T>(src, NumberFormatInfo.InvariantInfo, out dst);
		}
		public static bool TryParseNumberInvariant<T>(string src, T def, out T dst) where T : struct
		{
			return TryParse<T>(src, NumberFormatInfo.InvariantInfo, def, out dst);
		}

		public static bool TryParseNumberInvariant<T>(string src, NumberStyles styles, out T dst) where T : struct
		{
			return TryParseNumber<T>(src, styles, NumberFormatInfo.InvariantInfo, out dst);
		}
		public static bool TryParseNumberInvariant<T>(string src, NumberStyles styles, T def, out T dst) where T : struct
		{
			return TryParseNumber<T>(src, styles, NumberFormatInfo.InvariantInfo, def, out dst);
		}

		/// <summary>
		/// Adapter that gives the full worker a throwaway error variable; behaviour on blank,
		/// malformed and overflowing input is identical to the err-returning overloads.
		/// </summary>
		private static bool TryParseEx<T>(string src, [Optional] object[] aobAdditionalParams, T? def, out T dst) where T : struct
		{
			string strErr;
			return TryParseEx<T>(src, aobAdditionalParams, def, out dst, out strErr);
		}

		/// <summary>
		/// Current-culture date parsing that reports only success; dst is DateTime.MinValue on
		/// failure.
		/// </summary>
		public static bool TryParseDateTime(string src, out DateTime dst)
		{
			return TryParse<DateTime>(src, out dst);
		}
		public static bool TryParseDateTime(string src, DateTime def, out DateTime dst)
		{
			return TryParse<DateTime>(src, def, out dst);
		}

		public static bool TryParseDateTime(string src, IFormatProvider provider, out DateTime dst)
		{
			return TryParse<DateTime>(src, provider, out dst);
		}
		public static bool TryParseDateTime(string src, IFormatProvider provider, DateTime def, out DateTime dst)
		{
			return TryParse<DateTime>(src, provider, def, out dst);
		}

		/// <summary>
		/// {provider, styles} for DateTime.Parse, without the error text.
		/// </summary>
		public static bool TryParseDateTime(string src, IFormatProvider provider, DateTimeStyles styles, out DateTime dst)
		{
			return TryParse<DateTime>(src, new object[] {provider, styles}, out dst);
		}
		public static bool TryParseDateTime(string src, IFormatProvider provider, DateTimeStyles styles, DateTime def, out DateTime dst)
		{
			return TryParse<DateTime>(src, new object[] {provider, styles}, def, out dst);
		}

		public static bool TryParseDateTimeInvariant(string src, out DateTime dst)
		{
			return TryParse<DateTime>(src, DateTimeFormatInfo.InvariantInfo, out dst);
		}
		public static bool TryParseDateTimeInvariant(string src, DateTime def, out DateTime dst)
		{
			return TryParse<DateTime>(src, DateTimeFormatInfo.InvariantInfo, def, out dst);
		}

		/// <summary>
		/// A null list here also ends as one null provider, so the current culture's symbols apply
		/// to strFormat.
		/// </summary>
		public static bool TryParseDateTimeExact(string src, string strFormat, out DateTime dst)
		{
			return TryParseDateTimeExactEx(src, strFormat, null, out dst);
		}
		public static bool TryParseDateTimeExact(string src, string strFormat, DateTime def, out DateTime dst)
		{
			return TryParseDateTimeExactEx(src, strFormat, null, def, out dst);
		}

		public static bool TryParseDateTimeExact(string src, string strFormat, IFormatProvider provider, out DateTime dst)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {provider}, out dst);
		}
		public static bool TryParseDateTimeExact(string src, string strFormat, IFormatProvider provider, DateTime def, out DateTime dst)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {provider}, def, out dst);
		}

		public static bool TryParseDateTimeExact(string src, string strFormat, IFormatProvider provider, DateTimeStyles styles, out DateTime dst)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {provider, styles}, out dst);
		}
		public static bool TryParseDateTimeExact(string src, string strFormat, IFormatProvider provider, DateTimeStyles styles, DateTime def, out DateTime dst)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {provider, styles}, def, out dst);
		}

		public static bool TryParseDateTimeExactInvariant(string src, string strFormat, out DateTime dst)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {DateTimeFormatInfo.InvariantInfo}, out dst);
		}
		public static bool TryParseDateTimeExactInvariant(string src, string strFormat, DateTime def, out DateTime dst)
		{
			return TryParseDateTimeExactEx(src, strFormat, new object[] {DateTimeFormatInfo.InvariantInfo}, def, out dst);
		}

		/// <summary>
		/// The null def selects the nullable overload.
		/// </summary>
		private static bool TryParseDateTimeExactEx(string src, string strFormat, object[] aobAdditionalParams, out DateTime dst)
		{
			return TryParseDateTimeExactEx(src, strFormat, aobAdditionalParams, null, out dst);
		}
		/// <summary>
		/// The cast avoids binding this same overload again.
		/// </summary>
		private static bool TryParseDateTimeExactEx(string src, string strFormat, object[] aobAdditionalParams, DateTime def, out DateTime dst)
		{
			return TryParseDateTimeExactEx(src, strFormat, aobAdditionalParams, (DateTime?) def, out dst);
		}
		/// <summary>
		/// Discards the message from the exact-format worker and returns only the flag.
		/// </summary>
		private static bool TryParseDateTimeExactEx(string src, string strFormat, object[] aobAdditionalParams, DateTime? def, out DateTime dst)
		{
			string strErr;
			return TryParseDateTimeExactEx(src, strFormat, aobAdditionalParams, def, out dst, out strErr);
		}

		/// <summary>
		/// Decimal parsing reporting only success; blank input without a default returns false.
		/// </summary>
		public static bool TryParseDecimal(string src, out decimal dst)
		{
			return TryParse<decimal>(src, out dst);
		}
		public static bool TryParseDecimal(string src, decimal def, out decimal dst)
		{
			return TryParse<decimal>(src, def, out dst);
		}

		public static bool TryParseDecimal(string src, NumberStyles styles, out decimal dst)
		{
			return TryParseNumber<decimal>(src, styles, out dst);
		}
		public static bool TryParseDecimal(string src, NumberStyles styles, decimal def, out decimal dst)
		{
			return TryParseNumber<decimal>(src, styles, def, out dst);
		}

		public static bool TryParseDecimal(string src, IFormatProvider provider, out decimal dst)
		{
			return TryParse<decimal>(src, provider, out dst);
		}
		public static bool TryParseDecimal(string src, IFormatProvider provider, decimal def, out decimal dst)
		{
			return TryParse<decimal>(src, provider, def, out dst);
		}

		public static bool TryParseDecimal(string src, NumberStyles styles, IFormatProvider provider, out decimal dst)
		{
			return TryParseNumber<decimal>(src, styles, provider, out dst);
		}
		public static bool TryParseDecimal(string src, NumberStyles styles, IFormatProvider provider, decimal def, out decimal dst)
		{
			return TryParseNumber<decimal>(src, styles, provider, def, out dst);
		}

		public static bool TryParseDecimalInvariant(string src, out decimal dst)
		{
			return TryParseNumberInvariant<decimal>(src, out dst);
		}
		public static bool TryParseDecimalInvariant(string src, decimal def, out decimal dst)
		{
			return TryParseNumberInvariant<decimal>(src, def, out dst);
		}

		public static bool TryParseDecimalInvariant(string src, NumberStyles styles, out decimal dst)
		{
			return TryParseNumberInvariant<decimal>(src, styles, out dst);
		}
		public static bool TryParseDecimalInvariant(string src, NumberStyles styles, decimal def, out decimal dst)
		{
			return TryParseNumberInvariant<decimal>(src, styles, def, out dst);
		}

		/// <summary>
		/// Double parsing reporting only success.
		/// </summary>
		public static bool TryParseDouble(string src, out double dst)
		{
			return TryParse<double>(src, out dst);
		}
		public static bool TryParseDouble(string src, double def, out double dst)
		{
			return TryParse<double>(src, def, out dst);
		}

		public static bool TryParseDouble(string src, NumberStyles styles, out double dst)
		{
			return TryParseNumber<double>(src, styles, out dst);
		}
		public static bool TryParseDouble(string src, NumberStyles styles, double def, out double dst)
		{
			return TryParseNumber<double>(src, styles, def, out dst);
		}

		public static bool TryParseDouble(string src, IFormatProvider provider, out double dst)
		{
			return TryParse<double>(src, provider, out dst);
		}
		public static bool TryParseDouble(string src, IFormatProvider provider, double def, out double dst)
		{
			return TryParse<double>(src, provider, def, out dst);
		}

		public static bool TryParseDouble(string src, NumberStyles styles, IFormatProvider provider, out double dst)
		{
			return TryParseNumber<double>(src, styles, provider, out dst);
		}
		public static bool TryParseDouble(string src, NumberStyles styles, IFormatProvider provider, double def, out double dst)
		{
			return TryParseNumber<double>(src, styles, provider, def, out dst);
		}

		public static bool TryParseDoubleInvariant(string src, out double dst)
		{
			return TryParseNumberInvariant<double>(src, out dst);
		}
		public static bool TryParseDoubleInvariant(string src, double def, out double dst)
		{
			return TryParseNumberInvariant<double>(src, def, out dst);
		}

		public static bool TryParseDoubleInvariant(string src, NumberStyles styles, out double dst)
		{
			return TryParseNumberInvariant<double>(src, styles, out dst);
		}
		public static bool TryParseDoubleInvariant(string src, NumberStyles styles, double def, out double dst)
		{
			return TryParseNumberInvariant<double>(src, styles, def, out dst);
		}

		/// <summary>
		/// Int16 parsing reporting only success; out-of-range text returns false.
		/// </summary>
		public static bool TryParseInt16(string src, out short dst)
		{
			return TryParse<short>(src, out dst);
		}
		public static bool TryParseInt16(string src, short def, out short dst)
		{
			return TryParse<short>(src, def, out dst);
		}

		public static bool TryParseInt16(string src, NumberStyles styles, out short dst)
		{
			return TryParseNumber<short>(src, styles, out dst);
		}
		public static bool TryParseInt16(string src, NumberStyles styles, short def, out short dst)
		{
			return TryParseNumber<short>(src, styles, def, out dst);
		}

		public static bool TryParseInt16(string src, IFormatProvider provider, out short dst)
		{
			return TryParse<short>(src, provider, out dst);
		}
		public static bool TryParseInt16(string src, IFormatProvider provider, short def, out short dst)
		{
			return TryParse<short>(src, provider, def, out dst);
		}

		public static bool TryParseInt16(string src, NumberStyles styles, IFormatProvider provider, out short dst)
		{
			return TryParseNumber<short>(src, styles, provider, out dst);
		}
		public static bool TryParseInt16(string src, NumberStyles styles, IFormatProvider provider, short def, out short dst)
		{
			return TryParseNumber<short>(src, styles, provider, def, out dst);
		}

		public static bool TryParseInt16Invariant(string src, out short dst)
		{
			return TryParseNumberInvariant<short>(src, out dst);
		}
		public static bool TryParseInt16Invariant(string src, short def, out short dst)
		{
			return TryParseNumberInvariant<short>(src, def, out dst);
		}

		public static bool TryParseInt16Invariant(string src, NumberStyles styles, out short dst)
		{
			return TryParseNumberInvariant<short>(src, styles, out dst);
		}
		public static bool TryParseInt16Invariant(string src, NumberStyles styles, short def, out short dst)
		{
			return TryParseNumberInvariant<short>(src, styles, def, out dst);
		}

		/// <summary>
		/// Int32 parsing reporting only success; " 42 " succeeds because int.Parse allows the
		/// spaces that reach it.
		/// </summary>
		public static bool TryParseInt32(string src, out int dst)
		{
			return TryParse<int>(src, out dst);
		}
		public static bool TryParseInt32(string src, int def, out int dst)
		{
			return TryParse<int>(src, def, out dst);
		}

		/// <summary>
		/// Caller styles with the current culture's number format.
		/// </summary>
		public static bool TryParseInt32(string src, NumberStyles styles, out int dst)
		{
			return TryParseNumber<int>(src, styles, out dst);
		}
		public static bool TryParseInt32(string src, NumberStyles styles, int def, out int dst)
		{
			return TryParseNumber<int>(src, styles, def, out dst);
		}

		public static bool TryParseInt32(string src, IFormatProvider provider, out int dst)
		{
			return TryParse<int>(src, provider, out dst);
		}
		public static bool TryParseInt32(string src, IFormatProvider provider, int def, out int dst)
		{
			return TryParse<int>(src, provider, def, out dst);
		}

		public static bool TryParseInt32(string src, NumberStyles styles, IFormatProvider provider, out int dst)
		{
			return TryParseNumber<int>(src, styles, provider, out dst);
		}
		public static bool TryParseInt32(string src, NumberStyles styles, IFormatProvider provider, int def, out int dst)
		{
			return TryParseNumber<int>(src, styles, provider, def, out dst);
		}

		public static bool TryParseInt32Invariant(string src, out int dst)
		{
			return TryParseNumberInvariant<int>(src, out dst);
		}
		public static bool TryParseInt32Invariant(string src, int def, out int dst)
		{
			return TryParseNumberInvariant<int>(src, def, out dst);
		}

		public static bool TryParseInt32Invariant(string src, NumberStyles styles, out int dst)
		{
			return TryParseNumberInvariant<int>(src, styles, out dst);
		}
		public static bool TryParseInt32Invariant(string src, NumberStyles styles, int def, out int dst)
		{
			return TryParseNumberInvariant<int>(src, styles, def, out dst);
		}

		/// <summary>
		/// Int64 parsing reporting only success.
		/// </summary>
		public static bool TryParseInt64(string src, out long dst)
		{
			return TryParse<long>(src, out dst);
		}
		public static bool TryParseInt64(string src, long def, out long dst)
		{
			return TryParse<long>(src, def, out dst);
		}

		public static bool TryParseInt64(string src, NumberStyles styles, out long dst)
		{
			return TryParseNumber<long>(src, styles, out dst);
		}
		public static bool TryParseInt64(string src, NumberStyles styles, long def, out long dst)
		{
			return TryParseNumber<long>(src, styles, def, out dst);
		}

		public static bool TryParseInt64(string src, IFormatProvider provider, out long dst)
		{
			return TryParse<long>(src, provider, out dst);
		}
		public static bool TryParseInt64(string src, IFormatProvider provider, long def, out long dst)
		{
			return TryParse<long>(src, provider, def, out dst);
		}

		public static bool TryParseInt64(string src, NumberStyles styles, IFormatProvider provider, out long dst)
		{
			return TryParseNumber<long>(src, styles, provider, out dst);
		}
		public static bool TryParseInt64(string src, NumberStyles styles, IFormatProvider provider, long def, out long dst)
		{
			return TryParseNumber<long>(src, styles, provider, def, out dst);
		}

		public static bool TryParseInt64Invariant(string src, out long dst)
		{
			return TryParseNumberInvariant<long>(src, out dst);
		}
		public static bool TryParseInt64Invariant(string src, long def, out long dst)
		{
			return TryParseNumberInvariant<long>(src, def, out dst);
		}

		public static bool TryParseInt64Invariant(string src, NumberStyles styles, out long dst)
		{
			return TryParseNumberInvariant<long>(src, styles, out dst);
		}
		public static bool TryParseInt64Invariant(string src, NumberStyles styles, long def, out long dst)
		{
			return TryParseNumberInvariant<long>(src, styles, def, out dst);
		}

		/// <summary>
		/// sbyte parsing reporting only success.
		/// </summary>
		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, out sbyte dst)
		{
			return TryParse<sbyte>(src, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, sbyte def, out sbyte dst)
		{
			return TryParse<sbyte>(src, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, NumberStyles styles, out sbyte dst)
		{
			return TryParseNumber<sbyte>(src, styles, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, NumberStyles styles, sbyte def, out sbyte dst)
		{
			return TryParseNumber<sbyte>(src, styles, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, IFormatProvider provider, out sbyte dst)
		{
			return TryParse<sbyte>(src, provider, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, IFormatProvider provider, sbyte def, out sbyte dst)
		{
			return TryParse<sbyte>(src, provider, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, NumberStyles styles, IFormatProvider provider, out sbyte dst)
		{
			return TryParseNumber<sbyte>(src, styles, provider, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByte(string src, NumberStyles styles, IFormatProvider provider, sbyte def, out sbyte dst)
		{
			return TryParseNumber<sbyte>(src, styles, provider, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseSByteInvariant(string src, out sbyte dst)
		{
			return TryParseNumberInvariant<sbyte>(src, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByteInvariant(string src, sbyte def, out sbyte dst)
		{
			return TryParseNumberInvariant<sbyte>(src, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseSByteInvariant(string src, NumberStyles styles, out sbyte dst)
		{
			return TryParseNumberInvariant<sbyte>(src, styles, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseSByteInvariant(string src, NumberStyles styles, sbyte def, out sbyte dst)
		{
			return TryParseNumberInvariant<sbyte>(src, styles, def, out dst);
		}

		/// <summary>
		/// Single parsing reporting only success.
		/// </summary>
		public static bool TryParseSingle(string src, out float dst)
		{
			return TryParse<float>(src, out dst);
		}
		public static bool TryParseSingle(string src, float def, out float dst)
		{
			return TryParse<float>(src, def, out dst);
		}

		public static bool TryParseSingle(string src, NumberStyles styles, out float dst)
		{
			return TryParseNumber<float>(src, styles, out dst);
		}
		public static bool TryParseSingle(string src, NumberStyles styles, float def, out float dst)
		{
			return TryParseNumber<float>(src, styles, def, out dst);
		}

		public static bool TryParseSingle(string src, IFormatProvider provider, out float dst)
		{
			return TryParse<float>(src, provider, out dst);
		}
		public static bool TryParseSingle(string src, IFormatProvider provider, float def, out float dst)
		{
			return TryParse<float>(src, provider, def, out dst);
		}

		public static bool TryParseSingle(string src, NumberStyles styles, IFormatProvider provider, out float dst)
		{
			return TryParseNumber<float>(src, styles, provider, out dst);
		}
		public static bool TryParseSingle(string src, NumberStyles styles, IFormatProvider provider, float def, out float dst)
		{
			return TryParseNumber<float>(src, styles, provider, def, out dst);
		}

		public static bool TryParseSingleInvariant(string src, out float dst)
		{
			return TryParseNumberInvariant<float>(src, out dst);
		}
		public static bool TryParseSingleInvariant(string src, float def, out float dst)
		{
			return TryParseNumberInvariant<float>(src, def, out dst);
		}

		public static bool TryParseSingleInvariant(string src, NumberStyles styles, out float dst)
		{
			return TryParseNumberInvariant<float>(src, styles, out dst);
		}
		public static bool TryParseSingleInvariant(string src, NumberStyles styles, float def, out float dst)
		{
			return TryParseNumberInvariant<float>(src, styles, def, out dst);
		}

		/// <summary>
		/// ushort parsing reporting only success.
		/// </summary>
		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, out ushort dst)
		{
			return TryParse<ushort>(src, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, ushort def, out ushort dst)
		{
			return TryParse<ushort>(src, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, NumberStyles styles, out ushort dst)
		{
			return TryParseNumber<ushort>(src, styles, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, NumberStyles styles, ushort def, out ushort dst)
		{
			return TryParseNumber<ushort>(src, styles, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, IFormatProvider provider, out ushort dst)
		{
			return TryParse<ushort>(src, provider, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, IFormatProvider provider, ushort def, out ushort dst)
		{
			return TryParse<ushort>(src, provider, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, NumberStyles styles, IFormatProvider provider, out ushort dst)
		{
			return TryParseNumber<ushort>(src, styles, provider, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16(string src, NumberStyles styles, IFormatProvider provider, ushort def, out ushort dst)
		{
			return TryParseNumber<ushort>(src, styles, provider, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt16Invariant(string src, out ushort dst)
		{
			return TryParseNumberInvariant<ushort>(src, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16Invariant(string src, ushort def, out ushort dst)
		{
			return TryParseNumberInvariant<ushort>(src, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt16Invariant(string src, NumberStyles styles, out ushort dst)
		{
			return TryParseNumberInvariant<ushort>(src, styles, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt16Invariant(string src, NumberStyles styles, ushort def, out ushort dst)
		{
			return TryParseNumberInvariant<ushort>(src, styles, def, out dst);
		}

		/// <summary>
		/// uint parsing reporting only success.
		/// </summary>
		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, out uint dst)
		{
			return TryParse<uint>(src, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, uint def, out uint dst)
		{
			return TryParse<uint>(src, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, NumberStyles styles, out uint dst)
		{
			return TryParseNumber<uint>(src, styles, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, NumberStyles styles, uint def, out uint dst)
		{
			return TryParseNumber<uint>(src, styles, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, IFormatProvider provider, out uint dst)
		{
			return TryParse<uint>(src, provider, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, IFormatProvider provider, uint def, out uint dst)
		{
			return TryParse<uint>(src, provider, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, NumberStyles styles, IFormatProvider provider, out uint dst)
		{
			return TryParseNumber<uint>(src, styles, provider, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32(string src, NumberStyles styles, IFormatProvider provider, uint def, out uint dst)
		{
			return TryParseNumber<uint>(src, styles, provider, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt32Invariant(string src, out uint dst)
		{
			return TryParseNumberInvariant<uint>(src, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32Invariant(string src, uint def, out uint dst)
		{
			return TryParseNumberInvariant<uint>(src, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt32Invariant(string src, NumberStyles styles, out uint dst)
		{
			return TryParseNumberInvariant<uint>(src, styles, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt32Invariant(string src, NumberStyles styles, uint def, out uint dst)
		{
			return TryParseNumberInvariant<uint>(src, styles, def, out dst);
		}

		/// <summary>
		/// ulong parsing reporting only success.
		/// </summary>
		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, out ulong dst)
		{
			return TryParse<ulong>(src, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, ulong def, out ulong dst)
		{
			return TryParse<ulong>(src, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, NumberStyles styles, out ulong dst)
		{
			return TryParseNumber<ulong>(src, styles, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, NumberStyles styles, ulong def, out ulong dst)
		{
			return TryParseNumber<ulong>(src, styles, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, IFormatProvider provider, out ulong dst)
		{
			return TryParse<ulong>(src, provider, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, IFormatProvider provider, ulong def, out ulong dst)
		{
			return TryParse<ulong>(src, provider, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, NumberStyles styles, IFormatProvider provider, out ulong dst)
		{
			return TryParseNumber<ulong>(src, styles, provider, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64(string src, NumberStyles styles, IFormatProvider provider, ulong def, out ulong dst)
		{
			return TryParseNumber<ulong>(src, styles, provider, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt64Invariant(string src, out ulong dst)
		{
			return TryParseNumberInvariant<ulong>(src, out dst);
		}
		[CLSCompliant(false)]
		public static bool TryParseUInt64Invariant(string src, ulong def, out ulong dst)
		{
			return TryParseNumberInvariant<ulong>(src, def, out dst);
		}

		[CLSCompliant(false)]
		public static bool TryParseUInt64Invariant(string src, NumberStyles styles, out ulong dst)
		{
			return TryParseNumberInvariant<ulong>(src, styles, out dst);
		}
		/// <summary>
		/// Last overload: def covers blank input, and invariant symbols apply with the caller's
		/// styles.
		/// </summary>
		[CLSCompliant(false)]
		public static bool TryParseUInt64Invariant(string src, NumberStyles styles, ulong def, out ulong dst)
		{
			return TryParseNumberInvariant<ulong>(src, styles, def, out dst);
		}
	}
}
