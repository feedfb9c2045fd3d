/*
 * Formats doubles in exponent form without regard to culture and provides Parse, ParseInvariant,
 * TryParse and TryParseInvariant overloads for double that forward straight to two generic
 * helpers. Overloads that take NumberStyles, and every Invariant overload, go to XNumParser; those
 * taking only a source, a default or an IFormatProvider go to XValueParser. Each variant comes as
 * a throwing form, a flag-returning form and a form that also returns the XParseValueException,
 * with and without a default.
 */
using System;
using System.Globalization;

namespace XHelpers {

	public static class XDouble {
		/// <summary>
		/// The E specifier without precision writes six digits after the point and at least three
		/// exponent digits, so 1234.5 gives "1.234500E+003"; values that agree in their first seven
		/// significant digits print alike, as 0.1 + 0.2 and 0.3 both give "3.000000E-001".
		/// </summary>
		public static string ToNormalString ( double value ) {
			return value.ToString ( "E", NumberFormatInfo.InvariantInfo );
		}

		#region Parse specializations

		/// <summary>
		/// The static constructor makes Library.Access run once, before the first call to any
		/// member here.
		/// </summary>
		static XDouble () { Library.Access (); }

		/// <summary>
		/// Without styles or provider the call goes to XValueParser with only the source.
		/// </summary>
		public static double Parse ( string src ) {
			return XValueParser.Parse<double> ( src );
		}
		public static double Parse ( string src, double def ) {
			return XValueParser.Parse<double> ( src, def );
		}
		/// <summary>
		/// Any overload naming NumberStyles routes to XNumParser and passes the styles through
		/// unchanged.
		/// </summary>
		public static double Parse ( string src, NumberStyles styles ) {
			return XNumParser.Parse<double> ( src, styles );
		}
		public static double Parse ( string src, NumberStyles styles, double def ) {
			return XNumParser.Parse<double> ( src, styles, def );
		}
		/// <summary>
		/// A provider alone keeps the call on XValueParser.
		/// </summary>
		public static double Parse ( string src, IFormatProvider provider ) {
			return XValueParser.Parse<double> ( src, provider );
		}
		public static double Parse ( string src, IFormatProvider provider, double def ) {
			return XValueParser.Parse<double> ( src, provider, def );
		}
		/// <summary>
		/// Styles come before provider, the order double.Parse(string, NumberStyles,
		/// IFormatProvider) uses.
		/// </summary>
		public static double Parse ( string src, NumberStyles styles, IFormatProvider provider ) {
			return XNumParser.Parse<double> ( src, styles, provider );
		}
		public static double Parse ( string src, NumberStyles styles, IFormatProvider provider, double def ) {
			return XNumParser.Parse<double> ( src, styles, provider, def );
		}

		/// <summary>
		/// No provider is passed from here; culture handling is left to XNumParser.ParseInvariant.
		/// </summary>
		public static double ParseInvariant ( string src ) {
			return XNumParser.ParseInvariant<double> ( src );
		}
		public static double ParseInvariant ( string src, double def ) {
			return XNumParser.ParseInvariant<double> ( src, def );
		}
		public static double ParseInvariant ( string src, NumberStyles styles ) {
			return XNumParser.ParseInvariant<double> ( src, styles );
		}
		public static double ParseInvariant ( string src, NumberStyles styles, double def ) {
			return XNumParser.ParseInvariant<double> ( src, styles, def );
		}

		/// <summary>
		/// The Try forms mirror the Parse forms and their routing, returning a flag instead of
		/// throwing.
		/// </summary>
		public static bool TryParse ( string src, out double dst ) {
			return XValueParser.TryParse<double> ( src, out dst );
		}
		public static bool TryParse ( string src, double def, out double dst ) {
			return XValueParser.TryParse<double> ( src, def, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, out double dst ) {
			return XNumParser.TryParse<double> ( src, styles, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, double def, out double dst ) {
			return XNumParser.TryParse<double> ( src, styles, def, out dst );
		}
		public static bool TryParse ( string src, IFormatProvider provider, out double dst ) {
			return XValueParser.TryParse<double> ( src, provider, out dst );
		}
		public static bool TryParse ( string src, IFormatProvider provider, double def, out double dst ) {
			return XValueParser.TryParse<double> ( src, provider, def, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, out double dst ) {
			return XNumParser.TryParse<double> ( src, styles, provider, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, double def, out double dst ) {
			return XNumParser.TryParse<double> ( src, styles, provider, def, out dst );
		}

		/// <summary>
		/// Every TryParseInvariant overload goes to XNumParser, with or without styles.
		/// </summary>
		public static bool TryParseInvariant ( string src, out double dst ) {
			return XNumParser.TryParseInvariant<double> ( src, out dst );
		}
		public static bool TryParseInvariant ( string src, double def, out double dst ) {
			return XNumParser.TryParseInvariant<double> ( src, def, out dst );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, out double dst ) {
			return XNumParser.TryParseInvariant<double> ( src, styles, out dst );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, double def, out double dst ) {
			return XNumParser.TryParseInvariant<double> ( src, styles, def, out dst );
		}

		/// <summary>
		/// These overloads also return the failure as an out XParseValueException for later
		/// inspection or throwing.
		/// </summary>
		public static bool TryParse ( string src, out double dst, out XParseValueException e ) {
			return XValueParser.TryParse<double> ( src, out dst, out e );
		}
		public static bool TryParse ( string src, double def, out double dst, out XParseValueException e ) {
			return XValueParser.TryParse<double> ( src, def, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, out double dst, out XParseValueException e ) {
			return XNumParser.TryParse<double> ( src, styles, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, double def, out double dst, out XParseValueException e ) {
			return XNumParser.TryParse<double> ( src, styles, def, out dst, out e );
		}
		public static bool TryParse ( string src, IFormatProvider provider, out double dst, out XParseValueException e ) {
			return XValueParser.TryParse<double> ( src, provider, out dst, out e );
		}
		public static bool TryParse ( string src, IFormatProvider provider, double def, out double dst, out XParseValueException e ) {
			return XValueParser.TryParse<double> ( src, provider, def, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, out double dst, out XParseValueException e ) {
			return XNumParser.TryParse<double> ( src, styles, provider, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, double def, out double dst, out XParseValueException e ) {
			return XNumParser.TryParse<double> ( src, styles, provider, def, out dst, out e );
		}

		/// <summary>
		/// The invariant forms with an exception output keep the XNumParser routing.
		/// </summary>
		public static bool TryParseInvariant ( string src, out double dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<double> ( src, out dst, out e );
		}
		public static bool TryParseInvariant ( string src, double def, out double dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<double> ( src, def, out dst, out e );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, out double dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<double> ( src, styles, out dst, out e );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, double def, out double dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<double> ( src, styles, def, out dst, out e );
		}

		#endregion
	}

}
