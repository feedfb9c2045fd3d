/*
 * Thin overloads over XValueParser for numeric parsing with explicit NumberStyles. Each overload
 * that takes styles packs the styles and provider into an argument array. XValueParser places that
 * array after the source string when it invokes the target type's static Parse by reflection, so T
 * needs a Parse taking a string, styles and a provider. Overloads without a provider read
 * NumberFormatInfo.CurrentInfo at call time, and the Invariant ones use
 * NumberFormatInfo.InvariantInfo. A def value is returned when the trimmed text is empty, and the
 * TryParse forms report failures as XParseValueException instead of throwing.
 */
using System;
using System.Globalization;

using Ops = XHelpers.XOps;
using GTC = XHelpers.XGenericTypeCheck;
using VP = XHelpers.XValueParser;

namespace XHelpers
{
	public static class XNumParser
	{
		static XNumParser()
		{
			Library.Access();
		}

		public static T Parse<T>( string src, NumberStyles styles )
			where T : struct
		{
			return Parse<T>( src, styles, NumberFormatInfo.CurrentInfo );
		}
		public static T Parse<T>( string src, NumberStyles styles, T def )
			where T : struct
		{
			return Parse<T>( src, styles, NumberFormatInfo.CurrentInfo, def );
		}
		public static T Parse<T>( string src, NumberStyles styles, IFormatProvider provider )
			where T : struct
		{
			// Example: Parse<int>("1,000", NumberStyles.AllowThousands,
			// NumberFormatInfo.InvariantInfo) yields 1000. Without AllowThousands the comma raises
			// a FormatException, which surfaces as an XParseValueException.
			return VP.Parse<T>( src, new object[]{ styles, provider } );
		}
		public static T Parse<T>( string src, NumberStyles styles, IFormatProvider provider, T def )
			where T : struct
		{
			return VP.Parse<T>( src, new object[]{ styles, provider }, def );
		}
		/// <summary>
		/// Without styles only the provider is passed, so the type's own Parse(string,
		/// IFormatProvider) applies its default style. For int that default accepts a leading sign
		/// and surrounding spaces but not thousands separators.
		/// </summary>
		public static T ParseInvariant<T>( string src )
			where T : struct
		{
			return VP.Parse<T>( src, NumberFormatInfo.InvariantInfo );
		}
		public static T ParseInvariant<T>( string src, T def )
			where T : struct
		{
			return VP.Parse<T>( src, NumberFormatInfo.InvariantInfo, def );
		}
		public static T ParseInvariant<T>( string src, NumberStyles styles )
			where T : struct
		{
			return Parse<T>( src, styles, NumberFormatInfo.InvariantInfo );
		}
		public static T ParseInvariant<T>( string src, NumberStyles styles, T def )
			where T : struct
		{
			return Parse<T>( src, styles, NumberFormatInfo.InvariantInfo, def );
		}

		/// <summary>
		/// Uses the same argument packing as Parse, but a failure returns false with dst set to
		/// default(T) instead of throwing.
		/// </summary>
		public static bool TryParse<T>( string src, NumberStyles styles, out T dst )
			where T : struct
		{
			return TryParse<T>( src, styles, NumberFormatInfo.CurrentInfo, out dst );
		}
		public static bool TryParse<T>( string src, NumberStyles styles, T def, out T dst )
			where T : struct
		{
			return TryParse<T>( src, styles, NumberFormatInfo.CurrentInfo, def, out dst );
		}
		public static bool TryParse<T>( string src, NumberStyles styles, IFormatProvider provider, out T dst )
			where T : struct
		{
			return VP.TryParse<T>( src, new object[]{ styles, provider }, out dst );
		}
		/// <summary>
		/// When src is blank, def is returned with true; non-blank text that fails to parse still
		/// yields false.
		/// </summary>
		public static bool TryParse<T>( string src, NumberStyles styles, IFormatProvider provider, T def, out T dst )
			where T : struct
		{
			return VP.TryParse<T>( src, new object[]{ styles, provider }, def, out dst );
		}
		public static bool TryParseInvariant<T>( string src, out T dst )
			where T : struct
		{
			return VP.TryParse<T>( src, NumberFormatInfo.InvariantInfo, out dst );
		}
		public static bool TryParseInvariant<T>( string src, T def, out T dst )
			where T : struct
		{
			return VP.TryParse<T>( src, NumberFormatInfo.InvariantInfo, def, out dst );
		}
		public static bool TryParseInvariant<T>( string src, NumberStyles styles, out T dst )
			where T : struct
		{
			return TryParse<T>( src, styles, NumberFormatInfo.InvariantInfo, out dst );
		}
		public static bool TryParseInvariant<T>( string src, NumberStyles styles, T def, out T dst )
			where T : struct
		{
			return TryParse<T>( src, styles, NumberFormatInfo.InvariantInfo, def, out dst );
		}

		/// <summary>
		/// These variants also hand back the XParseValueException, which holds the message of the
		/// FormatException or OverflowException raised by the type's Parse; e is null on success.
		/// </summary>
		public static bool TryParse<T>( string src, NumberStyles styles, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, styles, NumberFormatInfo.CurrentInfo, out dst, out e );
		}
		public static bool TryParse<T>( string src, NumberStyles styles, T def, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, styles, NumberFormatInfo.CurrentInfo, def, out dst, out e );
		}
		public static bool TryParse<T>( string src, NumberStyles styles, IFormatProvider provider, out T dst, out XParseValueException e )
			where T : struct
		{
			return VP.TryParse<T>( src, new object[]{ styles, provider }, out dst, out e );
		}
		public static bool TryParse<T>( string src, NumberStyles styles, IFormatProvider provider, T def, out T dst, out XParseValueException e )
			where T : struct
		{
			return VP.TryParse<T>( src, new object[]{ styles, provider }, def, out dst, out e );
		}
		public static bool TryParseInvariant<T>( string src, out T dst, out XParseValueException e )
			where T : struct
		{
			return VP.TryParse<T>( src, NumberFormatInfo.InvariantInfo, out dst, out e );
		}
		public static bool TryParseInvariant<T>( string src, T def, out T dst, out XParseValueException e )
			where T : struct
		{
			return VP.TryParse<T>( src, NumberFormatInfo.InvariantInfo, def, out dst, out e );
		}
		public static bool TryParseInvariant<T>( string src, NumberStyles styles, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, styles, NumberFormatInfo.InvariantInfo, out dst, out e );
		}
		public static bool TryParseInvariant<T>( string src, NumberStyles styles, T def, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, styles, NumberFormatInfo.InvariantInfo, def, out dst, out e );
		}
	}
}
