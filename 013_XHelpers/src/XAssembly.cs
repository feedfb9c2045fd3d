/*
 * Reads facts about an assembly from its modules and custom attributes. Each parameterless
 * overload applies its sibling to Assembly.GetCallingAssembly(), the assembly whose code called
 * it. The Debug and trace checks build on GetConfigurationName and IsMarkedWithAttribute, and both
 * of those rest on the single-attribute GetAttribute lookup.
 */
using System;
using System.Reflection;

namespace XHelpers {

public static class XAssembly {

public static string GetModuleName() {
	return GetModuleName( Assembly.GetCallingAssembly() );
}


public static string GetModuleName(Assembly assembly) {
	XArgCheck.VerifyNotNull(assembly);

	// Takes the first module's name, which for a single-module assembly is its file name, e.g.
	// MyApp.exe.
	return assembly.GetModules()[0].Name;
}


public static string GetConfigurationName() {
	return GetConfigurationName( Assembly.GetCallingAssembly() );
}


public static string GetConfigurationName(Assembly assembly) {
	var attr = GetAttribute< AssemblyConfigurationAttribute >(assembly);

	// An assembly without AssemblyConfigurationAttribute yields null, not an empty string.
	return (attr != null) ? attr.Configuration : null;
}


public static bool IsConfiguredForDebug() {
	return (IsConfiguredForDebug( Assembly.GetCallingAssembly() ));
}


public static bool IsConfiguredForDebug(Assembly assembly) {
	// Only the AssemblyConfigurationAttribute text decides this, so a build missing that attribute
	// passes null to the comparison.
	return XString.Equal(GetConfigurationName(assembly), "Debug", true);
}


public static bool IsConfiguredForTrace() {
	return IsConfiguredForTrace( Assembly.GetCallingAssembly() );
}


public static bool IsConfiguredForTrace(Assembly assembly) {
	// Trace is signalled solely by an XTraceConfigurationAttribute on the assembly, independent of
	// the configuration name.
	return IsMarkedWithAttribute(assembly, typeof(XTraceConfigurationAttribute));
}


public static Attribute GetAttribute(Type attributeType) {
	return GetAttribute( Assembly.GetCallingAssembly(), attributeType );
}


public static Attribute GetAttribute(Assembly assembly, Type attributeType) {
	XArgCheck.VerifyNotNulls(assembly, attributeType);
	XArgCheck.VerifyIsTypeOf(attributeType, typeof(Attribute));

	// Inherited attributes are ignored; zero matches return null, one is returned, and several
	// make the method throw with the attribute type and assembly name in the message.
	var attrs = (Attribute[]) assembly.GetCustomAttributes(attributeType, false);
	switch ( attrs.Length ) {
	case 0:		return null;
	case 1:		return attrs[0];
	default:	throw XOpFailedExceptionCreation.Create
		(
			"Multiple attribute of type \"{0}\" on assembly \"{1}\".",
			attributeType, assembly.GetName().Name );
	}
}


public static TAttribute GetAttribute< TAttribute >() where TAttribute : Attribute {
	return (GetAttribute< TAttribute >( Assembly.GetCallingAssembly() ));
}


public static TAttribute GetAttribute< TAttribute >(Assembly assembly) where TAttribute : Attribute {
	// A null from the non-generic lookup casts to null, so absence still yields null here.
	return ( (TAttribute) GetAttribute( assembly, typeof(TAttribute) ) );
}


public static bool IsMarkedWithAttribute(Type attributeType) {
	return IsMarkedWithAttribute( Assembly.GetCallingAssembly(), attributeType );
}


public static bool IsMarkedWithAttribute(Assembly assembly, Type attributeType) {
	return GetAttribute(assembly, attributeType) != null;
}


static XAssembly() {
	Library.Access();
}

} // public static class XAssembly

} // namespace XHelpers
