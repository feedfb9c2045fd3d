/*
 * Declares the fatal error causes and raising modes, the exit-code overwriting and breakdown
 * callbacks, and the enum parsing flags.
 */
using System;
using System.Security.Permissions;

using Microsoft.Win32;

namespace ElementaryExtensions
{
	public enum ЄFatalErrorCause
	{
		/// <summary>
		/// CreateException picks Special when no exception is given and SpecialException when one
		/// is.
		/// </summary>
		Special,
		SpecialException,
		DebugAssertionFailure,
		UnhandledException,
		UnhandledExceptionInMainThread,
		UnhandledExceptionInSecondaryThread,
		/// <summary>
		/// ЄUnbreakableRegion.Execute raises this when its callback throws.
		/// </summary>
		ImplicitExceptionInUnbreakableRegion,
	}

	public enum ЄFatalErrorRaisingMode
	{
		ThrowFatalErrorException,
		ThrowGeneralException,
		TerminateEntireProcess,
	}

	public delegate bool ЄAppExitCodeOverwritingCallback( int nOldValue, int nNewValue );

	public delegate void ЄFatalErrorBreakdownCallback( string strErrorText,
		string strBriefErrorText, String strConsoleErrorText );

	/// <summary>
	/// The flags combine, e.g. IgnoreCase | SoleValue is 0x03.
	/// </summary>
	[Flags]
	public enum ЄEnumParsingOptions
	{
		None = 0x00,
		IgnoreCase = 0x01,
		SoleValue = 0x02,
	};
}
