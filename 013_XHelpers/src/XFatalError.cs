using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace XHelpers
{
	/// <summary>
	/// Fatal error provides infrastructure for processing unhandled exceptions, programming error and anny
	/// other unknown situations, with ability to be resistant while low-memory exceptions, ending memory,
	/// stack and threads, stop thread scheduling, etc.
	/// </summary>
    public static class XFatalError
    {
		//
		// Classes that are used for internal purpose:
		//
		#region Nested classes

		private class FatalErrorParameters
		{
			public Assembly Assembly;
			public string Cause;
			public string Message;
			public Exception Exception;
			public StackTrace StackTrace;

			internal FatalErrorParameters( Assembly assembly, string cause, string message, Exception e, StackTrace stackTrace )
			{
				this.Assembly = assembly;
				this.Cause = cause;
				this.Message = message;
				this.Exception = e;
				this.StackTrace = stackTrace;
			}
		}
		#endregion

		//
		// Serialize all fatal errors performing and propagations. 
		//
		#region Multithread synchronization and minimization locks

		private static XFatalErrorFlags _Flags_ = XFatalErrorFlags.ShowReport;
		private static volatile Action<string, string> _ReportHandler_;
		private static volatile bool _ShowReport_;
		private static XFatalErrorEmergencyHandler _EmergencyHandler_;
		private static XFatalErrorEmergencyHandler _EmergencyFinalHandler_;
		private static DateTime _ErrorTime_;
		private static volatile string _AppSimpleName_;
		private static volatile string _MainModuleName_;
		private static volatile string _ReportText_;

		/// <summary>
		/// Set while an emergency handler runs, so a Raise made from inside the handler throws
		/// instead of hanging.
		/// </summary>
		private static bool _IsInEmergencyHandler_;
		/// <summary>
		/// 0 until the first FailOrHang call, then 1 for good.
		/// </summary>
		private static int _FailOrHangCallFlag_;
		private static volatile Thread _RaiseThread_;
		
		/// <summary>
		/// Per thread: true only on the thread running TerminationThreadRoutine, which lets RaiseEx
		/// detect reentry from it.
		/// </summary>
		[ThreadStatic]
		private static bool _IsInFailOrHang_;
		[ThreadStatic]
		private static bool _IsInTerminationThread_;

		/// <summary>
		/// Marker key for Exception.Data; only its reference identity matters.
		/// </summary>
		private static readonly object _FatalErrorExceptionKey_ = new object();
		private static readonly object _ErrorTimeAccessSyncObject_ = new object();
		private static readonly object _ShowReportSyncObject_ = new object();

		/// <summary>
		/// Calling this only forces the static field initializers and the static constructor to
		/// run.
		/// </summary>
		internal static void Access()
		{
			// Intialize class fieds for using package in delayed mode.
		}
		#endregion

		#region Static fields and properties
		//
		// Configuration (static fields and properties).
		//
		#region Initilaization static constructor
		static XFatalError()
		{
			Library.Access();
		}
		#endregion

		#region Flags
		/// <summary>
		/// Gets or sets aggregated options of fatal error.
		/// </summary>
		public static XFatalErrorFlags Flags
		{
			get { lock( typeof(XFatalError) ) return _Flags_; }
			set { lock( typeof(XFatalError) ) {
				_Flags_ = value;
				// The handler is always removed before it is added again, so setting Flags
				// repeatedly never subscribes it twice.
				AppDomain.CurrentDomain.UnhandledException -= AppDomain_UnhandledExceptionHandler;
				if( ( value & XFatalErrorFlags.UnhandledExceptionEvent ) != 0 )
					AppDomain.CurrentDomain.UnhandledException += AppDomain_UnhandledExceptionHandler;
			} }
		}
		#endregion

		#region ReportHandler
		/// <summary>
		/// Gets or sets the method that shows the error report to the user (message, caption); a UI library
		/// sets it (XHelpers.Windows shows a message box on the dispatcher). When null, the report is written
		/// to the console's error output.
		/// </summary>
		public static Action<string, string> ReportHandler { get; set; }
		#endregion

		#region EmergencyHandler and EmergencyFinalHandler
		/// <summary>
		/// Specifies handle that is performing soon as possible, when fatal error is occured. Handle must be as 
		/// simple as possible and does not depend on normal procedures of program
		/// Can be null.
		/// </summary>
		/// <remarks>
		/// If this event handler faills with error, the handler event and app domain
		/// handler is called. If this fails with error once again, the fatal error event code is finished and
		/// fatal error exception (<see cref="XFatalErrorException"/>) is generated anyway.
		/// 
		/// Recommendations: You must not implement complex error performing code here. Runnig code must not
		/// depend on normality of runnig environment; code must not require dumping log file to disk (because
		/// disk can fails); code must not change files (because it can be not saved on disk), code must not
		/// change global settings (because following opening settigs window or saving settings will dont
		/// ork); code must not to depend on any normal program routine (otherwise code can fail while internal
		/// errors). You must not use unsafe operations here. If program paused and this handler is runnig in
		/// sandb-box...
		/// NOTE: This is external static property. So you must be very carefull to write there parallel-safe 
		/// code.
		/// </remarks>
		public static event XFatalErrorEmergencyHandler EmergencyHandler
		{
			add { lock( typeof(XFatalError) ) _EmergencyHandler_ += value; }
			remove { lock( typeof(XFatalError) ) _EmergencyHandler_ -= value; }
		}

		/// <summary>
		/// Specifies handle that is performing before exception creation, soon as possible. Handle must be as 
		/// simple as possible and does not depend on normal procedures of program. Can be null.
		/// </summary>
		/// <remarks>
		/// If this event handler faills with error, the handler event and app domain
		/// handler is called. If this fails with error once again, the fatal error event code is finished and
		/// fatal error exception (<see cref="XFatalErrorException"/>) is generated anyway.
		/// 
		/// Recommendations: You must not implement complex error performing code here. Runnig code must not
		/// depend on normality of runnig environment; code must not require dumping log file to disk (because
		/// disk can fails); code must not change files (because it can be not saved on disk), code must not
		/// change global settings (because following opening settigs window or saving settings will dont
		/// ork); code must not to depend on any normal program routine (otherwise code can fail while internal
		/// errors). You must not use unsafe operations here. If program paused and this handler is runnig in
		/// sandb-box...
		/// NOTE: This is external static property. So you must be very carefull to write there parallel-safe 
		/// code.
		/// </remarks>
		public static event XFatalErrorEmergencyHandler EmergencyFinalHandler
		{
			add { lock( typeof(XFatalError) ) _EmergencyFinalHandler_ += value; }
			remove { lock( typeof(XFatalError) ) _EmergencyFinalHandler_ -= value; }
		}
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// Gets whether current thread is a fatal error hadnlling thread.
		/// </summary>
		public static bool IsInTerminationThread { get { return _IsInTerminationThread_; } }
		#endregion

		#region Methods
		//
		// Fatal error performing method (public class mthods).
		//

		#region Raise methods

		/// <summary>
		/// Raises fatal error with specified message without any context (cause, reason).
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void Raise( string message )
		{
			// NoInlining keeps GetCallingAssembly reporting the caller of Raise; if inlined, it
			// would report the caller's caller.
			RaiseEx( Assembly.GetCallingAssembly(), null, message, null, new StackTrace() );
		}

		/// <summary>
		/// Raises fatal error due to specified cause with specified message.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void Raise( [Optional]string cause, string message )
		{
			RaiseEx( Assembly.GetCallingAssembly(), cause, message, null, new StackTrace() );
		}

		/// <summary>
		/// Raises fatal error due to specified cause with message formatted by <see cref="String.Format"/>.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void Raise( [Optional]string cause, string messageFmt, params object[] parameters )
		{
			RaiseEx( Assembly.GetCallingAssembly(), cause, String.Format( messageFmt, parameters ), null, new StackTrace() );
		}

		/// <summary>
		/// Raises fatal error due to specified cause with message collected for specified exception.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public static void Raise( string cause, Exception e )
		{
			// No stack trace is captured here; the details come from the exception chain instead.
			RaiseEx( Assembly.GetCallingAssembly(), cause, null, e, null );
		}
		#endregion

		#region Exception methods
		public static bool IsExceptionFatal( Exception e )
		{
			// An exception counts as fatal only if it carries the marker set by
			// RecreateFatalErrorException.
			return e.Data[_FatalErrorExceptionKey_] != null;
		}

		public static bool IsFatalErrorExceptionChain( Exception e )
		{
			for( ; e != null; e = e.InnerException ) if( IsExceptionFatal( e ) ) return true;
			return false;
		}
		#endregion

		#region AppDomain operations
		/// <summary>
		/// Performs fatal error by parameters of unhandled exception.
		/// </summary>
		/// <param name="e">Unhandled exception.</param>
		public static void ProcessUnhandledException( Exception e )
		{
			Thread.MemoryBarrier();
			
			// An exception produced by Raise and rethrown up to the unhandled exception handler is
			// not reported a second time.
			if( !IsFatalErrorExceptionChain( e ) ) {
				Thread mainThread = XProgram.GetMainThreadSpecification();
				
				// The cause names the main or a secondary thread only when a main thread has been
				// specified.
				Raise(
					mainThread != null ? 
						Thread.CurrentThread == mainThread ? "Unhandled exception in main program thread." : "Unhandled exception in secondary program thread." :
						"Unhandled exception in the program.",
					e );
			}
		}
		#endregion
		#endregion

		#region Implementation
		//
		// Internal workflows.
		//

		#region Fatal error performing staff
		[MethodImpl( MethodImplOptions.NoInlining )]
		private static void RaiseEx( Assembly assembly, string cause, string message, Exception e, StackTrace stackTrace )
		{
			// The lock is taken for good: any later fatal error waits here while the program terminates.
			if( !_IsInTerminationThread_ ) Monitor.Enter( typeof(XFatalError) );

			//
			// Test if we are inside termination thread or just in a first thread. Check and drop if we are in
			// the middle of error performing processing.
			//
			if( _IsInTerminationThread_ ) {
				// A Raise from inside an emergency handler lands here; ProcessEmergencyEvent
				// swallows this throw, so termination carries on.
				if( _IsInEmergencyHandler_ ) 
					// We have called emergency handler and it raised exception (fatal error!).
					throw new Exception();

				// We are inside termination thread, so drop everything, and hang in here.
				FailOrHang( "Reentrance in \"XFatalError.Raise\" method from fatal termination thread." );
			}
				

			//
			// Save information about thread and error.
			//
			_RaiseThread_ = Thread.CurrentThread;
			lock( _ErrorTimeAccessSyncObject_ ) _ErrorTime_ = DateTime.Now;			
			// The handler is chosen at raise time: the system message box when its flag is set,
			// else ReportHandler, else the console. The console fallback means it is never null
			// here.
			_ReportHandler_ = ( _Flags_ & XFatalErrorFlags.ShowSystemMessageBox ) != 0 ? ShowSystemMessageBox : ReportHandler ?? ShowConsoleReport;

			// The report is shown only when at least one of the three show flags is set.
			_ShowReport_ = ( _Flags_ & ( XFatalErrorFlags.ShowReport | XFatalErrorFlags.ShowNotice | XFatalErrorFlags.ShowSystemMessageBox ) ) != 0 && _ReportHandler_ != null;
			
			// Put application name for any case.
			ObtainApplicationName();

			//
			// Copy arguments and raises termination thread.
			//
			try {
				// Test accepted arguments (arguments combination that is not accaptable).
				if( message == null && e == null || message != null && e != null || assembly == null ) {
					// Exactly one of message and exception must be given, together with an
					// assembly; any other combination becomes an internal error report.
					cause = "Internal program error";
					message = "Incorrect call of \"XFatalError.Raise\" method.";
					e = null;
				}

				// Compose complete message automatically.
				if( e != null ) message = XException.ComposeChainedMessage( e );

				// Create termination thread, but don't start it yet.
				Thread terminationThread = new Thread( TerminationThreadRoutine );
				// The parameters travel as one object because a parameterized thread start takes a
				// single argument.
				FatalErrorParameters parameters = new FatalErrorParameters( assembly, cause, message, e, stackTrace );

				if( _ShowReport_ && _ReportHandler_ != null ) {
					// Save error data in variables for lambda in closure mode for using it in other thread.	
					string errorMessage = String.Format( "___ Fatal error in «{0}»: ___\r\n\n{1}\n\n*** Application will be terminated! ***",
						_MainModuleName_,
						CombineCauseSourceAndMessage( cause, assembly, message ) );
					string caption = FatalErrorCaption;

					// In this case we must use two separate threads: we must show warning message and waint while
					// user press OK in dialog message box.
					lock( _ShowReportSyncObject_ ) {
						// Start termination thread.
						terminationThread.Start( parameters );
						// Starting the thread while holding the lock means its Pulse cannot come
						// before this Wait. The termination thread pulses once the report text is
						// composed and the first emergency handler has run, then waits.
						Monitor.Wait( _ShowReportSyncObject_ );

						//
						// Immideatly show error report message.
						//
						try {
							// With ShowStackTrace the full report text replaces the short message;
							// it is available because the termination thread set it before
							// pulsing.
							if( ( _Flags_ & XFatalErrorFlags.ShowStackTrace ) != 0 )
								errorMessage = _ReportText_ + "\r\n\n*** Application will be terminated! ***";
							// Handler exceptions are swallowed so the pulse below always happens
							// and the termination thread is released.
							_ReportHandler_( errorMessage, caption );
						} catch {}

						// Signal to termination thread that error report is displayed.
						Monitor.Pulse( _ShowReportSyncObject_ );
					}
				} else
					// No showing error report in this case. Just start raised thread.
					terminationThread.Start( parameters );
				
				// Wait while termination thread completes its work.
				terminationThread.Join();
			} catch( Exception exception ) { FailOrHang( exception ); }
			// _ReportText_ is set only in PerformFatalError, so null here means the termination
			// thread failed before composing it.
			if( _ReportText_ == null ) FailOrHang( "Unknown error in fatal error termination thread." );
			
			// Fails fast only when NonCatchableException is set without UseFatalErrorException;
			// otherwise it throws a marked exception that IsExceptionFatal recognizes.
			if( ( _Flags_ & ( XFatalErrorFlags.NonCatchableException | XFatalErrorFlags.UseFatalErrorException ) ) == XFatalErrorFlags.NonCatchableException ) Environment.FailFast( _ReportText_ );
			throw RecreateFatalErrorException( new XFatalErrorException( _ReportText_ ) );
		}

		private static void TerminationThreadRoutine( object parametersObject )
		{
			// We must mark thread caller, because thread safeness mechanism is used.
			_IsInTerminationThread_ = true;

			// PerformFatalError always ends by throwing XFatalErrorException; that normal end is
			// swallowed here, and anything else leads to FailOrHang.
			try {
				FatalErrorParameters parameters = (FatalErrorParameters)parametersObject; // Get parameters again.
				PerformFatalError( parameters.Assembly, parameters.Cause, parameters.Message, parameters.Exception, parameters.StackTrace );
			}
			catch( XFatalErrorException ) { }
			catch( Exception e ) { FailOrHang( e ); }
		}

		/// <summary>
		/// Only the first call in the process traces and hangs; any later call, or a nested call on
		/// the same thread, sleeps forever.
		/// </summary>
		private static void FailOrHang( string errorText )
		{
			// Try to terminate performing error performing operations. Check if next time we call Raise during
			// this current call - drop it!
			if( Interlocked.Exchange( ref _FailOrHangCallFlag_, 1 ) != 0 || _IsInFailOrHang_ )
				// Exit not only from current method, but from singleton object Raise at all.
				Thread.Sleep( Timeout.Infinite );
			_IsInFailOrHang_ = true;

			// Write trace message about error.
			try { Trace( errorText ); }
			catch { }

			// Switch execution from current thread to another, that knows how to handle break operations.
			XThread.HangExecution();
		}

		private static void FailOrHang( Exception e )
		{
			FailOrHang( e.ToString() );
		}

		/// <summary>
		/// Re-creates fatal error exception as if it was handled and re-generated in main thread.
		/// </summary>
		private static Exception RecreateFatalErrorException( XFatalErrorException e )
		{
			// The message starts on its own line, below the exception type in any printed output.
			string rethrowMessage = Environment.NewLine + e.Message;
			Exception ex = new XFatalErrorException( rethrowMessage );
			// This marker makes IsExceptionFatal and IsFatalErrorExceptionChain recognize the
			// rethrown exception.
			ex.Data[_FatalErrorExceptionKey_] = true;
			return ex;
		}

		private static void PerformFatalError( Assembly assembly, string cause, string message, Exception e, StackTrace stackTrace )
		{
			// Full date with short time, in the current culture.
			string errorTime = ErrorTime.ToString( "f" );
			string reason = cause;
			Assembly source = assembly;
			// With an exception, the details come from its chain; otherwise they are the message
			// followed by the captured stack text.
			string details = e != null ?
				XException.ComposeChainedMessage( e, true ) :
				String.Format( "{0}\r\n\r\n{1}", message, XStackTrace.GetText( stackTrace ) );
			
			// Compose message that will be shown in UI and shown in UI.
			_ReportText_ = String.Format(
				"~~~ Fatal error in «{0}» ({1}): ~~~\r\n\r\n{2}\r\n\r\n~~~ End of fatal error report. ~~~",
				_MainModuleName_, errorTime, CombineCauseSourceAndMessage( reason, source, details ) );

			// Write report message to trace output and to the logs that the flags ask for.
			OutputTraceMessage( _ReportText_ );
			// Each log write has its own try, so a failing log cannot stop the emergency handlers
			// or the report handshake.
			if( ( _Flags_ & XFatalErrorFlags.WriteTraceLog ) != 0 )
				try { System.Diagnostics.Trace.WriteLine( _ReportText_ ); } catch {}
			if( ( _Flags_ & XFatalErrorFlags.WriteToFileLog ) != 0 )
				try { File.AppendAllText( LogFilePath, _ReportText_ + Environment.NewLine + Environment.NewLine ); } catch {}
			Thread.MemoryBarrier();

			// Emergency event.
			ProcessEmergencyEvent( _EmergencyHandler_, _ReportText_ );

			// Show user message.
			if( _ShowReport_ )
				lock( _ShowReportSyncObject_ ) {
					// Signal to main thread that is waiting for event, after that termination thread goes asleep.
					Monitor.Pulse( _ShowReportSyncObject_ );
					// Waits until the raising thread has shown the report, so the final handler
					// runs only after the user has seen it.
					Monitor.Wait( _ShowReportSyncObject_ );
				}

			// Emergency final event.
			ProcessEmergencyEvent( _EmergencyFinalHandler_, _ReportText_ );

			// This is the normal end of the termination thread; TerminationThreadRoutine catches
			// it.
			throw new XFatalErrorException( _ReportText_ );
		}

		private static void ProcessEmergencyEvent( XFatalErrorEmergencyHandler handler, string reportText )
		{
			if( handler != null ) {
				// The flag lets RaiseEx recognize a nested Raise from the handler; the inner catch
				// swallows whatever the handler throws.
				_IsInEmergencyHandler_ = true;
				try { try { handler( reportText ); } catch {} }
				finally { _IsInEmergencyHandler_ = false; }
			}
		}

		private static string CombineCauseSourceAndMessage( string cause, Assembly assembly, string message )
		{
			StringBuilder stringBuilder = new StringBuilder();

			// Append cause, thread information and message.
			if ( cause != null ) XTextBuilder.AppendLine( stringBuilder, cause );

			// A blank line separates the cause from the thread line.
			XTextBuilder.AppendLine( stringBuilder );

			// Is this error in main/UI thread?
			XTextBuilder.AppendLine( stringBuilder, "( {0}: ID={1} )",
				XProgram.IsMainThreadSpecified && XProgram.IsMainThread( _RaiseThread_ ) ? "In the main program thread" :
				XProgram.IsMainThreadSpecified ? "In secondary program thread" : "In the following program thread",
				_RaiseThread_.ManagedThreadId );

			XTextBuilder.AppendLine( stringBuilder, true, message );

			return stringBuilder.ToString();
		}

		private static void AppDomain_UnhandledExceptionHandler( object sender, UnhandledExceptionEventArgs e )
		{
			// Access violations are ignored here unless the AccessViolationException flag is set.
			if( e.ExceptionObject is AccessViolationException && ( Flags & XFatalErrorFlags.AccessViolationException ) == 0 ) return;
			ProcessUnhandledException( (Exception)e.ExceptionObject );
		}
		#endregion

		#region Implementation properties and methods
		//
		// Implementation properties and methods.
		//
		private static string FatalErrorCaption { get { return String.Format( "{0}: Fatal Error", _AppSimpleName_ ); } }

		/// <summary>
		/// Gets the path of the fatal error log file (<see cref="XFatalErrorFlags.WriteToFileLog"/>).
		/// </summary>
		public static string LogFilePath { get { return Path.Combine( Path.GetTempPath(), _AppSimpleName_ + ".FatalError.log" ); } }
		private static bool IsInRaiseThread { get { return Thread.CurrentThread == _RaiseThread_; } }
		private static DateTime ErrorTime { get { lock( _ErrorTimeAccessSyncObject_ ) return _ErrorTime_; } }

		private static void ObtainApplicationName()
		{
			try {
				_AppSimpleName_ = XProgram.SimpleName;
				_MainModuleName_ = XProgram.MainModuleName;
			} catch {
				// If XProgram cannot supply the names, both fall back to the app domain's friendly
				// name in parentheses, for example "(App.exe)".
				string unknownName = "(" + AppDomain.CurrentDomain.FriendlyName + ")";
				_MainModuleName_ = unknownName;
				_AppSimpleName_ = unknownName;
			}
		}

		private static void OutputTraceMessage( string message )
		{
			// Writes only when WriteToDebugLog is set; the leading line break separates the report
			// from earlier debug output.
			if( ( _Flags_ & XFatalErrorFlags.WriteToDebugLog ) != 0 ) Debug.WriteLine( Environment.NewLine + message );
		}

		private static void ShowConsoleReport( string message, string caption )
		{
			// Output is a line break, the caption, another line break, then the message.
			Console.Error.WriteLine( "{0}{1}{0}{2}", Environment.NewLine, caption, message );
		}

		private static void ShowSystemMessageBox( string message, string caption )
		{
			// A system-modal box with no owner window; if the native call cannot be bound, the
			// report goes to the console instead.
			try { Win32.MessageBox( IntPtr.Zero, message, caption, Win32.MB_OK | Win32.MB_ICONERROR | Win32.MB_SYSTEMMODAL ); }
			catch( Exception e ) when( e is DllNotFoundException || e is EntryPointNotFoundException ) { ShowConsoleReport( message, caption ); }
		}

		private static void Trace( string message )
		{
			OutputTraceMessage(
				String.Format( "=== Breakdown of fatal error performing in \"{0}\": ===\r\n{1}\r\n=== End of message (breakdown). ===",
					_MainModuleName_, message ) );
		}

		private static void Trace( Exception e )
		{
			Trace( e.ToString() );
		}
		#endregion
		#endregion
    }
}
