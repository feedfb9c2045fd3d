/*
 * Formats decimals without regard to culture and provides Parse, ParseInvariant, TryParse and
 * TryParseInvariant overloads for decimal, each forwarding straight to one of two generic helpers.
 * Overloads that take NumberStyles, and every Invariant overload, go to XNumParser; those taking
 * only a source, a default or an IFormatProvider go to XValueParser. Each variant comes as a
 * throwing form, a form returning a success flag, and a form that also returns the
 * XParseValueException, each with and without a default value.
 */
using System;
using System.Globalization;

namespace XHelpers {

	public static class XDecimal {
		/// <summary>
		/// For decimal the G specifier keeps the stored scale and never switches to an exponent,
		/// and InvariantInfo fixes the separator as a period: 1.50m gives "1.50" and 100m gives
		/// "100" under every culture.
		/// </summary>
		public static string ToNormalString ( decimal value ) {
			return value.ToString ( "G", NumberFormatInfo.InvariantInfo );
		}

		#region Parse specializations

		/// <summary>
		/// The static constructor makes Library.Access run once, before the first call to any
		/// member here.
		/// </summary>
		static XDecimal () { Library.Access (); }

		/// <summary>
		/// Without styles the call goes to XValueParser, not XNumParser, so which number styles
		/// apply is up to that helper.
		/// </summary>
		public static decimal Parse ( string src ) {
			return XValueParser.Parse<decimal> ( src );
		}
		public static decimal Parse ( string src, decimal def ) {
			return XValueParser.Parse<decimal> ( src, def );
		}
		/// <summary>
		/// Adding NumberStyles switches the target to XNumParser, and the styles are passed on
		/// unchanged.
		/// </summary>
		public static decimal Parse ( string src, NumberStyles styles ) {
			return XNumParser.Parse<decimal> ( src, styles );
		}
		public static decimal Parse ( string src, NumberStyles styles, decimal def ) {
			return XNumParser.Parse<decimal> ( src, styles, def );
		}
		/// <summary>
		/// A provider alone still routes to XValueParser; only overloads that name NumberStyles
		/// change helper.
		/// </summary>
		public static decimal Parse ( string src, IFormatProvider provider ) {
			return XValueParser.Parse<decimal> ( src, provider );
		}
		public static decimal Parse ( string src, IFormatProvider provider, decimal def ) {
			return XValueParser.Parse<decimal> ( src, provider, def );
		}
		/// <summary>
		/// Styles come before provider here, the order decimal.Parse(string, NumberStyles,
		/// IFormatProvider) uses and the reverse of the DateTime helpers.
		/// </summary>
		public static decimal Parse ( string src, NumberStyles styles, IFormatProvider provider ) {
			return XNumParser.Parse<decimal> ( src, styles, provider );
		}
		public static decimal Parse ( string src, NumberStyles styles, IFormatProvider provider, decimal def ) {
			return XNumParser.Parse<decimal> ( src, styles, provider, def );
		}

		/// <summary>
		/// No provider is passed from here; the culture handling is left to
		/// XNumParser.ParseInvariant.
		/// </summary>
		public static decimal ParseInvariant ( string src ) {
			return XNumParser.ParseInvariant<decimal> ( src );
		}
		public static decimal ParseInvariant ( string src, decimal def ) {
			return XNumParser.ParseInvariant<decimal> ( src, def );
		}
		public static decimal ParseInvariant ( string src, NumberStyles styles ) {
			return XNumParser.ParseInvariant<decimal> ( src, styles );
		}
		public static decimal ParseInvariant ( string src, NumberStyles styles, decimal def ) {
			return XNumParser.ParseInvariant<decimal> ( src, styles, def );
		}

		/// <summary>
		/// The Try forms keep the same routing as the Parse forms but return a flag instead of
		/// throwing.
		/// </summary>
		public static bool TryParse ( string src, out decimal dst ) {
			return XValueParser.TryParse<decimal> ( src, out dst );
		}
		public static bool TryParse ( string src, decimal def, out decimal dst ) {
			return XValueParser.TryParse<decimal> ( src, def, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, out decimal dst ) {
			return XNumParser.TryParse<decimal> ( src, styles, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, decimal def, out decimal dst ) {
			return XNumParser.TryParse<decimal> ( src, styles, def, out dst );
		}
		public static bool TryParse ( string src, IFormatProvider provider, out decimal dst ) {
			return XValueParser.TryParse<decimal> ( src, provider, out dst );
		}
		public static bool TryParse ( string src, IFormatProvider provider, decimal def, out decimal dst ) {
			return XValueParser.TryParse<decimal> ( src, provider, def, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, out decimal dst ) {
			return XNumParser.TryParse<decimal> ( src, styles, provider, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, decimal def, out decimal dst ) {
			return XNumParser.TryParse<decimal> ( src, styles, provider, def, out dst );
		}

		/// <summary>
		/// Every TryParseInvariant overload goes to XNumParser, whether or not styles are given.
		/// </summary>
		public static bool TryParseInvariant ( string src, out decimal dst ) {
			return XNumParser.TryParseInvariant<decimal> ( src, out dst );
		}
		public static bool TryParseInvariant ( string src, decimal def, out decimal dst ) {
			return XNumParser.TryParseInvariant<decimal> ( src, def, out dst );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, out decimal dst ) {
			return XNumParser.TryParseInvariant<decimal> ( src, styles, out dst );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, decimal def, out decimal dst ) {
			return XNumParser.TryParseInvariant<decimal> ( src, styles, def, out dst );
		}

		/// <summary>
		/// These overloads also return the failure as an out XParseValueException, so a caller can
		/// log it or throw it later.
		/// </summary>
		public static bool TryParse ( string src, out decimal dst, out XParseValueException e ) {
			return XValueParser.TryParse<decimal> ( src, out dst, out e );
		}
		public static bool TryParse ( string src, decimal def, out decimal dst, out XParseValueException e ) {
			return XValueParser.TryParse<decimal> ( src, def, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, out decimal dst, out XParseValueException e ) {
			return XNumParser.TryParse<decimal> ( src, styles, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, decimal def, out decimal dst, out XParseValueException e ) {
			return XNumParser.TryParse<decimal> ( src, styles, def, out dst, out e );
		}
		public static bool TryParse ( string src, IFormatProvider provider, out decimal dst, out XParseValueException e ) {
			return XValueParser.TryParse<decimal> ( src, provider, out dst, out e );
		}
		public static bool TryParse ( string src, IFormatProvider provider, decimal def, out decimal dst, out XParseValueException e ) {
			return XValueParser.TryParse<decimal> ( src, provider, def, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, out decimal dst, out XParseValueException e ) {
			return XNumParser.TryParse<decimal> ( src, styles, provider, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, decimal def, out decimal dst, out XParseValueException e ) {
			return XNumParser.TryParse<decimal> ( src, styles, provider, def, out dst, out e );
		}

		/// <summary>
		/// The invariant Try forms with an exception output follow the same XNumParser routing as
		/// those without it.
		/// </summary>
		public static bool TryParseInvariant ( string src, out decimal dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<decimal> ( src, out dst, out e );
		}
		public static bool TryParseInvariant ( string src, decimal def, out decimal dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<decimal> ( src, def, out dst, out e );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, out decimal dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<decimal> ( src, styles, out dst, out e );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, decimal def, out decimal dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<decimal> ( src, styles, def, out dst, out e );
		}

		#endregion
	}

}
