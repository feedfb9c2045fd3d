/*
 * Guards the library's environment: the helper classes' static constructors call Access, which
 * runs the static constructor here, throwing XInvalidEnvironmentException unless the platform is
 * 32/64-bit and Windows 2000 or later.
 */
namespace XHelpers {
internal static class Library {

internal static void Access() {
	XFatalError.Access();
	XProgram.Access();
}
//--------------------------------------------------------------------------


static Library() {
	if ( ! XOps.IsOneOf( XPlatform.Bitness, 32, 64 ) )	throw new XInvalidEnvironmentException
	(
		"XHelpers Library is designed for 32/64-bit platforms only." );

	if ( ! XOperatingSystem.IsWindows2KOrLater() )	throw new XInvalidEnvironmentException
	(
		"XHelpers Library requires \"Windows 2000\" or later OS." );
}
} // internal static class Library

} // namespace XHelpers
