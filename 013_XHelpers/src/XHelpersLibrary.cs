/*
 * Forces the library's environment checks to run and, on failure, throws the first exception in
 * the inner chain that is not a type-initialization or invocation wrapper.
 */
using System;


namespace XHelpers {

public static class XHelpersLibrary {

public static void Initialize() {
	DoInitialize(false);
}


private static void DoInitialize(bool fullFunctionalMode) {
	try {
		Library.Access();
	}
	catch ( Exception e ) {
		for ( Exception i = e; i != null; i = i.InnerException )
					if ( (i is TypeInitializationException) || (i is System.Reflection.TargetInvocationException) )	continue;
			else	throw i;
		throw;
	}
}
} // public static class XHelpersLibrary

} // namespace XHelpers
