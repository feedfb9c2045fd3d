/*
 * Gives UInt16 values decimal and hexadecimal text forms that do not depend on culture, splits
 * them into their two bytes, and exposes many parse overloads. None of the parse methods parses
 * anything itself. Each one forwards its arguments unchanged to one of three generic parsers
 * closed over UInt16, and the signature decides which. Hex overloads go to XHexParser, overloads
 * without NumberStyles go to XValueParser, and overloads with NumberStyles or the Invariant suffix
 * go to XNumParser. The static constructor calls Library.Access before any member runs.
 */
using System;
using System.Globalization;
namespace XHelpers
{
	/// <summary>
	/// Helper methods for 16-bit unsigned integer type.
	/// </summary>
	[CLSCompliant(false)]
	public static class XUInt16
	{
		#region ToString()
		public static string ToNormalString(UInt16 value)
		{
			// The general "G" specifier with the invariant number format keeps the output the same
			// whatever the thread's current culture is, so 65535 becomes "65535" on any machine.
			return value.ToString("G", NumberFormatInfo.InvariantInfo);
		}
		#region ToHexString()
		/// <summary>
		/// Converts the given unsigned integer value to string using hexadecimal representation without <c>0x</c> prefix.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		public static string ToHexString(UInt16 value)
		{
			// Passes withPrefix as false to the two-argument overload, so both forms share one
			// formatting path.
			return ToHexString(value, false);
		}
		/// <summary>
		/// Converts the given unsigned integer value to string using hexadecimal representation, including <c>0x</c> prefix by option.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		/// <param name="withPrefix">Specify if <c>0x</c> prefix to be included or not.</param>
		public static string ToHexString(UInt16 value, bool withPrefix)
		{
			// The 4 is the number of hexadecimal digits a full 16-bit value spans, since each
			// digit carries 4 bits.
			return Numeric.ToHexString(value, 4, withPrefix);
		}
		#endregion ToHexString()
		#endregion ToString()
		#region Split Parts
		/// <summary>
		/// UInt16 is not a CLS-compliant type, so these members are marked to let compilers for
		/// languages without unsigned types flag their use.
		/// </summary>
		[CLSCompliant(false)]
		public static Byte HighByte(UInt16 value)
		{
			// The shift by 8 drops the low byte and leaves at most 8 significant bits, so the cast
			// to Byte loses nothing: 0x1234 gives 0x12.
			return (Byte)(value >> 8);
		}
		[CLSCompliant(false)]
		public static Byte LowByte(UInt16 value)
		{
			// Masking with 0xFF keeps only bits 0 to 7 before the cast, so 0x1234 gives 0x34.
			// HighByte(v) * 256 + LowByte(v) rebuilds v.
			return (Byte)(value & 0xFF);
		}
		#endregion Split Parts
		#region Parse
		/// <summary>
		/// A static constructor runs once per application domain, before the first call to any
		/// static member of this class. So Library.Access comes before every formatting, splitting
		/// and parsing call here.
		/// </summary>
		static XUInt16()
		{
			Library.Access();
		}
		#region HexParse()
		/// <summary>
		/// Each hex overload passes src, options, def and its out arguments to XHexParser in the
		/// order it received them. The result, a failure or an exception is whatever XHexParser
		/// produces for UInt16.
		/// </summary>
		public static UInt16 HexParse(string src)
		{
			return XHexParser.Parse<UInt16>(src);
		}
		public static UInt16 HexParse(string src, UInt16 def)
		{
			return XHexParser.Parse<UInt16>(src, def);
		}
		public static UInt16 HexParse(string src, XHexParseOptions options)
		{
			return XHexParser.Parse<UInt16>(src, options);
		}
		public static UInt16 HexParse(string src, XHexParseOptions options, UInt16 def)
		{
			return XHexParser.Parse<UInt16>(src, options, def);
		}
		/// <summary>
		/// The Try forms return the parser's bool directly and leave dst as the parser set it.
		/// </summary>
		public static bool TryHexParse(string src, out UInt16 dst)
		{
			return XHexParser.TryParse<UInt16>(src, out dst);
		}
		public static bool TryHexParse(string src, UInt16 def, out UInt16 dst)
		{
			return XHexParser.TryParse<UInt16>(src, def, out dst);
		}
		/// <summary>
		/// Overloads with an out XParseValueException also pass back whatever exception object the
		/// parser assigns.
		/// </summary>
		public static bool TryHexParse(string src, out UInt16 dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UInt16>(src, out dst, out e);
		}
		public static bool TryHexParse(string src, UInt16 def, out UInt16 dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UInt16>(src, def, out dst, out e);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, out UInt16 dst)
		{
			return XHexParser.TryParse<UInt16>(src, options, out dst);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, UInt16 def, out UInt16 dst)
		{
			return XHexParser.TryParse<UInt16>(src, options, def, out dst);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, out UInt16 dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UInt16>(src, options, out dst, out e);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, UInt16 def, out UInt16 dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UInt16>(src, options, def, out dst, out e);
		}
		#endregion HexParse()
		/// <summary>
		/// Without a NumberStyles argument the call goes to XValueParser, with or without a
		/// provider. Adding a styles argument switches the call to XNumParser, which changes the
		/// parser that handles the same text.
		/// </summary>
		public static UInt16 Parse(string src)
		{
			return XValueParser.Parse<UInt16>(src);
		}
		public static UInt16 Parse(string src, UInt16 def)
		{
			return XValueParser.Parse<UInt16>(src, def);
		}
		public static UInt16 Parse(string src, NumberStyles styles)
		{
			return XNumParser.Parse<UInt16>(src, styles);
		}
		public static UInt16 Parse(string src, NumberStyles styles, UInt16 def)
		{
			return XNumParser.Parse<UInt16>(src, styles, def);
		}
		public static UInt16 Parse(string src, IFormatProvider provider)
		{
			return XValueParser.Parse<UInt16>(src, provider);
		}
		public static UInt16 Parse(string src, IFormatProvider provider, UInt16 def)
		{
			return XValueParser.Parse<UInt16>(src, provider, def);
		}
		public static UInt16 Parse(string src, NumberStyles styles, IFormatProvider provider)
		{
			return XNumParser.Parse<UInt16>(src, styles, provider);
		}
		public static UInt16 Parse(string src, NumberStyles styles, IFormatProvider provider, UInt16 def)
		{
			return XNumParser.Parse<UInt16>(src, styles, provider, def);
		}
		/// <summary>
		/// The Invariant family takes no provider from callers and always goes to
		/// XNumParser.ParseInvariant or TryParseInvariant.
		/// </summary>
		public static UInt16 ParseInvariant(string src)
		{
			return XNumParser.ParseInvariant<UInt16>(src);
		}
		public static UInt16 ParseInvariant(string src, UInt16 def)
		{
			return XNumParser.ParseInvariant<UInt16>(src, def);
		}
		public static UInt16 ParseInvariant(string src, NumberStyles styles)
		{
			return XNumParser.ParseInvariant<UInt16>(src, styles);
		}
		public static UInt16 ParseInvariant(string src, NumberStyles styles, UInt16 def)
		{
			return XNumParser.ParseInvariant<UInt16>(src, styles, def);
		}
		/// <summary>
		/// The TryParse overloads match the Parse overloads one for one and keep the same split
		/// between XValueParser and XNumParser.
		/// </summary>
		public static bool TryParse(string src, out UInt16 dst)
		{
			return XValueParser.TryParse<UInt16>(src, out dst);
		}
		public static bool TryParse(string src, UInt16 def, out UInt16 dst)
		{
			return XValueParser.TryParse<UInt16>(src, def, out dst);
		}
		public static bool TryParse(string src, NumberStyles styles, out UInt16 dst)
		{
			return XNumParser.TryParse<UInt16>(src, styles, out dst);
		}
		public static bool TryParse(string src, NumberStyles styles, UInt16 def, out UInt16 dst)
		{
			return XNumParser.TryParse<UInt16>(src, styles, def, out dst);
		}
		public static bool TryParse(string src, IFormatProvider provider, out UInt16 dst)
		{
			return XValueParser.TryParse<UInt16>(src, provider, out dst);
		}
		public static bool TryParse(string src, IFormatProvider provider, UInt16 def, out UInt16 dst)
		{
			return XValueParser.TryParse<UInt16>(src, provider, def, out dst);
		}
		public static bool TryParse(string src, NumberStyles styles, IFormatProvider provider, out UInt16 dst)
		{
			return XNumParser.TryParse<UInt16>(src, styles, provider, out dst);
		}
		public static bool TryParse(string src, NumberStyles styles, IFormatProvider provider, UInt16 def, out UInt16 dst)
		{
			return XNumParser.TryParse<UInt16>(src, styles, provider, def, out dst);
		}
		public static bool TryParseInvariant(string src, out UInt16 dst)
		{
			return XNumParser.TryParseInvariant<UInt16>(src, out dst);
		}
		public static bool TryParseInvariant(string src, UInt16 def, out UInt16 dst)
		{
			return XNumParser.TryParseInvariant<UInt16>(src, def, out dst);
		}
		public static bool TryParseInvariant(string src, NumberStyles styles, out UInt16 dst)
		{
			return XNumParser.TryParseInvariant<UInt16>(src, styles, out dst);
		}
		public static bool TryParseInvariant(string src, NumberStyles styles, UInt16 def, out UInt16 dst)
		{
			return XNumParser.TryParseInvariant<UInt16>(src, styles, def, out dst);
		}
		/// <summary>
		/// These repeat the earlier TryParse signatures with an extra out XParseValueException.
		/// Each one still goes to the same parser as its counterpart without that parameter.
		/// </summary>
		public static bool TryParse(string src, out UInt16 dst, out XParseValueException e)
		{
			return XValueParser.TryParse<UInt16>(src, out dst, out e);
		}
		public static bool TryParse(string src, UInt16 def, out UInt16 dst, out XParseValueException e)
		{
			return XValueParser.TryParse<UInt16>(src, def, out dst, out e);
		}
		public static bool TryParse(string src, NumberStyles styles, out UInt16 dst, out XParseValueException e)
		{
			return XNumParser.TryParse<UInt16>(src, styles, out dst, out e);
		}
		public static bool TryParse(string src, NumberStyles styles, UInt16 def, out UInt16 dst, out XParseValueException e)
		{
			return XNumParser.TryParse<UInt16>(src, styles, def, out dst, out e);
		}
		public static bool TryParse(string src, IFormatProvider provider, out UInt16 dst, out XParseValueException e)
		{
			return XValueParser.TryParse<UInt16>(src, provider, out dst, out e);
		}
		public static bool TryParse(string src, IFormatProvider provider, UInt16 def, out UInt16 dst, out XParseValueException e)
		{
			return XValueParser.TryParse<UInt16>(src, provider, def, out dst, out e);
		}
		public static bool TryParse(string src, NumberStyles styles, IFormatProvider provider, out UInt16 dst, out XParseValueException e)
		{
			return XNumParser.TryParse<UInt16>(src, styles, provider, out dst, out e);
		}
		public static bool TryParse(string src, NumberStyles styles, IFormatProvider provider, UInt16 def, out UInt16 dst, out XParseValueException e)
		{
			return XNumParser.TryParse<UInt16>(src, styles, provider, def, out dst, out e);
		}
		/// <summary>
		/// Adds the exception out parameter to the Invariant forms. Every overload in this region
		/// is a single forwarding call, so how UInt16 text is parsed is decided entirely in
		/// XHexParser, XValueParser and XNumParser.
		/// </summary>
		public static bool TryParseInvariant(string src, out UInt16 dst, out XParseValueException e)
		{
			return XNumParser.TryParseInvariant<UInt16>(src, out dst, out e);
		}
		public static bool TryParseInvariant(string src, UInt16 def, out UInt16 dst, out XParseValueException e)
		{
			return XNumParser.TryParseInvariant<UInt16>(src, def, out dst, out e);
		}
		public static bool TryParseInvariant(string src, NumberStyles styles, out UInt16 dst, out XParseValueException e)
		{
			return XNumParser.TryParseInvariant<UInt16>(src, styles, out dst, out e);
		}
		public static bool TryParseInvariant(string src, NumberStyles styles, UInt16 def, out UInt16 dst, out XParseValueException e)
		{
			return XNumParser.TryParseInvariant<UInt16>(src, styles, def, out dst, out e);
		}
		#endregion Parse
	}
}
