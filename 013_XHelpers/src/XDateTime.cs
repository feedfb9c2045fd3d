/*
 * Converts between ticks and milliseconds, measures elapsed time, and offers Parse, ParseExact,
 * TryParse and TryParseExact overloads for DateTime. Each parse overload packs its optional
 * provider and styles into an object array and forwards, directly or through the private
 * exact-format chain, to XValueParser. The overloads differ only in which array they build and
 * whether they pass a default. The exact-format overloads all meet in the last TryParseExactEx
 * overload, which lays out source, format and extra arguments in one array. The throwing exact
 * forms sit on top of the trying forms: ParseExactEx calls TryParseExactEx and throws the
 * exception it reports.
 */
using System;
using System.Globalization;

namespace XHelpers {

	public static class XDateTime {
		/// <summary>
		/// Integer division by TimeSpan.TicksPerMillisecond (10,000) truncates toward zero, so
		/// 25,000 ticks gives 2 and -25,000 gives -2; sub-millisecond remainders are dropped, not
		/// rounded.
		/// </summary>
		public static long TicksToMilliseconds ( long ticks ) {
			return ticks / TimeSpan.TicksPerMillisecond;
		}
		/// <summary>
		/// Unlike the reverse conversion this one can exceed the long range, so the multiply is
		/// checked and throws OverflowException instead of wrapping; 3 ms gives 30,000 ticks, and
		/// any magnitude above long.MaxValue / 10,000 (about 922 trillion ms) throws.
		/// </summary>
		public static long MillisecondsToTicks ( long milliseconds ) {
			return checked ( milliseconds * TimeSpan.TicksPerMillisecond );
		}
		/// <summary>
		/// DateTime.Now is local time, and DateTime subtraction compares ticks without regard to
		/// Kind, so since must also be local for the result to be real elapsed time.
		/// </summary>
		public static long ElapsedMilliseconds ( DateTime since ) {
			return ElapsedMilliseconds ( since, DateTime.Now );
		}
		/// <summary>
		/// The result is negative when to precedes from, and it is truncated to whole milliseconds:
		/// a gap of 19,999 ticks reports 1.
		/// </summary>
		public static long ElapsedMilliseconds ( DateTime from, DateTime to ) {
			return TicksToMilliseconds ( ( to - from ).Ticks );
		}
		#region Parse specializations

		/// <summary>
		/// A static constructor runs once, before the first use of any static member, so
		/// Library.Access is called before any member of this class runs, including the conversions
		/// declared above it.
		/// </summary>
		static XDateTime () { Library.Access (); }

		/// <summary>
		/// An empty array means no provider and no styles; the non-exact path leaves those slots
		/// out, whereas the exact path pads a missing provider with a null slot.
		/// </summary>
		public static DateTime Parse ( string src ) {
			return XValueParser
				.Parse<DateTime> ( src, new object[0] );
		}
		/// <summary>
		/// Each overload with a trailing def mirrors the one before it and only adds def as the
		/// last argument to XValueParser.
		/// </summary>
		public static DateTime Parse ( string src, DateTime def ) {
			return XValueParser
				.Parse<DateTime> ( src, new object[0], def );
		}
		public static DateTime Parse ( string src, IFormatProvider provider ) {
			return XValueParser
				.Parse<DateTime> ( src, new object[] { provider } );
		}
		public static DateTime Parse ( string src, IFormatProvider provider, DateTime def ) {
			return XValueParser
				.Parse<DateTime> ( src, new object[] { provider }, def );
		}
		/// <summary>
		/// Provider comes before styles in the array, the same order as DateTime.Parse(string,
		/// IFormatProvider, DateTimeStyles).
		/// </summary>
		public static DateTime Parse ( string src, IFormatProvider provider, DateTimeStyles styles ) {
			return XValueParser
				.Parse<DateTime> ( src, new object[] { provider, styles } );
		}
		public static DateTime Parse ( string src, IFormatProvider provider, DateTimeStyles styles, DateTime def ) {
			return XValueParser
				.Parse<DateTime> ( src, new object[] { provider, styles }, def );
		}

		/// <summary>
		/// The provider is fixed to DateTimeFormatInfo.InvariantInfo, so the current culture does
		/// not affect the result; there is no invariant overload that takes styles.
		/// </summary>
		public static DateTime ParseInvariant ( string src ) {
			return XValueParser
				.Parse<DateTime> ( src, new object[] { DateTimeFormatInfo.InvariantInfo } );
		}
		public static DateTime ParseInvariant ( string src, DateTime def ) {
			return XValueParser
				.Parse<DateTime> ( src, new object[] { DateTimeFormatInfo.InvariantInfo }, def );
		}

		/// <summary>
		/// Passes null for the extra arguments; TryParseExactEx turns that into one null provider
		/// slot, so the final array is [src, format, null].
		/// </summary>
		public static DateTime ParseExact ( string src, string format ) {
			return ParseExactEx ( src, format, null );
		}
		/// <summary>
		/// The DateTime def is lifted to DateTime? here, so a supplied default is never null in the
		/// chain, while the overloads without def send null.
		/// </summary>
		public static DateTime ParseExact ( string src, string format, DateTime def ) {
			return ParseExactEx ( src, format, null, def: def );
		}

		public static DateTime ParseExact ( string src, string format, IFormatProvider provider ) {
			return ParseExactEx ( src, format, new object[] { provider } );
		}
		public static DateTime ParseExact ( string src, string format, IFormatProvider provider, DateTime def ) {
			return ParseExactEx ( src, format, new object[] { provider }, def: def );
		}

		/// <summary>
		/// Builds [provider, styles]; once src and format are prepended the array has four entries,
		/// matching DateTime.ParseExact(string, string, IFormatProvider, DateTimeStyles).
		/// </summary>
		public static DateTime ParseExact ( string src, string format, IFormatProvider provider, DateTimeStyles styles ) {
			return ParseExactEx ( src, format, new object[] { provider, styles } );
		}
		public static DateTime ParseExact ( string src, string format, IFormatProvider provider, DateTimeStyles styles, DateTime def ) {
			return ParseExactEx ( src, format, new object[] { provider, styles }, def: def );
		}

		public static DateTime ParseExactInvariant ( string src, string format ) {
			return ParseExactEx ( src, format, new object[] { DateTimeFormatInfo.InvariantInfo } );
		}
		public static DateTime ParseExactInvariant ( string src, string format, DateTime def ) {
			return ParseExactEx ( src, format, new object[] { DateTimeFormatInfo.InvariantInfo }, def: def );
		}

		/// <summary>
		/// def: null is how the chain records that no default was supplied.
		/// </summary>
		private static DateTime ParseExactEx ( string src, string format, object[] additionalParams ) {
			return ParseExactEx ( src, format, additionalParams, def: null );
		}
		/// <summary>
		/// On failure it throws the XParseValueException object that TryParseExactEx reported
		/// through e, rather than building a new exception here.
		/// </summary>
		private static DateTime ParseExactEx ( string src, string format, object[] additionalParams, DateTime? def ) {
			DateTime dst;
			XParseValueException e;

			if ( !TryParseExactEx ( src, format, additionalParams, def, out dst, out e ) ) throw e;

			return dst;
		}

		/// <summary>
		/// The TryParse overloads match the Parse overloads one for one and send the same
		/// extra-argument arrays, but return a success flag instead of throwing.
		/// </summary>
		public static bool TryParse ( string src, out DateTime dst ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[0], out dst );
		}
		public static bool TryParse ( string src, DateTime def, out DateTime dst ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[0], def, out dst );
		}
		public static bool TryParse ( string src, IFormatProvider provider, out DateTime dst ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { provider }, out dst );
		}
		public static bool TryParse ( string src, IFormatProvider provider, DateTime def, out DateTime dst ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { provider }, def, out dst );
		}
		public static bool TryParse ( string src, IFormatProvider provider, DateTimeStyles styles, out DateTime dst ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { provider, styles }, out dst );
		}
		public static bool TryParse ( string src, IFormatProvider provider, DateTimeStyles styles, DateTime def, out DateTime dst ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { provider, styles }, def, out dst );
		}

		public static bool TryParseInvariant ( string src, out DateTime dst ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { DateTimeFormatInfo.InvariantInfo }, out dst );
		}
		public static bool TryParseInvariant ( string src, DateTime def, out DateTime dst ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { DateTimeFormatInfo.InvariantInfo }, def, out dst );
		}

		public static bool TryParseExact ( string src, string format, out DateTime dst ) {
			return TryParseExactEx ( src, format, null, out dst );
		}
		public static bool TryParseExact ( string src, string format, DateTime def, out DateTime dst ) {
			return TryParseExactEx ( src, format, null, def: def, dst: out dst );
		}

		public static bool TryParseExact ( string src, string format, IFormatProvider provider, out DateTime dst ) {
			return TryParseExactEx ( src, format, new object[] { provider }, out dst );
		}
		public static bool TryParseExact ( string src, string format, IFormatProvider provider, DateTime def, out DateTime dst ) {
			return TryParseExactEx ( src, format, new object[] { provider }, def: def, dst: out dst );
		}

		public static bool TryParseExact ( string src, string format, IFormatProvider provider, DateTimeStyles styles, out DateTime dst ) {
			return TryParseExactEx ( src, format, new object[] { provider, styles }, out dst );
		}
		public static bool TryParseExact ( string src, string format, IFormatProvider provider, DateTimeStyles styles, DateTime def, out DateTime dst ) {
			return TryParseExactEx ( src, format, new object[] { provider, styles }, def: def, dst: out dst );
		}

		public static bool TryParseExactInvariant ( string src, string format, out DateTime dst ) {
			return TryParseExactEx ( src, format, new object[] { DateTimeFormatInfo.InvariantInfo }, out dst );
		}
		public static bool TryParseExactInvariant ( string src, string format, DateTime def, out DateTime dst ) {
			return TryParseExactEx ( src, format, new object[] { DateTimeFormatInfo.InvariantInfo }, def: def, dst: out dst );
		}

		private static bool TryParseExactEx ( string src, string format, object[] additionalParams, out DateTime dst ) {
			return TryParseExactEx ( src, format, additionalParams, def: null, dst: out dst );
		}
		/// <summary>
		/// Drops the exception reported by the full overload, for callers that only need the
		/// success flag.
		/// </summary>
		private static bool TryParseExactEx ( string src, string format, object[] additionalParams, DateTime? def, out DateTime dst ) {
			XParseValueException e;
			return TryParseExactEx ( src, format, additionalParams, def, out dst, out e );
		}

		/// <summary>
		/// These overloads also return the failure as an out XParseValueException, so a caller can
		/// inspect it or throw it later, as ParseExactEx does.
		/// </summary>
		public static bool TryParse ( string src, out DateTime dst, out XParseValueException e ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[0], out dst, out e );
		}
		public static bool TryParse ( string src, DateTime def, out DateTime dst, out XParseValueException e ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[0], def, out dst, out e );
		}
		public static bool TryParse ( string src, IFormatProvider provider, out DateTime dst, out XParseValueException e ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { provider }, out dst, out e );
		}
		public static bool TryParse ( string src, IFormatProvider provider, DateTime def, out DateTime dst, out XParseValueException e ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { provider }, def, out dst, out e );
		}
		public static bool TryParse ( string src, IFormatProvider provider, DateTimeStyles styles, out DateTime dst, out XParseValueException e ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { provider, styles }, out dst, out e );
		}
		public static bool TryParse ( string src, IFormatProvider provider, DateTimeStyles styles, DateTime def, out DateTime dst, out XParseValueException e ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { provider, styles }, def, out dst, out e );
		}

		public static bool TryParseInvariant ( string src, out DateTime dst, out XParseValueException e ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { DateTimeFormatInfo.InvariantInfo }, out dst, out e );
		}
		public static bool TryParseInvariant ( string src, DateTime def, out DateTime dst, out XParseValueException e ) {
			return XValueParser
				.TryParse<DateTime> ( src, new object[] { DateTimeFormatInfo.InvariantInfo }, def, out dst, out e );
		}

		public static bool TryParseExact ( string src, string format, out DateTime dst, out XParseValueException e ) {
			return TryParseExactEx ( src, format, null, out dst, out e );
		}
		public static bool TryParseExact ( string src, string format, DateTime def, out DateTime dst, out XParseValueException e ) {
			return TryParseExactEx ( src, format, null, def: def, dst: out dst, e: out e );
		}

		public static bool TryParseExact ( string src, string format, IFormatProvider provider, out DateTime dst, out XParseValueException e ) {
			return TryParseExactEx ( src, format, new object[] { provider }, out dst, out e );
		}
		public static bool TryParseExact ( string src, string format, IFormatProvider provider, DateTime def, out DateTime dst, out XParseValueException e ) {
			return TryParseExactEx ( src, format, new object[] { provider }, def: def, dst: out dst, e: out e );
		}

		public static bool TryParseExact ( string src, string format, IFormatProvider provider, DateTimeStyles styles, out DateTime dst, out XParseValueException e ) {
			return TryParseExactEx ( src, format, new object[] { provider, styles }, out dst, out e );
		}
		public static bool TryParseExact ( string src, string format, IFormatProvider provider, DateTimeStyles styles, DateTime def, out DateTime dst, out XParseValueException e ) {
			return TryParseExactEx ( src, format, new object[] { provider, styles }, def: def, dst: out dst, e: out e );
		}

		public static bool TryParseExactInvariant ( string src, string format, out DateTime dst, out XParseValueException e ) {
			return TryParseExactEx ( src, format, new object[] { DateTimeFormatInfo.InvariantInfo }, out dst, out e );
		}
		public static bool TryParseExactInvariant ( string src, string format, DateTime def, out DateTime dst, out XParseValueException e ) {
			return TryParseExactEx ( src, format, new object[] { DateTimeFormatInfo.InvariantInfo }, def: def, dst: out dst, e: out e );
		}

		private static bool TryParseExactEx ( string src, string format, object[] additionalParams, out DateTime dst, out XParseValueException e ) {
			return TryParseExactEx ( src, format, additionalParams, def: null, dst: out dst, e: out e );
		}
		/// <summary>
		/// Every exact-format path ends here. DateTime.ParseExact has no overload that takes only
		/// the string and the format, so a null additionalParams becomes a single null element and
		/// the provider slot always exists.
		/// </summary>
		private static bool TryParseExactEx ( string src, string format, object[] additionalParams, DateTime? def, out DateTime dst, out XParseValueException e ) {
			if ( additionalParams == null ) additionalParams = new object[] { null };
			// Two extra slots hold src and format; the sum is checked so an overflow throws rather
			// than giving a bad length. Example: [provider, styles] gives length 4.
			object[] parseParams = new object[checked ( additionalParams.Length + 2 )];
			// src and format go first, in DateTime.ParseExact parameter order; additionalParams
			// itself is only copied from, not changed.
			parseParams[0] = src;
			parseParams[1] = format;
			// The target index comes from XArray.RelativeIndex, and the array has exactly
			// additionalParams.Length free slots after the first two. For ParseExactInvariant(s,
			// f) the result is [s, f, InvariantInfo].
			additionalParams
				.CopyTo ( parseParams, XArray.RelativeIndex ( additionalParams, 2 ) );
			// src goes in both on its own and as parseParams[0], and TryParseEx gets the name
			// ParseExact together with the prepared array and the nullable default.
			return XValueParser
				.TryParseEx<DateTime> ( src, "ParseExact", parseParams, def, out dst, out e );
		}

		#endregion
	}

}
