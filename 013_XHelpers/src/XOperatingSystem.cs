/*
 * Compares an OperatingSystem against fixed Windows NT minimums and either reports or throws on
 * the result. The minimums are Win32NT instances that carry only major and minor numbers. Every
 * IsXOrLater and VerifyIsXOrLater call routes to the private CheckOperatingSystem, using
 * Environment.OSVersion when no system is passed. Verify turns a failed check into an
 * XInvalidEnvironmentException that names the required system.
 */
using System;

namespace XHelpers
{
	public static class XOperatingSystem
	{
		public static readonly OperatingSystem Windows2K	= new OperatingSystem( PlatformID.Win32NT, new Version(5, 0) );
		public static readonly OperatingSystem WindowsXP	= new OperatingSystem( PlatformID.Win32NT, new Version(5, 1) );
		public static readonly OperatingSystem WindowsVista	= new OperatingSystem( PlatformID.Win32NT, new Version(6, 0) );
		public static readonly OperatingSystem Windows7		= new OperatingSystem( PlatformID.Win32NT, new Version(6, 1) );

		static XOperatingSystem()
		{
			Library.Access();
		}

		public static bool IsWindows2KOrLater()
		{
			return IsWindows2KOrLater( Environment.OSVersion );
		}
		public static bool IsWindowsXPOrLater()
		{
			return IsWindowsXPOrLater( Environment.OSVersion );
		}
		public static bool IsWindowsVistaOrLater()
		{
			return IsWindowsVistaOrLater( Environment.OSVersion );
		}
		public static bool IsWindows7OrLater()
		{
			return IsWindows7OrLater( Environment.OSVersion );
		}
		public static bool IsWindows2KOrLater( OperatingSystem system )
		{
			return CheckOperatingSystem( system, Windows2K );
		}
		public static bool IsWindowsXPOrLater( OperatingSystem system )
		{
			return CheckOperatingSystem( system, WindowsXP );
		}
		public static bool IsWindowsVistaOrLater( OperatingSystem system )
		{
			return CheckOperatingSystem( system, WindowsVista );
		}
		public static bool IsWindows7OrLater( OperatingSystem system )
		{
			return CheckOperatingSystem( system, Windows7 );
		}

		/// <summary>
		/// The public form always tests the running system, because the two-argument form is
		/// private.
		/// </summary>
		public static bool CheckOperatingSystem( OperatingSystem requiredMinimalOS )
		{
			return CheckOperatingSystem( Environment.OSVersion, requiredMinimalOS );
		}
		private static bool CheckOperatingSystem( OperatingSystem os, OperatingSystem requiredMinimalOS )
		{
			XArgCheck.VerifyNotNull( requiredMinimalOS );

			// A different platform fails whatever its version. Version comparison treats the
			// missing build of a minimum as lower than any real build, so 6.1.7601 passes the 6.1
			// check and 6.0.6002 fails it.
			return os.Platform == requiredMinimalOS.Platform && os.Version >= requiredMinimalOS.Version;
		}
		public static string GetNameOrVersionString( OperatingSystem system )
		{
			XArgCheck.VerifyNotNull( system );

			if( system.Platform == PlatformID.Win32NT )
			{
				// OperatingSystem is compared by reference here, so only the four static instances
				// get a name. Anything else, including Environment.OSVersion on a matching system,
				// falls through to its version string.
				if( system == Windows2K )
					return "Windows 2000";
				if( system == WindowsXP )
					return "Windows XP";
				if( system == WindowsVista )
					return "Windows Vista";
				if( system == Windows7 )
					return "Windows 7";
			}

			return system.Version.ToString();
		}

		public static void Verify( OperatingSystem requiredMinimalOS )
		{
			Verify( Environment.OSVersion, requiredMinimalOS );
		}
		private static void Verify( OperatingSystem system, OperatingSystem requiredMinimalOS )
		{
			XArgCheck.VerifyNotNull( requiredMinimalOS );

			// The message shows the required system's name, so passing one of the static minimums
			// gives readable text rather than a bare version number.
			if( !CheckOperatingSystem( system, requiredMinimalOS ) )
				throw new XInvalidEnvironmentException(
					String.Format(
						"Operation is not supported in current environment.\r\nRequired minimal operating system is \"{0}\"."
					,	GetNameOrVersionString( requiredMinimalOS )
					)
				);
		}

		public static void VerifyIsWindows2KOrLater()
		{
			VerifyIsWindows2KOrLater( Environment.OSVersion );
		}
		public static void VerifyIsWindowsXPOrLater()
		{
			VerifyIsWindowsXPOrLater( Environment.OSVersion );
		}
		public static void VerifyIsWindowsVistaOrLater()
		{
			VerifyIsWindowsVistaOrLater( Environment.OSVersion );
		}
		public static void VerifyIsWindows7OrLater()
		{
			VerifyIsWindows7OrLater( Environment.OSVersion );
		}
		public static void VerifyIsWindows2KOrLater( OperatingSystem system )
		{
			Verify( system, Windows2K );
		}
		public static void VerifyIsWindowsXPOrLater( OperatingSystem system )
		{
			Verify( system, WindowsXP );
		}
		public static void VerifyIsWindowsVistaOrLater( OperatingSystem system )
		{
			Verify( system, WindowsVista );
		}
		public static void VerifyIsWindows7OrLater( OperatingSystem system )
		{
			Verify( system, Windows7 );
		}
	}
}
