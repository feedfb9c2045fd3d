using System;
namespace XHelpers
{
	/// <summary>
	/// Helper methods for <c>UIntPtr</c>.
	/// </summary>
	[CLSCompliant(false)]
	public static class XUIntPtr
	{
		#region ToString()
		public static string ToNormalString(UIntPtr value)
		{
			// Only a Bitness of exactly 32 formats through UInt32. Any other value takes the
			// UInt64 path.
			return XPlatform.Bitness == 32 ? XUInt32.ToNormalString((UInt32)value) : XUInt64.ToNormalString((UInt64)value);
		}
		#region ToHexString()
		/// <summary>
		/// Converts the given unsigned integer value to string using hexadecimal representation without <c>0x</c> prefix.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		public static string ToHexString(UIntPtr value)
		{
			return ToHexString(value, false);
		}
		/// <summary>
		/// Converts the given unsigned integer value to string using hexadecimal representation, including <c>0x</c> prefix by option.
		/// </summary>
		/// <param name="value">Value to be converted.</param>
		/// <param name="withPrefix">Specify if <c>0x</c> prefix to be included or not.</param>
		public static string ToHexString(UIntPtr value, bool withPrefix)
		{
			// The same Bitness split decides the hex width. The UInt32 path passes 8 digits and
			// the UInt64 path passes 16, so output width follows the platform rather than the
			// value.
			return XPlatform.Bitness == 32 ? XUInt32.ToHexString((UInt32)value, withPrefix) : XUInt64.ToHexString((UInt64)value, withPrefix);
		}
		#endregion ToHexString()
		#endregion ToString()
		#region Parse
		/// <summary>
		/// Runs Library.Access() once, before any member of this class is first used, including the
		/// formatting methods above.
		/// </summary>
		static XUIntPtr()
		{
			Library.Access();
		}
		#region HexParse()
		/// <summary>
		/// Parsing here is hex only. Each overload forwards to XHexParser with UIntPtr as the type
		/// argument and passes src, options and def through unchanged.
		/// </summary>
		public static UIntPtr HexParse(string src)
		{
			return XHexParser.Parse<UIntPtr>(src);
		}
		public static UIntPtr HexParse(string src, UIntPtr def)
		{
			return XHexParser.Parse<UIntPtr>(src, def);
		}
		public static UIntPtr HexParse(string src, XHexParseOptions options)
		{
			return XHexParser.Parse<UIntPtr>(src, options);
		}
		public static UIntPtr HexParse(string src, XHexParseOptions options, UIntPtr def)
		{
			return XHexParser.Parse<UIntPtr>(src, options, def);
		}
		/// <summary>
		/// Try forms return XHexParser's bool as is. Overloads with e also hand back its
		/// XParseValueException instead of throwing it here.
		/// </summary>
		public static bool TryHexParse(string src, out UIntPtr dst)
		{
			return XHexParser.TryParse<UIntPtr>(src, out dst);
		}
		public static bool TryHexParse(string src, UIntPtr def, out UIntPtr dst)
		{
			return XHexParser.TryParse<UIntPtr>(src, def, out dst);
		}
		public static bool TryHexParse(string src, out UIntPtr dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UIntPtr>(src, out dst, out e);
		}
		public static bool TryHexParse(string src, UIntPtr def, out UIntPtr dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UIntPtr>(src, def, out dst, out e);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, out UIntPtr dst)
		{
			return XHexParser.TryParse<UIntPtr>(src, options, out dst);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, UIntPtr def, out UIntPtr dst)
		{
			return XHexParser.TryParse<UIntPtr>(src, options, def, out dst);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, out UIntPtr dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UIntPtr>(src, options, out dst, out e);
		}
		public static bool TryHexParse(string src, XHexParseOptions options, UIntPtr def, out UIntPtr dst, out XParseValueException e)
		{
			return XHexParser.TryParse<UIntPtr>(src, options, def, out dst, out e);
		}
		#endregion HexParse()
		#endregion Parse
	}
}
