/*
 * Parses enumeration values from text, allowing a separated list of names for [Flags] types. Every
 * Parse overload fills in defaults (comma separator, no options, no fallback) and reaches the
 * four-parameter Parse. Every TryParse overload reaches the private TryParse with an error string,
 * which calls that Parse and turns parse and argument failures into false plus a message. The
 * fallback value is used only when the text splits into no items.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;


namespace XHelpers {

public static class XEnum {

public static bool IsFlagsEnumeration(Type type) {
	XArgCheck.VerifyNotNull(type);

	// Only enum types carrying FlagsAttribute directly count; a non-enum type gives false rather
	// than an exception.
	return ( type.IsEnum && type.GetCustomAttributes( typeof(FlagsAttribute), false ).Length > 0 );
}


public static string FullValueName(Enum value) {
	// Puts the value's type full name before its text, e.g. Red of App.Color gives App.Color.Red;
	// a combined flags value shows its comma list after the dot.
	return string.Format( "{0}.{1}", value.GetType(), value );
}


static XEnum() {
	Library.Access();
}


public static EnumType Parse< EnumType >(string src) where EnumType : struct {
	return Parse< EnumType >( src, null );
}


public static EnumType Parse< EnumType >(string src, XEnumParsingOptions options) where EnumType : struct {
	// This null binds to the char? separator, so the options reach the overload taking separator
	// and options.
	return Parse< EnumType >( src, null, options );
}


public static EnumType Parse< EnumType >(string src, EnumType def) where EnumType : struct {
	return Parse< EnumType >( src, null, def );
}


public static EnumType Parse< EnumType >(string src, XEnumParsingOptions options, EnumType def) where EnumType : struct {
	return Parse< EnumType >( src, null, options, def );
}


public static EnumType Parse< EnumType >(string src, char? separator) where EnumType : struct {
	// The missing fallback becomes a null EnumType?, which the core treats as throwing on empty
	// text.
	return ( Parse< EnumType >( src, separator, XEnumParsingOptions.None, null ) );
}


public static EnumType Parse< EnumType >(string src, char? separator, XEnumParsingOptions options) where EnumType : struct {
	return ( Parse< EnumType >( src, separator, options, null ) );
}


public static EnumType Parse< EnumType >(string src, char? separator, EnumType def) where EnumType : struct {
	return ( Parse< EnumType >( src, separator, XEnumParsingOptions.None, def ) );
}


public static EnumType Parse< EnumType >(string src, char? separator, XEnumParsingOptions options, EnumType? def) where EnumType : struct {
	Type ty = typeof(EnumType);
	// The struct constraint cannot demand an enum, so the enum check happens at run time.
	XGenericTypeCheck.VerifyIsEnum(ty);
	XArgCheck.VerifyNotNull(src);

	// A null separator means comma, so "Read,Write" splits into two items.
	string[] items = XString.Split(src, separator ?? ',');
	if ( items.Length == 0 ) {
		// This is the only place def is used; without it, empty text is an ArgumentException that
		// TryParse reports as false.
		if ( def != null )	return ( def.Value );
		throw new ArgumentException( "Enumeration value string is empty." );
	}

	// Several items require a [Flags] type and no SoleValue option; both breaches throw
	// ArgumentException before any name is checked.
	if ( items.Length > 1 ) {
		if ( !IsFlagsEnumeration(ty) )	throw new ArgumentException( "Flags attribute is required for multiple enumeration value." );
		if ( (options & XEnumParsingOptions.SoleValue) != 0 )	throw new ArgumentException( "Sole value was expected for enumeration." );
	}

	// checklist holds the names accepted so far, both to reject repeats and to decide whether a
	// comma must precede the next name.
	List< string > checklist = new List< string >();
	StringBuilder resultingString = new StringBuilder();
	foreach ( string i in items ) {
		try {
			// Each item is parsed alone only to validate it and the result is discarded, so a bad
			// name surfaces as XParseValueException carrying the framework's message.
			Enum.Parse( ty, i, (options & XEnumParsingOptions.IgnoreCase) != 0 );
		}
		catch ( ArgumentException e ) {
			throw new XParseValueException( e.Message );
		}

		// Repeats are compared with the same case rule as parsing, so with IgnoreCase "Read,read"
		// is rejected.
		foreach ( string j in checklist )
			if ( XString.Equal( j, i, (options & XEnumParsingOptions.IgnoreCase) != 0 ) )
				throw new XParseValueException( string.Format( "Dulplicate flag for enumeration value.", i ) );

		// Names are rejoined with commas whatever the input separator, because Enum.Parse reads
		// comma lists: "Read|Write" split on '|' becomes "Read,Write".
		if ( checklist.Count != 0 )	resultingString.Append( ',' );
		resultingString.Append( i );
		checklist.Add( i );
	}

	try {
		// Enum.Parse ORs the named values into one result; a failure at this stage is wrapped as
		// XOperationFailedException instead of a parse error.
		return ((EnumType) Enum.Parse(ty, resultingString.ToString(), (options & XEnumParsingOptions.IgnoreCase) != 0));
	}
	catch ( ArgumentException e ) {
		throw new XOperationFailedException( e );
	}
}


/*===========================================================================
 * 
 * For programmers who want to avoid exception thrown in case of invalid data.
 * 
 *=========================================================================*/


public static bool TryParse< EnumType >(string src, out EnumType dst) where EnumType : struct {
	return ( TryParse< EnumType >( src, null, XEnumParsingOptions.None, null, out dst ) );
}


public static bool TryParse< EnumType >(string src, XEnumParsingOptions options, out EnumType dst) where EnumType : struct {
	return ( TryParse< EnumType >( src, null, options, null, out dst ) );
}


public static bool TryParse< EnumType >(string src, EnumType def, out EnumType dst) where EnumType : struct {
	return ( TryParse< EnumType >( src, null, XEnumParsingOptions.None, def, out dst ) );
}


public static bool TryParse< EnumType >(string src, XEnumParsingOptions options, EnumType def, out EnumType dst) where EnumType : struct {
	return ( TryParse< EnumType >( src, null, options, def, out dst ) );
}


public static bool TryParse< EnumType >(string src, char? separator, out EnumType dst) where EnumType : struct {
	return ( TryParse< EnumType >( src, separator, XEnumParsingOptions.None, null, out dst ) );
}


public static bool TryParse< EnumType >(string src, char? separator, XEnumParsingOptions options, out EnumType dst) where EnumType : struct {
	return ( TryParse< EnumType >( src, separator, options, null, out dst ) );
}


public static bool TryParse< EnumType >(string src, char? separator, EnumType def, out EnumType dst) where EnumType : struct {
	return ( TryParse< EnumType >( src, separator, XEnumParsingOptions.None, def, out dst ) );
}


public static bool TryParse< EnumType >(string src, char? separator, XEnumParsingOptions options, EnumType def, out EnumType dst) where EnumType : struct {
	// The cast selects the private overload taking a nullable fallback; without it this call would
	// resolve to this same public method again.
	return ( TryParse< EnumType >( src, separator, options, (EnumType?) def, out dst ) );
}


public static bool TryParse< EnumType >(string src, out EnumType dst, out string err) where EnumType : struct {
	return ( TryParse< EnumType >( src, null, XEnumParsingOptions.None, null, out dst, out err ) );
}


public static bool TryParse< EnumType >(string src, XEnumParsingOptions options, out EnumType dst, out string err) where EnumType : struct {
	return ( TryParse< EnumType >( src, null, options, null, out dst, out err ) );
}


public static bool TryParse< EnumType >(string src, EnumType def, out EnumType dst, out string err) where EnumType : struct {
	return ( TryParse< EnumType >( src, null, XEnumParsingOptions.None, def, out dst, out err ) );
}


public static bool TryParse< EnumType >(string src, XEnumParsingOptions options, EnumType def, out EnumType dst, out string err) where EnumType : struct {
	return ( TryParse< EnumType >( src, null, options, def, out dst, out err ) );
}


public static bool TryParse< EnumType >(string src, char? separator, out EnumType dst, out string err) where EnumType : struct {
	return ( TryParse< EnumType >( src, separator, XEnumParsingOptions.None, null, out dst, out err ) );
}


public static bool TryParse< EnumType >(string src, char? separator, XEnumParsingOptions options, out EnumType dst, out string err) where EnumType : struct {
	return ( TryParse< EnumType >( src, separator, options, null, out dst, out err ) );
}


public static bool TryParse< EnumType >(string src, char? separator, EnumType def, out EnumType dst, out string err) where EnumType : struct {
	return ( TryParse< EnumType >( src, separator, XEnumParsingOptions.None, def, out dst, out err ) );
}


public static bool TryParse< EnumType >(string src, char? separator, XEnumParsingOptions options, EnumType def, out EnumType dst, out string err) where EnumType : struct {
	// Same cast as above, here selecting the private overload that also reports the error message.
	return ( TryParse< EnumType >( src, separator, options, (EnumType?) def, out dst, out err ) );
}


private static bool TryParse< EnumType >(string src, char? separator, XEnumParsingOptions options, EnumType? def, out EnumType dst) where EnumType : struct {
	string tmp;
	// The message is dropped; only the success flag and dst reach the caller.
	return ( TryParse< EnumType >( src, separator, options, def, out dst, out tmp ) );
}


private static bool TryParse< EnumType >(string src, char? separator, XEnumParsingOptions options, EnumType? def, out EnumType dst, out string err) where EnumType : struct {
	try {
		dst = Parse< EnumType >( src, separator, options, def );
	}
	catch ( XParseValueException e ) {
		dst = default (EnumType);
		err = e.Message;
		return false;
	}
	catch ( ArgumentNullException ) {
		// ArgumentNullException derives from ArgumentException, so this clause must stay before
		// the next one; it lets that exception escape instead of becoming a false result.
		throw;
	}
	catch ( ArgumentException e ) {
		dst = default (EnumType);
		err = e.Message;
		return false;
	}

	err = null;
	return true;
}
} // public static class XEnum

} // namespace XHelpers
