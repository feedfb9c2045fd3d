/*
 * Parses hexadecimal text into unsigned integer types after enforcing optional prefix and length
 * rules. The digits are then handed to XValueParser.ParseEx with the hex number style, surrounding
 * white space allowed and invariant formatting. Every public Parse and TryParse overload funnels
 * into ParseEx, passing XHexParseOptions.None when no options are given and a null default when
 * none is given. TryParse catches only XParseValueException, so an unsupported T still throws
 * XGenericTypeException to the caller. UIntPtr is handled by recursing into the uint or ulong
 * path, chosen by platform bitness, and wrapping the result.
 */
using System;
using System.Globalization;

using Ops = XHelpers.XOps;
using AC = XHelpers.XArgCheck;
using BE = XHelpers.XBinExponential;
using GTC = XHelpers.XGenericTypeCheck;
using VP = XHelpers.XValueParser;

namespace XHelpers
{
	public static class XHexParser
	{
		static XHexParser()
		{
			Library.Access();
		}

		public static T Parse<T>( string src )
			where T : struct
		{
			return Parse<T>( src, XHexParseOptions.None );
		}
		public static T Parse<T>( string src, T def )
			where T : struct
		{
			return Parse<T>( src, XHexParseOptions.None, def );
		}
		public static T Parse<T>( string src, XHexParseOptions options )
			where T : struct
		{
			return ParseEx<T>( src, options, null );
		}
		public static T Parse<T>( string src, XHexParseOptions options, T def )
			where T : struct
		{
			return ParseEx<T>( src, options, def );
		}

		public static bool TryParse<T>( string src, out T dst )
			where T : struct
		{
			return TryParse<T>( src, XHexParseOptions.None, out dst );
		}
		public static bool TryParse<T>( string src, T def, out T dst )
			where T : struct
		{
			return TryParse<T>( src, XHexParseOptions.None, def, out dst );
		}
		public static bool TryParse<T>( string src, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, XHexParseOptions.None, out dst, out e );
		}
		public static bool TryParse<T>( string src, T def, out T dst, out XParseValueException e )
			where T : struct
		{
			return TryParse<T>( src, XHexParseOptions.None, def, out dst, out e );
		}
		public static bool TryParse<T>( string src, XHexParseOptions options, out T dst )
			where T : struct
		{
			XParseValueException ignore;

			return TryParse<T>( src, options, out dst, out ignore );
		}
		public static bool TryParse<T>( string src, XHexParseOptions options, T def, out T dst )
			where T : struct
		{
			XParseValueException ignore;

			return TryParse<T>( src, options, def, out dst, out ignore );
		}
		/// <summary>
		/// On a parse failure dst is default(T) and e carries the exception; on success e is null.
		/// </summary>
		public static bool TryParse<T>( string src, XHexParseOptions options, out T dst, out XParseValueException e )
			where T : struct
		{
			try
			{
				dst = Parse<T>( src, options );
			}
			catch( XParseValueException fe )
			{
				dst = default(T);
				e = fe;
				return false;
			}

			e = null;
			return true;
		}
		public static bool TryParse<T>( string src, XHexParseOptions options, T def, out T dst, out XParseValueException e )
			where T : struct
		{
			try
			{
				dst = Parse<T>( src, options, def );
			}
			catch( XParseValueException fe )
			{
				dst = default(T);
				e = fe;
				return false;
			}

			e = null;
			return true;
		}

		private static T ParseEx<T>( string src, XHexParseOptions options, T? def )
			where T : struct
		{
			Type type = typeof(T);
			
			if( !type.IsStdUnsignedNumber() && type != typeof(UIntPtr) )
				throw new XGenericTypeException(
					String.Format(
						"Hexadecimal parse is supported only for following types: \"{0}\", \"{1}\", \"{2}\", \"{3}\", \"{4}\"."
					,	typeof(byte)
					,	typeof(ushort)
					,	typeof(uint)
					,	typeof(ulong)
					,	typeof(UIntPtr)
					)
				);

			// On a 32-bit platform the text is parsed as uint, otherwise as ulong, so
			// RequireFullLength demands 8 or 16 digits there. A supplied default is converted the
			// same way.
			if( type == typeof(UIntPtr) )
				return (T)(object)new UIntPtr(
					XPlatform.Is32BitPlatform
					?	ParseEx<uint>
						(
							src
						,	options
						,	def == null ? (uint?)null : ((UIntPtr)(object)def.Value).ToUInt32()
						)
					:	ParseEx<ulong>
						(
							src
						,	options
						,	def == null ? (ulong?)null : ((UIntPtr)(object)def.Value).ToUInt64()
						)
				);

			// A null src throws here; for UIntPtr this check runs inside the recursive call.
			AC.VerifyNotNull( src );

			// Verify that format allows to trim additional whitespaces
			src = src.Trim();

			// The prefix is matched case-insensitively after trimming, so " 0XFF " counts. Either
			// AllowPrefix or RequirePrefix permits it, and removing it must leave digits, so "0x"
			// and "0x0x1" fail.
			if( src.StartsWith( "0x", StringComparison.OrdinalIgnoreCase ) )
			{
				if( (options & (XHexParseOptions.AllowPrefix | XHexParseOptions.RequirePrefix)) == 0 )
					throw new XParseValueException( "Hexadecimal prefix is not allowed." );
				src = src.Remove( 0, 2 );

				if( src == "" || src.StartsWith( "0x", StringComparison.OrdinalIgnoreCase ) )
					throw new XParseValueException( "Incorrect hexadecimal number." );
			}
			else
				if( (options & XHexParseOptions.RequirePrefix) != 0 )
					throw new XParseValueException( "Hexadecimal prefix is required." );

			// The length counts digits only, because the prefix was removed and spaces after it
			// are trimmed. Example: "0x00FF" with RequireFullLength gives 4, which is accepted for
			// ushort and rejected for byte.
			int strLength = src.Trim().Length;

			// Verify required string length
			if( strLength == 0 )
				throw new XParseValueException( "Value string is empty." );
			// Rejects any length for which BE.IsRegular is false.
			if( (options & XHexParseOptions.RequireRegularLength) != 0 && !BE.IsRegular( strLength ) )
				throw new XParseValueException( "Regular string length is required for hexadecimal number." );
			if(
				(options & XHexParseOptions.RequireFullLength) != 0 &&
				(	type == typeof(byte) 	? strLength != 2
				:	type == typeof(ushort)	? strLength != 4
				:	type == typeof(uint)	? strLength != 8
				:	type == typeof(ulong)	? strLength != 16
				:	type == typeof(UIntPtr)	? strLength != checked(UIntPtr.Size * 2)
				:	true
				)
			)
				throw new XParseValueException( "Full string length is required for hexadecimal number." );

			// Conversion
			return
				VP.ParseEx<T>(
					src
				,	new object[]
					{
						NumberStyles.AllowHexSpecifier | NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite
					,	NumberFormatInfo.InvariantInfo
					}
				,	def
				);
		}
	}
}
