/*
 * Generic parser for standard value types that calls the type's own static Parse method by
 * reflection. The argument array is the source string followed by any additional parameters, such
 * as a format provider or number styles. XMethodInfo.InvokeStaticMethod receives that array
 * together with the method name. All overloads converge on the six-argument TryParseEx, which
 * handles blank input, turns format and overflow failures into XParseValueException and lets other
 * exceptions propagate. ParseEx throws the returned exception, while the TryParse forms return
 * false with dst set to default(T). A nullable default stands in for blank text, and null means no
 * default was given.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Runtime.InteropServices;

using GTC = XHelpers.XGenericTypeCheck;

namespace XHelpers
{
	public static class XValueParser
	{
		static XValueParser()
		{
			Library.Access();
		}

		public static T Parse<T>( string src, [Optional] object[] additionalParams )
			where T : struct
		{
			return ParseEx<T>( src, additionalParams, null );
		}
		public static T Parse<T>( string src, [Optional] object[] additionalParams, T def )
			where T : struct
		{
			return ParseEx<T>( src, additionalParams, def );
		}
		public static T Parse<T>( string src )
			where T : struct
		{
			return Parse<T>( src, (object[])null );
		}
		public static T Parse<T>( string src, T def )
			where T : struct
		{
			return Parse<T>( src, (object[])null, def );
		}
		public static T Parse<T>( string src, IFormatProvider provider )
			where T : struct
		{
			return Parse<T>( src, new object[]{ provider } );
		}
		public static T Parse<T>( string src, IFormatProvider provider, T def )
			where T : struct
		{
			return Parse<T>( src, new object[]{ provider }, def );
		}
		public static T ParseInvariant<T>( string src )
			where T : struct
		{
			return Parse<T>( src, new object[]{ CultureInfo.InvariantCulture } );
		}
		public static T ParseInvariant<T>( string src, T def )
			where T : struct
		{
			return Parse<T>( src, new object[]{ CultureInfo.InvariantCulture }, def );
		}

		/// <summary>
		/// Example: Parse&lt;int&gt;("abc") fails inside int.Parse with a FormatException, which
		/// comes back as an XParseValueException carrying that message and is thrown here.
		/// </summary>
		internal static T ParseEx<T>( string src, [Optional] object[] additionalParams, T? def )
			where T : struct
		{
			T dst;
			XParseValueException exc;
			if( !TryParseEx<T>( src, additionalParams, def, out dst, out exc ) )
				throw exc;
			return dst;
		}

		public static bool TryParse<T>( string src, [Optional] object[] additionalParams, out T dst )
			where T : struct
		{
			return TryParseEx<T>( src, additionalParams, null, out dst );
		}
		public static bool TryParse<T>( string src, [Optional] object[] additionalParams, T def, out T dst )
			where T : struct
		{
			return TryParseEx<T>( src, additionalParams, def, out dst );
		}
		public static bool TryParse<T>( string src, out T dst )
			where T : struct
		{
			return TryParse<T>( src, (object[])null, out dst );
		}
		public static bool TryParse<T>( string src, T def, out T dst )
			where T : struct
		{
			return TryParse<T>( src, (object[])null, def, out dst );
		}
		public static bool TryParse<T>( string src, IFormatProvider provider, out T dst )
			where T : struct
		{
			return TryParse<T>( src, new object[]{ provider }, out dst );
		}
		public static bool TryParse<T>( string src, IFormatProvider provider, T def, out T dst )
			where T : struct
		{
			return TryParse<T>( src, new object[]{ provider }, def, out dst );
		}
		public static bool TryParseInvariant<T>( string src, out T dst )
			where T : struct
		{
			return TryParse<T>( src, new object[]{ CultureInfo.InvariantCulture }, out dst );
		}
		public static bool TryParseInvariant<T>( string src, T def, out T dst )
			where T : struct
		{
			return TryParse<T>( src, new object[]{ CultureInfo.InvariantCulture }, def, out dst );
		}

		internal static bool TryParseEx<T>( string src, [Optional] object[] additionalParams, T? def, out T dst )
			where T : struct
		{
			XParseValueException e;
			return TryParseEx<T>( src, additionalParams, def, out dst, out e );
		}

		public static bool TryParse<T>( string src, [Optional] object[] additionalParams, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParseEx<T>( src, additionalParams, null, out dst, out e );
		}
		public static bool TryParse<T>( string src, [Optional] object[] additionalParams, T def, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParseEx<T>( src, additionalParams, def, out dst, out e );
		}
		public static bool TryParse<T>( string src, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, (object[])null, out dst, out e );
		}
		public static bool TryParse<T>( string src, T def, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, (object[])null, def, out dst, out e );
		}
		public static bool TryParse<T>( string src, IFormatProvider provider, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, new object[]{ provider }, out dst, out e );
		}
		public static bool TryParse<T>( string src, IFormatProvider provider, T def, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, new object[]{ provider }, def, out dst, out e );
		}
		public static bool TryParseInvariant<T>( string src, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, new object[]{ CultureInfo.InvariantCulture }, out dst, out e );
		}
		public static bool TryParseInvariant<T>( string src, T def, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, new object[]{ CultureInfo.InvariantCulture }, def, out dst, out e );
		}

		/// <summary>
		/// A null additionalParams becomes an empty array, so the reflected call receives src
		/// alone. The array holds src as given, before any trimming.
		/// </summary>
		internal static bool TryParseEx<T>( string src, [Optional] object[] additionalParams, T? def, out T dst, out XParseValueException e )
			where T : struct
		{
			return
				TryParseEx<T>(
					src
				,	"Parse"
				,	XArray.Concatenate<object>(
						new object[]{ src }
					,	additionalParams ?? new object[0]
					)
				,	def
				,	out dst
				,	out e
				);
		}

		// The main method
		internal static bool TryParseEx<T>( string src, string parseMethodName, object[] parameters, T? def, out T dst, out XParseValueException e )
			where T : struct
		{
			Type type = typeof(T);

			// T is checked before src, so an unsupported type throws even for null or blank text.
			GTC.VerifyIsStdValueType( type );

			XArgCheck.VerifyNotNull( src );

			// Trimming only decides the blank case. The parameters array was built from the
			// untrimmed string, so white space in non-blank text is left to the target Parse
			// method and its styles.
			src = src.Trim();

			// Example: Parse<int>("   ", 5) trims to empty and returns 5; without a default the
			// same input fails with "Value string is empty."
			if( src == "" )
				if( def != null )
				{
					dst = def.Value;
					e = null;
					return true;
				}
				else
				{
					dst = default(T);
					e = new XParseValueException( "Value string is empty." );
					return false;
				}

			// Conversion
			try
			{
				dst = (T)XMethodInfo.InvokeStaticMethod( type, parseMethodName, parameters );
			}
			catch( TargetInvocationException tie )
			{
				Exception inner = tie.InnerException;
				if( inner == null )
					throw;

				// Only FormatException and OverflowException count as parse failures; for example,
				// Parse<byte>("300") overflows and TryParse returns false. Any other inner
				// exception is rethrown unwrapped and escapes TryParse as well.
				if( !(inner is FormatException) && !(inner is OverflowException) )
					throw inner;

				dst = default(T);
				e = new XParseValueException( inner.Message );
				return false;
			}

			e = null;
			return true;
		}
	}
}
