/*
 * Formats 16-bit integers without regard to culture and provides Parse, ParseInvariant, TryParse
 * and TryParseInvariant overloads for short that forward straight to two generic helpers.
 * Overloads that take NumberStyles, and every Invariant overload, go to XNumParser; those taking
 * only a source, a default or an IFormatProvider go to XValueParser. Each variant comes as a
 * throwing form, a flag-returning form and a form that also returns the XParseValueException, with
 * and without a default; any result lies in -32,768 to 32,767.
 */
using System;
using System.Globalization;

namespace XHelpers {

	public static class XInt16 {
		/// <summary>
		/// G on short writes plain digits with no group separators, and InvariantInfo fixes the
		/// minus sign, so -5 gives "-5" and 32767 gives "32767" under every culture.
		/// </summary>
		public static string ToNormalString ( short value ) {
			return value.ToString ( "G", NumberFormatInfo.InvariantInfo );
		}

		#region Parse specializations

		/// <summary>
		/// The static constructor makes Library.Access run once, before the first call to any
		/// member here.
		/// </summary>
		static XInt16 () { Library.Access (); }

		/// <summary>
		/// Without styles or provider the call goes to XValueParser with only the source.
		/// </summary>
		public static short Parse ( string src ) {
			return XValueParser.Parse<short> ( src );
		}
		public static short Parse ( string src, short def ) {
			return XValueParser.Parse<short> ( src, def );
		}
		/// <summary>
		/// Any overload naming NumberStyles routes to XNumParser, which receives the styles
		/// unchanged.
		/// </summary>
		public static short Parse ( string src, NumberStyles styles ) {
			return XNumParser.Parse<short> ( src, styles );
		}
		public static short Parse ( string src, NumberStyles styles, short def ) {
			return XNumParser.Parse<short> ( src, styles, def );
		}
		/// <summary>
		/// A provider alone keeps the call on XValueParser.
		/// </summary>
		public static short Parse ( string src, IFormatProvider provider ) {
			return XValueParser.Parse<short> ( src, provider );
		}
		public static short Parse ( string src, IFormatProvider provider, short def ) {
			return XValueParser.Parse<short> ( src, provider, def );
		}
		/// <summary>
		/// Styles come before provider, the order short.Parse(string, NumberStyles,
		/// IFormatProvider) uses.
		/// </summary>
		public static short Parse ( string src, NumberStyles styles, IFormatProvider provider ) {
			return XNumParser.Parse<short> ( src, styles, provider );
		}
		public static short Parse ( string src, NumberStyles styles, IFormatProvider provider, short def ) {
			return XNumParser.Parse<short> ( src, styles, provider, def );
		}

		/// <summary>
		/// No provider is passed from here; culture handling is left to XNumParser.ParseInvariant.
		/// </summary>
		public static short ParseInvariant ( string src ) {
			return XNumParser.ParseInvariant<short> ( src );
		}
		public static short ParseInvariant ( string src, short def ) {
			return XNumParser.ParseInvariant<short> ( src, def );
		}
		public static short ParseInvariant ( string src, NumberStyles styles ) {
			return XNumParser.ParseInvariant<short> ( src, styles );
		}
		public static short ParseInvariant ( string src, NumberStyles styles, short def ) {
			return XNumParser.ParseInvariant<short> ( src, styles, def );
		}

		/// <summary>
		/// The Try forms mirror the Parse forms and their routing, returning a flag instead of
		/// throwing.
		/// </summary>
		public static bool TryParse ( string src, out short dst ) {
			return XValueParser.TryParse<short> ( src, out dst );
		}
		public static bool TryParse ( string src, short def, out short dst ) {
			return XValueParser.TryParse<short> ( src, def, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, out short dst ) {
			return XNumParser.TryParse<short> ( src, styles, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, short def, out short dst ) {
			return XNumParser.TryParse<short> ( src, styles, def, out dst );
		}
		public static bool TryParse ( string src, IFormatProvider provider, out short dst ) {
			return XValueParser.TryParse<short> ( src, provider, out dst );
		}
		public static bool TryParse ( string src, IFormatProvider provider, short def, out short dst ) {
			return XValueParser.TryParse<short> ( src, provider, def, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, out short dst ) {
			return XNumParser.TryParse<short> ( src, styles, provider, out dst );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, short def, out short dst ) {
			return XNumParser.TryParse<short> ( src, styles, provider, def, out dst );
		}

		/// <summary>
		/// Every TryParseInvariant overload goes to XNumParser, with or without styles.
		/// </summary>
		public static bool TryParseInvariant ( string src, out short dst ) {
			return XNumParser.TryParseInvariant<short> ( src, out dst );
		}
		public static bool TryParseInvariant ( string src, short def, out short dst ) {
			return XNumParser.TryParseInvariant<short> ( src, def, out dst );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, out short dst ) {
			return XNumParser.TryParseInvariant<short> ( src, styles, out dst );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, short def, out short dst ) {
			return XNumParser.TryParseInvariant<short> ( src, styles, def, out dst );
		}

		/// <summary>
		/// These overloads also return the failure as an out XParseValueException for later
		/// inspection or throwing.
		/// </summary>
		public static bool TryParse ( string src, out short dst, out XParseValueException e ) {
			return XValueParser.TryParse<short> ( src, out dst, out e );
		}
		public static bool TryParse ( string src, short def, out short dst, out XParseValueException e ) {
			return XValueParser.TryParse<short> ( src, def, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, out short dst, out XParseValueException e ) {
			return XNumParser.TryParse<short> ( src, styles, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, short def, out short dst, out XParseValueException e ) {
			return XNumParser.TryParse<short> ( src, styles, def, out dst, out e );
		}
		public static bool TryParse ( string src, IFormatProvider provider, out short dst, out XParseValueException e ) {
			return XValueParser.TryParse<short> ( src, provider, out dst, out e );
		}
		public static bool TryParse ( string src, IFormatProvider provider, short def, out short dst, out XParseValueException e ) {
			return XValueParser.TryParse<short> ( src, provider, def, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, out short dst, out XParseValueException e ) {
			return XNumParser.TryParse<short> ( src, styles, provider, out dst, out e );
		}
		public static bool TryParse ( string src, NumberStyles styles, IFormatProvider provider, short def, out short dst, out XParseValueException e ) {
			return XNumParser.TryParse<short> ( src, styles, provider, def, out dst, out e );
		}

		/// <summary>
		/// The invariant forms with an exception output keep the same XNumParser routing as the
		/// others.
		/// </summary>
		public static bool TryParseInvariant ( string src, out short dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<short> ( src, out dst, out e );
		}
		public static bool TryParseInvariant ( string src, short def, out short dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<short> ( src, def, out dst, out e );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, out short dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<short> ( src, styles, out dst, out e );
		}
		public static bool TryParseInvariant ( string src, NumberStyles styles, short def, out short dst, out XParseValueException e ) {
			return XNumParser.TryParseInvariant<short> ( src, styles, def, out dst, out e );
		}

		#endregion
	}

}
