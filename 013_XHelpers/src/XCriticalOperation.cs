using System;
using System.Runtime.CompilerServices;

namespace XHelpers
{
	/// <summary>
	/// In most cases runtime exceptions doesn't bring on fatal errors, so correct exception hnadling and
	/// .NET behavior allows to catch some exception types, report that fact but continue program. This
	/// class is related to operations, that can't be performed with runtime exception. If any exception
	/// is raised during critical operations, program can continue doing operations, but program can't
	/// continue to work. Program can only report fatal error and terminate.
	/// </summary>
	public static class XCriticalOperation
	{
		static XCriticalOperation()
		{
			Library.Access();
		}

		/// <summary>
		/// Returns Exception so a caller can write "throw RaiseError( e );" where the compiler
		/// needs a value.
		/// </summary>
		public static Exception RaiseError( Exception e )
		{
			XFatalError.Raise( "Exception has occured during performing critical operation.", e );
			return null;
		}

		public static void Execute( Action operation )
		{
			XArgCheck.VerifyNotNull( operation );

			try {
				// Any exception from the operation becomes a fatal error instead of reaching the
				// caller.
				operation();
			} catch( Exception e ) {
				RaiseError( e );
			}
		}
	}
}
