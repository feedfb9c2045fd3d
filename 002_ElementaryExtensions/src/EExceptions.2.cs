using System.Security.Permissions;

using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace ElementaryExtensions
{
	/// <summary>Base of the library's exceptions, with the statics that read exception chains.</summary>
	public class ЄException : Exception
	{
		/// <summary>
		/// Private object keys can not collide with entries that other code puts in Exception.Data.
		/// </summary>
		private static readonly object sr_StrictFlagKey = new object();
		private static readonly object sr_PreviousChainKey = new object();

		static ЄException() { ЄLibrary.Access(); }

		public ЄException() { }
		public ЄException( string strMessage ) : base( strMessage ) { }
		public ЄException( string strMessage, Exception innerException ) : base( strMessage, innerException ) { }

		/// <summary>Marks the exception as thrown by a strict function (see <see cref="ЄStrictFunction"/>).</summary>
		public static void SetStrictFlag( Exception e ) { e.Data[sr_StrictFlagKey] = true; }
		/// <summary>
		/// Any non-null value under the key counts as set.
		/// </summary>
		public static bool IsStrict( Exception e ) { return e.Data[sr_StrictFlagKey] != null; }
		public static void ClearStrictFlag( Exception e ) { e.Data.Remove( sr_StrictFlagKey ); }

		public static StackTrace GetStackTrace( Exception e, bool bNeedFileInfo )
		{
			return new StackTrace( e, bNeedFileInfo );
		}

		/// <summary>Attaches the chain of an earlier exception that this one replaces (e.g. on another thread).</summary>
		public static void SetPreviousChain( Exception e, Exception previous ) { e.Data[sr_PreviousChainKey] = previous; }
		/// <summary>
		/// Null when nothing was attached or the entry holds something other than an exception.
		/// </summary>
		public static Exception GetPreviousChain( Exception e ) { return e.Data[sr_PreviousChainKey] as Exception; }
		public static bool HasPreviousChain( Exception e ) { return GetPreviousChain( e ) != null; }

		/// <summary>
		/// The messages of the exception and its inner exceptions, one a line ("• type: message" when chained),
		/// with their stack traces when asked (the given one for an exception that has none); the console style
		/// names the types without their namespaces.
		/// </summary>
		public static string ComposeChainedMessage( Exception e, [Optional] StackTrace stackTrace,
			ЄExceptionMessageChainingOptions options )
		{
			StringBuilder strb = new StringBuilder();
			for( Exception ex = e; ex != null; ex = ex.InnerException )
			{
				if( ex != e ) strb.AppendLine();
				// The bullet marks every line once the outer exception has an inner one, e.g. "•
				// A: x" then "• B: y". A lone exception gets no bullet.
				if( e.InnerException != null ) strb.Append( "• " );
				strb.AppendFormat( "{0}: {1}", ( options & ЄExceptionMessageChainingOptions.ConsoleStyle ) != 0
					? ex.GetType().Name : ex.GetType().FullName, ex.Message );
				if( ( options & ЄExceptionMessageChainingOptions.WithStackTrace ) != 0 )
				{
					// An exception that was never thrown has no StackTrace. Only the outermost one
					// falls back to the given trace.
					string strTrace = ex.StackTrace ?? ( ex == e && stackTrace != null ? stackTrace.ToString() : null );
					// TrimEnd drops the trace's trailing break, so lines do not double up.
					if( strTrace != null ) strb.AppendLine().Append( strTrace.TrimEnd() );
				}
			}
			return strb.ToString();
		}
	}

	/// <summary>Base of the exceptions that escape from a routine on purpose, carrying associated data.</summary>
	public class ЄEscapeException : ЄException
	{
		private readonly object i_obAssociatedData;

		public ЄEscapeException( string strMessage, object obAssociatedData ) : base( strMessage ) { i_obAssociatedData = obAssociatedData; }
		public ЄEscapeException( string strMessage, Exception innerException, object obAssociatedData )
			: base( strMessage, innerException ) { i_obAssociatedData = obAssociatedData; }
		/// <summary>
		/// The message is left to the Exception default.
		/// </summary>
		public ЄEscapeException( object obAssociatedData ) { i_obAssociatedData = obAssociatedData; }
		// The optional parameter keeps base(null, data) bound to the (string, object) form.
		public ЄEscapeException( Exception innerException, object obAssociatedData, [Optional] bool bUnused )
			: base( innerException != null ? innerException.Message : null, innerException ) { i_obAssociatedData = obAssociatedData; }

		public object AssociatedData { get { return i_obAssociatedData; } }
	}

	/// <summary>The application exits because of a failure, with <see cref="ЄApplication.FailureExitCode"/>.</summary>
	public class ЄAppFailureException : ЄAppExitException
	{
		public ЄAppFailureException( string strMessage ) : base( strMessage, ЄApplication.FailureExitCode ) { }
		public ЄAppFailureException( string strMessage, Exception innerException )
			: base( strMessage, innerException, ЄApplication.FailureExitCode ) { }

		/// <summary>
		/// Hides the base Create. A format string that does not match its parameters throws
		/// FormatException.
		/// </summary>
		public static new ЄAppFailureException Create( string strMessageFmt, params object[] aobParams )
		{
			return new ЄAppFailureException( string.Format( strMessageFmt, aobParams ) );
		}
	}

	/// <summary>The exception that ends the thread (and the process) on a fatal error.</summary>
	public class ЄFatalErrorException : ЄException
	{
		private readonly Assembly i_Assembly;
		private readonly ЄFatalErrorCause i_Cause;

		/// <summary>
		/// Private, so instances come only from CreateException.
		/// </summary>
		private ЄFatalErrorException( Assembly assembly, ЄFatalErrorCause cause, string strMessage )
			: base( strMessage ) { i_Assembly = assembly; i_Cause = cause; }

		public Assembly SourceAssembly { get { return i_Assembly; } }
		public ЄFatalErrorCause Cause { get { return i_Cause; } }

		public static ЄFatalErrorException CreateException( Assembly assembly, StackTrace stackTrace, string strMessage )
		{
			return CreateException( assembly, stackTrace, ЄFatalErrorCause.Special, strMessage, null );
		}

		public static ЄFatalErrorException CreateException( Assembly assembly, StackTrace stackTrace, string strMessage, Exception e )
		{
			// The cause is SpecialException only when an exception is given.
			return CreateException( assembly, stackTrace, e != null ? ЄFatalErrorCause.SpecialException : ЄFatalErrorCause.Special, strMessage, e );
		}

		/// <summary>The exception for a fatal error; the exception that caused it is kept as its previous chain.</summary>
		public static ЄFatalErrorException CreateException( Assembly assembly, StackTrace stackTrace,
			ЄFatalErrorCause cause, string strMessage, Exception e )
		{
			// The stack trace joins the message only when there is no causing exception; otherwise
			// the causing exception carries its own trace in the previous chain. Two breaks leave
			// a blank line between message and trace.
			ЄFatalErrorException result = new ЄFatalErrorException( assembly, cause,
				stackTrace != null && e == null ? strMessage + Environment.NewLine + Environment.NewLine + stackTrace : strMessage );
			if( e != null ) SetPreviousChain( result, e );
			return result;
		}
	}

	public class ЄIncorrectSettingsException : ЄException
	{
		public ЄIncorrectSettingsException() : base( "Incorrect settings." ) { }
		public ЄIncorrectSettingsException( string strMessage ) : base( strMessage ) { }

		public static ЄIncorrectSettingsException Create( string strMessageFmt, params object[] aobParams )
		{
			return new ЄIncorrectSettingsException( string.Format( strMessageFmt, aobParams ) );
		}
	}

	public class ЄValueParsingException : ЄException
	{
		public ЄValueParsingException( string strMessage ) : base( strMessage ) { }
	}

	public class ЄOperationFailureException : ЄException
	{
		public ЄOperationFailureException( string strMessage ) : base( strMessage ) { }
		/// <summary>
		/// innerException must not be null, because its message becomes this one.
		/// </summary>
		public ЄOperationFailureException( Exception innerException ) : base( innerException.Message, innerException ) { }
	}

	public class ЄDeadCodeBranchException : ЄException
	{
		public ЄDeadCodeBranchException() : base( "Dead code branch has been reached (internal program error)." ) { }
	}

	public class ЄElementNotFoundException : ЄException
	{
		public ЄElementNotFoundException() : base( "Element was not found." ) { }
	}

	public class ЄGenericTypeException : ЄException
	{
		public ЄGenericTypeException( string strMessage ) : base( strMessage ) { }
	}

	public class ЄArgumentTypeException : ЄException
	{
		public ЄArgumentTypeException( string strMessage ) : base( strMessage ) { }
	}

	/// <summary>Thrown by an input idle polling callback to leave the console input.</summary>
	public class ЄConsoleInputPollingEscapeException : ЄException
	{
		public ЄConsoleInputPollingEscapeException() : base( "Console input was left by the idle polling callback." ) { }
	}
}
