/*
 * Derives property names from accessor methods and reads or writes static or instance properties
 * by name through Type.InvokeMember. As with fields, the plain methods use BindingFlags.Public,
 * and the UsingVisibilityFlags methods add Static or Instance plus GetProperty or SetProperty to
 * the caller's visibility flags.
 */
using System;
using System.Reflection;


namespace XHelpers {

public static class XPropertyInfo {

public static string ExtractNameByGetMethod(MethodBase getMethod) {
	// A null method is rejected with ArgumentNullException before its name is read.
	if ( getMethod == null )	throw new ArgumentNullException();

	string s = getMethod.Name;
	if ( ! s.StartsWith( "get_" ) && s.Length > "get_".Length )	throw new ArgumentException
	(
		"Method is not a \"get\"-method of the property." );

	// Relies on the get_ prefix that C# gives property getters and cuts it off, e.g. get_Count
	// gives Count.
	return ( s.Substring( "get_".Length ) );
}


public static string ExtractNameBySetMethod(MethodBase setMethod) {
	if ( setMethod == null )	throw new ArgumentNullException();

	string s = setMethod.Name;
	if ( ! s.StartsWith( "set_" ) && s.Length > "set_".Length )	throw new ArgumentException
	(
		"Method is not a \"set\"-method of the property." );

	// Cuts the set_ prefix the same way, e.g. set_Count gives Count.
	return ( s.Substring( "set_".Length ) );
}


public static object GetStaticValue(Type type, string propertyName) {
	return ( GetStaticValueUsingVisibilityFlags( type, propertyName, BindingFlags.Public ) );
}


public static void SetStaticValue(Type type, string propertyName, object value) {
	SetStaticValueUsingVisibilityFlags(type, propertyName, BindingFlags.Public, value);
}


public static object GetInstanceValue(object obj, string propertyName) {
	return ( GetInstanceValueUsingVisibilityFlags( obj, propertyName, BindingFlags.Public ) );
}


public static void SetInstanceValue(object obj, string propertyName, object value) {
	SetInstanceValueUsingVisibilityFlags(obj, propertyName, BindingFlags.Public, value);
}


public static object GetStaticValueUsingVisibilityFlags
	(
	Type type,
	string propertyName,
	BindingFlags visibilityFlags	// BindingFlags.NonPublic | BindingFlags.Public
	)
{
	// No arguments are passed, so only properties without index parameters can be read this way.
	return
	(
		type.InvokeMember
		(
			propertyName,
			visibilityFlags | BindingFlags.Static | BindingFlags.GetProperty,
			null,
			null,
			new object[0]
		) );
}


public static void SetStaticValueUsingVisibilityFlags
	(
	Type type,
	string propertyName,
	BindingFlags visibilityFlags,	// BindingFlags.NonPublic | BindingFlags.Public
	object value
	)
{
	// The value is the only argument, so an indexed property, which also needs its index values,
	// cannot be set through this path.
	type.InvokeMember
	(
		propertyName,
		visibilityFlags | BindingFlags.Static | BindingFlags.SetProperty,
		null,
		null,
		new object[] { value }
	);
}


public static object GetInstanceValueUsingVisibilityFlags
	(
	object obj,
	string propertyName,
	BindingFlags visibilityFlags	// BindingFlags.NonPublic | BindingFlags.Public
	)
{
	// The property is looked up on obj's runtime type, and a null obj throws at GetType before any
	// lookup.
	return
	(
		obj.GetType().InvokeMember
		(
			propertyName,
			visibilityFlags | BindingFlags.Instance | BindingFlags.GetProperty,
			null,
			obj,
			new object[0]
		) );
}


public static void SetInstanceValueUsingVisibilityFlags
	(
	object obj,
	string propertyName,
	BindingFlags visibilityFlags,	// BindingFlags.NonPublic | BindingFlags.Public
	object value
	)
{
	// As in the static setter, value is the single argument, and the lookup uses obj's runtime
	// type.
	obj.GetType().InvokeMember
	(
		propertyName,
		visibilityFlags | BindingFlags.Instance | BindingFlags.SetProperty,
		null,
		obj,
		new object[] { value }
	);
}


static XPropertyInfo() {
	Library.Access();
}
} // public static class XPropertyInfo

} // namespace XHelpers
