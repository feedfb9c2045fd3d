/*
 * Gives UInt64 values decimal and hexadecimal text forms that do not depend on culture, splits
 * them into 32-bit halves, and exposes many parse overloads that each forward unchanged to a
 * generic parser closed over UInt64. Hex overloads go to XHexParser, overloads without
 * NumberStyles go to XValueParser, and those with NumberStyles or the Invariant suffix go to
 * XNumParser. XUIntPtr calls ToNormalString and ToHexString here whenever XPlatform.Bitness is not
 * 32. The static constructor calls Library.Access before any member is used.
 */
using System;
using System.Globalization;
namespace XHelpers
{
	/// <summary>
	/// Helper methods for 64-bit unsigned integer type.
	/// </summary>
	[CLSCompliant(false)]
	public static class XUInt64
	{
		#region ToString()
		public static string ToNormalString(UInt64 value)
		{
			// "G" with the invariant number format gives plain decimal digits in any culture, so
			// UInt64.MaxValue becomes "18446744073709551615".
			return value.ToString("G", NumberFormatInfo.InvariantInfo);
		}
		#region ToHexString()
		/// <summary>
		/// Converts the given unsigned integer value to string using hexadecimal representation without <c>0x</c> prefix.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		public static string ToHexString(UInt64 value)
		{
			// Passes withPrefix as false to the two-argument overload, so both forms share one
			// path.
			return ToHexString(value, false);
		}
		/// <summary>
		/// Converts the given unsigned integer value to string using hexadecimal representation, including <c>0x</c> prefix by option.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		/// <param name="withPrefix">Specify if <c>0x</c> prefix to be included or not.</param>
		public static string ToHexString(UInt64 value, bool withPrefix)
		{
			// The 16 is the number of hexadecimal digits a full 64-bit value spans, at 4 bits per
			// digit.
			return Numeric.ToHexString(value, 16, withPrefix);
		}
		#endregion ToHexString()
		#endregion ToString()
		#region Split Parts
		/// <summary>
		/// UInt64 and UInt32 are not CLS-compliant, so these members are marked for compilers of
		/// languages without unsigned types.
		/// </summary>
		[CLSCompliant(false)]
		public static UInt32 HighPart(UInt64 value)
		{
			// The shift by 32 leaves only the upper half, so the cast to UInt32 loses nothing:
			// 0x0123456789ABCDEF gives 0x01234567.
			return (UInt32)(value >> 32);
		}
		[CLSCompliant(false)]
		public static UInt32 LowPart(UInt64 value)
		{
			// The 0xFFFFFFFF literal widens to UInt64 for the mask, keeping bits 0 to 31, so
			// 0x0123456789ABCDEF gives 0x89ABCDEF. HighPart(v) * 2^32 + LowPart(v) rebuilds v.
			return (UInt32)(value & 0xFFFFFFFF);
		}
		#endregion Split Parts
		#region Parse
		/// <summary>
		/// Runs once, before the first use of any static member here, so Library.Access comes
		/// before formatting, splitting and parsing alike.
		/// </summary>
		static XUInt64()
		{
			Library.Access();
		}
		#region HexParse()
		/// <summary>
		/// Hex overloads hand src, options, def and their out arguments straight to XHexParser for
		/// UInt64, which alone decides success or failure.
		/// </summary>
		public static UInt64 HexParse(string src)
		{
			return XHexParser.Parse<UInt64>(src);
		}
		public static UInt64 HexParse(string src, UInt64 def)
		{
			return XHexParser.Parse<UInt64>(src, def);
		}
		public static UInt64 HexParse(string src, XHexParseOptions options)
		{
			return XHexParser.Parse<UInt64>(src, options);
		}
		public static UInt64 HexParse(string src, XHexParseOptions options, UInt64 def)
		{
			return XHexParser.Parse<UInt64>(src, options, def);
		}
		/// <summary>
		/// The Try forms return the parser's bool unchanged and leave dst as the parser set it.
		/// </summary>
		public static bool TryHexParse(string src, out UInt64 dst)
		{
			return XHexParser.TryParse<UInt64>(src, out dst);
		}
		public static bool TryHexParse(string src, UInt64 def, out UInt64 dst)
		{
			return XHexParser.TryParse<UInt64>(src, def, out dst);
		}
		/// <summary>
		/// This variant also passes back the parser's XParseValueException through e.
		/// </summary>
		public static bool TryHexParse(string src, out UInt64 dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UInt64>(src, out dst, out e);
		}
		public static bool TryHexParse(string src, UInt64 def, out UInt64 dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UInt64>(src, def, out dst, out e);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, out UInt64 dst)
		{
			return XHexParser.TryParse<UInt64>(src, options, out dst);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, UInt64 def, out UInt64 dst)
		{
			return XHexParser.TryParse<UInt64>(src, options, def, out dst);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, out UInt64 dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UInt64>(src, options, out dst, out e);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, UInt64 def, out UInt64 dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UInt64>(src, options, def, out dst, out e);
		}
		#endregion HexParse()
		/// <summary>
		/// Without a NumberStyles argument the call goes to XValueParser, whether or not a provider
		/// is given.
		/// </summary>
		public static UInt64 Parse(string src)
		{
			return XValueParser.Parse<UInt64>(src);
		}
		public static UInt64 Parse(string src, UInt64 def)
		{
			return XValueParser.Parse<UInt64>(src, def);
		}
		/// <summary>
		/// Supplying NumberStyles switches the call to XNumParser, so these overloads and the plain
		/// ones use different parsers.
		/// </summary>
		public static UInt64 Parse(string src, NumberStyles styles)
		{
			return XNumParser.Parse<UInt64>(src, styles);
		}
		public static UInt64 Parse(string src, NumberStyles styles, UInt64 def)
		{
			return XNumParser.Parse<UInt64>(src, styles, def);
		}
		/// <summary>
		/// The provider reaches XValueParser exactly as passed, so the culture rules come from the
		/// caller.
		/// </summary>
		public static UInt64 Parse(string src, IFormatProvider provider)
		{
			return XValueParser.Parse<UInt64>(src, provider);
		}
		public static UInt64 Parse(string src, IFormatProvider provider, UInt64 def)
		{
			return XValueParser.Parse<UInt64>(src, provider, def);
		}
		public static UInt64 Parse(string src, NumberStyles styles, IFormatProvider provider)
		{
			return XNumParser.Parse<UInt64>(src, styles, provider);
		}
		public static UInt64 Parse(string src, NumberStyles styles, IFormatProvider provider, UInt64 def)
		{
			return XNumParser.Parse<UInt64>(src, styles, provider, def);
		}
		/// <summary>
		/// The Invariant forms always use XNumParser's invariant entry points and take no provider.
		/// </summary>
		public static UInt64 ParseInvariant(string src)
		{
			return XNumParser.ParseInvariant<UInt64>(src);
		}
		public static UInt64 ParseInvariant(string src, UInt64 def)
		{
			return XNumParser.ParseInvariant<UInt64>(src, def);
		}
		public static UInt64 ParseInvariant(string src, NumberStyles styles)
		{
			return XNumParser.ParseInvariant<UInt64>(src, styles);
		}
		public static UInt64 ParseInvariant(string src, NumberStyles styles, UInt64 def)
		{
			return XNumParser.ParseInvariant<UInt64>(src, styles, def);
		}
		/// <summary>
		/// The TryParse overloads match the Parse overloads one for one, with the same parser
		/// choice.
		/// </summary>
		public static bool TryParse(string src, out UInt64 dst)
		{
			return XValueParser.TryParse<UInt64>(src, out dst);
		}
		public static bool TryParse(string src, UInt64 def, out UInt64 dst)
		{
			return XValueParser.TryParse<UInt64>(src, def, out dst);
		}
		public static bool TryParse(string src, NumberStyles styles, out UInt64 dst)
		{
			return XNumParser.TryParse<UInt64>(src, styles, out dst);
		}
		public static bool TryParse(string src, NumberStyles styles, UInt64 def, out UInt64 dst)
		{
			return XNumParser.TryParse<UInt64>(src, styles, def, out dst);
		}
		public static bool TryParse(string src, IFormatProvider provider, out UInt64 dst)
		{
			return XValueParser.TryParse<UInt64>(src, provider, out dst);
		}
		public static bool TryParse(string src, IFormatProvider provider, UInt64 def, out UInt64 dst)
		{
			return XValueParser.TryParse<UInt64>(src, provider, def, out dst);
		}
		public static bool TryParse(string src, NumberStyles styles, IFormatProvider provider, out UInt64 dst)
		{
			return XNumParser.TryParse<UInt64>(src, styles, provider, out dst);
		}
		public static bool TryParse(string src, NumberStyles styles, IFormatProvider provider, UInt64 def, out UInt64 dst)
		{
			return XNumParser.TryParse<UInt64>(src, styles, provider, def, out dst);
		}
		/// <summary>
		/// Invariant Try forms go to XNumParser.TryParseInvariant and return its bool.
		/// </summary>
		public static bool TryParseInvariant(string src, out UInt64 dst)
		{
			return XNumParser.TryParseInvariant<UInt64>(src, out dst);
		}
		public static bool TryParseInvariant(string src, UInt64 def, out UInt64 dst)
		{
			return XNumParser.TryParseInvariant<UInt64>(src, def, out dst);
		}
		public static bool TryParseInvariant(string src, NumberStyles styles, out UInt64 dst)
		{
			return XNumParser.TryParseInvariant<UInt64>(src, styles, out dst);
		}
		public static bool TryParseInvariant(string src, NumberStyles styles, UInt64 def, out UInt64 dst)
		{
			return XNumParser.TryParseInvariant<UInt64>(src, styles, def, out dst);
		}
		/// <summary>
		/// These add an out XParseValueException to the earlier TryParse signatures and go to the
		/// same parser as the matching overload.
		/// </summary>
		public static bool TryParse(string src, out UInt64 dst, out XParseValueException e)
		{
			return XValueParser.TryParse<UInt64>(src, out dst, out e);
		}
		public static bool TryParse(string src, UInt64 def, out UInt64 dst, out XParseValueException e)
		{
			return XValueParser.TryParse<UInt64>(src, def, out dst, out e);
		}
		public static bool TryParse(string src, NumberStyles styles, out UInt64 dst, out XParseValueException e)
		{
			return XNumParser.TryParse<UInt64>(src, styles, out dst, out e);
		}
		public static bool TryParse(string src, NumberStyles styles, UInt64 def, out UInt64 dst, out XParseValueException e)
		{
			return XNumParser.TryParse<UInt64>(src, styles, def, out dst, out e);
		}
		public static bool TryParse(string src, IFormatProvider provider, out UInt64 dst, out XParseValueException e)
		{
			return XValueParser.TryParse<UInt64>(src, provider, out dst, out e);
		}
		public static bool TryParse(string src, IFormatProvider provider, UInt64 def, out UInt64 dst, out XParseValueException e)
		{
			return XValueParser.TryParse<UInt64>(src, provider, def, out dst, out e);
		}
		public static bool TryParse(string src, NumberStyles styles, IFormatProvider provider, out UInt64 dst, out XParseValueException e)
		{
			return XNumParser.TryParse<UInt64>(src, styles, provider, out dst, out e);
		}
		public static bool TryParse(string src, NumberStyles styles, IFormatProvider provider, UInt64 def, out UInt64 dst, out XParseValueException e)
		{
			return XNumParser.TryParse<UInt64>(src, styles, provider, def, out dst, out e);
		}
		/// <summary>
		/// The last group adds the exception out parameter to the Invariant forms.
		/// </summary>
		public static bool TryParseInvariant(string src, out UInt64 dst, out XParseValueException e)
		{
			return XNumParser.TryParseInvariant<UInt64>(src, out dst, out e);
		}
		public static bool TryParseInvariant(string src, UInt64 def, out UInt64 dst, out XParseValueException e)
		{
			return XNumParser.TryParseInvariant<UInt64>(src, def, out dst, out e);
		}
		public static bool TryParseInvariant(string src, NumberStyles styles, out UInt64 dst, out XParseValueException e)
		{
			return XNumParser.TryParseInvariant<UInt64>(src, styles, out dst, out e);
		}
		public static bool TryParseInvariant(string src, NumberStyles styles, UInt64 def, out UInt64 dst, out XParseValueException e)
		{
			// Like every overload in this region it is a single forwarding call, so UInt64 parsing
			// rules are set only inside the parsers.
			return XNumParser.TryParseInvariant<UInt64>(src, styles, def, out dst, out e);
		}
		#endregion Parse
	}
}
