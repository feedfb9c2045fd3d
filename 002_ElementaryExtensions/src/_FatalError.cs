using System;
using System.Text;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Security;
using System.Security.Permissions;
using System.ComponentModel;
using ElementaryExtensions.Properties;

namespace ElementaryExtensions
{
	/// <summary>
	/// Provides access to fatal error processing functionality.
	/// </summary>
	public static class ЄFatalError
	{
		#region Members
		#region Private

		/// <summary>
		/// These flags and saved values are changed only under SyncObject in the raise path. Each
		/// of them describes the process-wide fatal error.
		/// </summary>
		private static bool s_bUnhandledExceptionHandlerAttached;
		private static bool s_bInPhaseOfRase;
		private static bool s_bInCustomCallback;
		private static bool s_bBreakdownPrimaryActionStarted;
		private static bool s_bBreakdownFinalActionStarted;
		private static StackTrace s_RaiseStackTrace;
		private static RaiseExParams s_RaiseExParams;
		private static bool s_bTerminationStarted;

		#endregion //Private

		#region Internal
		#region SyncObject
		internal static readonly object SyncObject = new object();
		#endregion //SyncObject

		#region ConsoleSyncObject
		/// <summary>
		/// Null means console output takes no lock.
		/// </summary>
		internal static object ConsoleSyncObject = null;
		#endregion //ConsoleSyncObject

		#endregion //Internal
		#endregion //Members

		#region Construction
		static ЄFatalError()
		{
			// ЄLibrary.Access() is called before the settings container is created, so ЄLibrary's
			// type initialization happens first.
			ЄLibrary.Access();
			sr_Settings = new ЄRuntimeParametersContainer< RuntimeParameters >(
				new ЄSimpleCallback( ParametersCommittedTrigger ) );
		}
		#endregion //Construction

		#region API ПараметрыВыполнения
		#region RuntimeParameters

		private static readonly ЄRuntimeParametersContainer< RuntimeParameters > sr_Settings;

		/// <summary>
		/// Provides settings which override the standard behavior when a fatal error occurs.
		/// </summary>
		/// <remarks>
		/// You can use these settings to choose between <see cref="ЄFatalErrorRaisingMode">
		/// different modes of fatal error processing</see> and for notification
		/// about <see cref="BreakdownPrimaryCallback">primary</see>
		/// and <see cref="BreakdownFinalCallback">final</see> breakdown events.
		/// These settings will also be used by the unhandled exception handler (see <see
		/// cref="ЄFatalError.RuntimeParameters.RaiseOnUnhandledException"/>.)
		/// </remarks>
		public class RuntimeParameters : ЄIRuntimeParameters, ICloneable
		{
			#region Construction
			/// <summary>
			/// Initializes a new instance of <b>RuntimeParameters</b> with default
			/// property values.
			/// </summary>
			public RuntimeParameters()
			{
				// The default depends on the domain: only the default domain terminates the
				// process, other domains throw an exception.
				RaisingMode =
AppDomain.CurrentDomain.IsDefaultAppDomain() ?
				ЄFatalErrorRaisingMode.TerminateEntireProcess :
				ЄFatalErrorRaisingMode.ThrowFatalErrorException;
			}
		    #endregion

			#region Properties
			#region RaisingMode
			/// <summary>
			/// Specifies how a fatal error is raised: using a fatal error exception or
			/// proceduraly.
			/// </summary>
			public ЄFatalErrorRaisingMode RaisingMode;
			#endregion //RaisingMode

			#region BreakdownPrimaryCallback
			/// <summary>
			/// Specifies a callback to be called immediately after the fatal error report,
			/// just before the
			/// site of the unhandled exception is broken down. Similarly to the standard
			/// unhandled exception handler <see
			/// cref="AppDomain.UnhandledException"/>, custom fatal error
			/// callback (just like handler) can be used
			/// merely to report about the error and perform any error-specific
			/// post-processing or cleanup,
			/// not to "resolve" the problem and continue program execution.
			/// </summary>
			public ЄFatalErrorBreakdownCallback BreakdownPrimaryCallback;
			#endregion //BreakdownPrimaryCallback

			#region BreakdownFinalCallback
			/// <summary>
			/// Specifies a callback to be called after the application state is broken
			/// down and all the reporting is done, just before the
			/// process termination. Similarly to the standard unhandled exception
			/// handler <see cref="AppDomain.UnhandledException"/>, custom fatal error
			/// callback (just like handler) can be used
			/// merely to report about the error or perform any final
			/// error-specific cleanup, not to "resolve" the problem and continue
			/// program execution, though an attempt to continue program execution will
			/// not actually succeed since the process will be terminated anyway.
			/// </summary>
			public ЄFatalErrorBreakdownCallback BreakdownFinalCallback;
			#endregion //BreakdownFinalCallback

			#region SuppressBreakdownReport
			/// <summary>
			/// Specifies the general suppression of the standard error reporting (which can consist
			/// both of the user notification and console messages).
			/// </summary>
			public bool SuppressBreakdownReport;
			#endregion //SuppressBreakdownReport

			#region SuppressGuiBreakdownReport
			/// <summary>
			/// Specifies the suppression of GUI error reporting.
			/// </summary>
			public bool SuppressGuiBreakdownReport;
			#endregion //SuppressGuiBreakdownReport

			#region SuppressConsoleBreakdownReport
			/// <summary>
			/// Specifies the suppression of console error reporting.
			/// </summary>
			public bool SuppressConsoleBreakdownReport;
			#endregion //SuppressConsoleBreakdownReport

			#region RaiseOnUnhandledException
			/// <summary>
			/// Specifies whether a fatal error is raised automatically when an
			/// unhandled exception is detected, i.e., enables the unhandled exception
			/// handler.
			/// </summary>
			/// <remarks>
			/// This setting can be turned on only when <see
			/// cref="RaisingMode">RaisingMode</see> is set to <see
			/// cref="ЄFatalErrorRaisingMode.TerminateEntireProcess">TerminateEntireProcess</see>.
			/// </remarks>
			public bool RaiseOnUnhandledException;
			#endregion //RaiseOnUnhandledException

			#endregion //Properties

			#region ICloneable Members
			/// <inheritdoc/>
			public object Clone()
			{
				// A shallow copy; the callback delegates are shared with the original.
				return MemberwiseClone();
			}
			#endregion

			#region ЄIRuntimeParameters Members
			/// <summary>
			/// <see cref="ЄIRuntimeParameters.Verify()"/> routine 
			/// </summary>
			public void Verify()
			{
				// The mode must be a defined enum value.
				if( !ЄEnum.CheckValue( RaisingMode ) )
				    throw new ЄIncorrectSettingsException();

				// Process termination requires the default domain, unrestricted security
				// permission and full functional mode.
				if( RaisingMode == ЄFatalErrorRaisingMode.TerminateEntireProcess
				)
				{
				    if( !ЄAppDomain.IsDefaultAppDomain )
				        throw new ЄIncorrectSettingsException(
RFatalError.msg_ProceduralFatalErrorCanBeUsedOnlyInDefaultDomain );
				    if( !ЄSecurityPermission.CheckUnrestricted() )
				        throw new ЄIncorrectSettingsException(
RFatalError.msg_FullTrustRequiredForProceduralFatalError );
				    if( !ЄLibrary.IsInFullFunctionalMode )
				        throw new ЄIncorrectSettingsException(
RFatalError.msg_FullFunctionalModeRequiredForProceduralFatalError );
				}
				else
				{
				    // Breakdown callbacks and the unhandled exception handler are accepted only
				    // together with TerminateEntireProcess.
				    if( BreakdownPrimaryCallback != null ||
				    	BreakdownFinalCallback != null
				    )
				        throw ЄIncorrectSettingsException.Create(
				            RFatalError.msg_BreakdownCallbacksCanBeUsedOnlyInFollowingMode,
				            ЄEnum.FullValueName(
				                ЄFatalErrorRaisingMode.TerminateEntireProcess ) );
				    if( RaiseOnUnhandledException
				    ) throw ЄIncorrectSettingsException.Create(
				        RFatalError.msg_UnhandledExceptionHandlerCanBeUsedOnlyInFollowingMode,
				        ЄEnum.FullValueName(
				            ЄFatalErrorRaisingMode.TerminateEntireProcess ) );
				}
			}
			#endregion
		}
		#endregion //RuntimeParameters

		#region Properties
		#region RaisingMode
		/// <summary>
		/// Specifies how a fatal error is raised: using a fatal error exception or
		/// proceduraly.
		/// </summary>
		/// <remarks>
		/// This property is applicable to any values of <see
		/// cref="ЄFatalErrorCause">ЄFatalErrorCause</see> parameter of <see
		/// cref="ЄFatalError.Raise(ЄFatalErrorCause)">F-Raise</see> routines
		/// and to all <b>F-Raise</b> derivatives, not only to the main form.
		/// </remarks>
		public static ЄFatalErrorRaisingMode RaisingMode
		{
			get
			{
				// The getter reads the Current set under the shared altering lock. Setters write
				// into Altering, and GetExpectedParameters returns the pending view.
				lock( ЄRuntimeParametersAltering.SyncObject )
					return sr_Settings.Current.RaisingMode;
			}
			set
			{
				sr_Settings.SetterWrapper
                    .Invoke( delegate
				{
				    sr_Settings.Altering.RaisingMode = value;
				} );
			}
		}
		#endregion //RaisingMode

		#region BreakdownPrimaryCallback
		#region cmnt Resume!!!
		/// <summary>
		/// Specifies a callback to be called immediately after the fatal error report,
		/// just before the
		/// site of the unhandled exception is broken down. Similarly to the standard
		/// unhandled exception handler <see
		/// cref="AppDomain.UnhandledException"/>, custom fatal error
		/// callback (just like handler) can be used
		/// merely to report about the error and perform any error-specific
		/// post-processing or cleanup,
		/// not to "resolve" the problem and continue program execution.
		/// </summary>
		#endregion
		[DefaultValue( null )]
		public static ЄFatalErrorBreakdownCallback BreakdownPrimaryCallback
		{
			get
			{
				lock( ЄRuntimeParametersAltering.SyncObject )
					return sr_Settings.Current.BreakdownPrimaryCallback;
			}
			set
			{
				sr_Settings.SetterWrapper
                    .Invoke( delegate
				{
				    sr_Settings.Altering.BreakdownPrimaryCallback = value;
				} );
			}
		}
		#endregion //BreakdownPrimaryCallback

		#region BreakdownFinalCallback
		/// <summary>
		/// Specifies a callback to be called after the application state is broken
		/// down and all the reporting is done, just before the
		/// process termination. Similarly to the standard unhandled exception
		/// handler <see cref="AppDomain.UnhandledException"/>, custom fatal error
		/// callback (just like handler) can be used
		/// merely to report about the error or perform any final
		/// error-specific cleanup, not to "resolve" the problem and continue
		/// program execution, though an attempt to continue program execution will
		/// not actually succeed since the process will be terminated anyway.
		/// </summary>
		[DefaultValue( null )]
		public static ЄFatalErrorBreakdownCallback
		BreakdownFinalCallback
		{
			get
			{
				lock( ЄRuntimeParametersAltering.SyncObject )
					return sr_Settings.Current.BreakdownFinalCallback;
			}
			set
			{
				sr_Settings.SetterWrapper
                    .Invoke( delegate
				{
				    sr_Settings.Altering.BreakdownFinalCallback = value;
				} );
			}
		}
		#endregion //BreakdownFinalCallback

		#region SuppressBreakdownReport
		/// <summary>
		/// Specifies the general suppression of the standard error reporting (which can consist
		/// both of the user notification and console messages).
		/// </summary>
		[DefaultValue( false )]
		public static bool SuppressBreakdownReport
		{
			get
			{
				lock( ЄRuntimeParametersAltering.SyncObject )
					return sr_Settings.Current.SuppressBreakdownReport;
			}
			set
			{
				sr_Settings.SetterWrapper
                    .Invoke( delegate
				{
				    sr_Settings.Altering.SuppressBreakdownReport = value;
				} );
			}
		}
		#endregion //SuppressBreakdownReport

		#region SuppressGuiBreakdownReport
		/// <summary>
		/// Specifies the suppression of GUI error reporting.
		/// </summary>
		[DefaultValue( false )]
		public static bool SuppressGuiBreakdownReport
		{
			get
			{
				lock( ЄRuntimeParametersAltering.SyncObject )
					return sr_Settings.Current.SuppressGuiBreakdownReport;
			}
			set
			{
				sr_Settings.SetterWrapper
                    .Invoke( delegate
				{
				    sr_Settings.Altering.SuppressGuiBreakdownReport = value;
				} );
			}
		}
		#endregion //SuppressGuiBreakdownReport

		#region SuppressConsoleBreakdownReport
		/// <summary>
		/// Specifies the suppression of console error reporting.
		/// </summary>
		[DefaultValue( false )]
		public static bool SuppressConsoleBreakdownReport
		{
			get
			{
				lock( ЄRuntimeParametersAltering.SyncObject )
					return sr_Settings.Current.SuppressConsoleBreakdownReport;
			}
			set
			{
				sr_Settings.SetterWrapper
                    .Invoke( delegate
				{
				    sr_Settings.Altering.SuppressConsoleBreakdownReport = value;
				} );
			}
		}
		#endregion //SuppressConsoleBreakdownReport

		#region RaiseOnUnhandledException
		/// <summary>
		/// Specifies whether a fatal error is raised automatically when an
		/// unhandled exception is detected, i.e., enables the unhandled exception
		/// handler.
		/// </summary>
		/// <remarks>
		/// This setting can be turned on only when <see
		/// cref="RaisingMode">RaisingMode</see> is set to <see
		/// cref="ЄFatalErrorRaisingMode.TerminateEntireProcess">TerminateEntireProcess</see>.
		/// </remarks>
		public static bool RaiseOnUnhandledException
		{
			get
			{
				lock( ЄRuntimeParametersAltering.SyncObject )
					return sr_Settings.Current.RaiseOnUnhandledException;
			}
			set
			{
				sr_Settings.SetterWrapper
                    .Invoke( delegate
				{
				    sr_Settings.Altering.RaiseOnUnhandledException = value;
				} );
			}
		}
		#endregion //RaiseOnUnhandledException

		#endregion //Properties
		#endregion //API ПараметрыВыполнения

		#region Service
		#region Methods
		#region FailFast

		/// <overloads>
		/// Fails fast.
		/// </overloads>
		/// <summary>
		/// This method is almost redundant wrapper for <b>Environment.FailFast</b>.
		/// </summary>
		private static void FailFast( Exception e )
		{
			FailFast( e.ToString() );
		}

		/// <overloads>
		/// Fails fast.
		/// </overloads>
		/// <summary>
		/// This method is almost redundant wrapper for <b>Environment.FailFast</b>.
		/// </summary>
		private static void FailFast()
		{
			FailFast( null, null );
		}

		/// <overloads>
		/// Fails fast.
		/// </overloads>
		/// <summary>
		/// This method is almost redundant wrapper for <b>Environment.FailFast</b>.
		/// </summary>
		private static void FailFast( [Optional] String strMessage )
		{
			FailFast( null, strMessage );
		}

		/// <overloads>
		/// Fails fast.
		/// </overloads>
		/// <summary>
		/// This method is almost redundant wrapper for <b>Environment.FailFast</b>.
		/// </summary>
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void FailFast(
			[Optional] Assembly assembly,
			[Optional] String strMessage )
		{
				// If even building the message fails, the process still fails fast, without a
				// message.
				String strFailInfo = null;
				try
				{
					strFailInfo = String.Format(
						RFatalError.msg_FailFastMessage_FatalErrorIn,
						ЄApplication.ExeName );
					if( strMessage != null )
						ЄText.AppendLines( ref strFailInfo, true, strMessage );
				}
				catch
				{
					Environment.FailFast( null );
				}

				Environment.FailFast( strFailInfo );
		}
		#endregion //FailFast

		#region Raise

		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( ЄFatalErrorCause cause )
		{
				// NoInlining on every overload keeps GetCallingAssembly pointing at the real
				// caller. Skipping 1 frame hides the Raise overload itself.
				RaiseEx( Assembly.GetCallingAssembly(),
					cause, null, null, null, null, new StackTrace( 1, true ) );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( ЄFatalErrorCause cause,
			int nStackFramesToSkip )
		{
				// The extra 1 covers this overload. Passing 2 drops three frames: this one and two
				// caller frames.
				RaiseEx( Assembly.GetCallingAssembly(),
					cause, null, null, null, null,
					new StackTrace( nStackFramesToSkip + 1, true ) );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( ЄFatalErrorCause cause,
			[Optional] StackTrace stackTrace )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					cause, null, null, null, null, stackTrace );
		}

		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( ЄFatalErrorCause cause,
			String strDetailedMessage )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					cause, null, null, strDetailedMessage, null,
					new StackTrace( 1, true ) );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( ЄFatalErrorCause cause,
			String strDetailedMessage, int nStackFramesToSkip )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					cause, null, null, strDetailedMessage, null,
					new StackTrace( nStackFramesToSkip + 1, true ) );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( ЄFatalErrorCause cause, String strDetailedMessage,
			[Optional] StackTrace stackTrace )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					cause, null, null, strDetailedMessage, null, stackTrace );
		}

		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( String strMessage )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					ЄFatalErrorCause.Special,
					null, strMessage, null, null,
					new StackTrace( 1, true ) );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( String strMessage, int nStackFramesToSkip )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					ЄFatalErrorCause.Special,
					null, strMessage, null, null,
					new StackTrace( nStackFramesToSkip + 1, true ) );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( String strMessage,
			[Optional] StackTrace stackTrace )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					ЄFatalErrorCause.Special,
					null, strMessage, null, null, stackTrace );
		}

		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( String strCause, String strDetailedMessage )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					ЄFatalErrorCause.Special, strCause, null, strDetailedMessage, null,
					new StackTrace( 1, true ) );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( String strCause, String strDetailedMessage,
			int nStackFramesToSkip )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					ЄFatalErrorCause.Special, strCause, null, strDetailedMessage, null,
					new StackTrace( nStackFramesToSkip + 1, true ) );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( String strCause, String strDetailedMessage,
			[Optional] StackTrace stackTrace )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					ЄFatalErrorCause.Special, strCause, null, strDetailedMessage, null,
					stackTrace );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( ЄFatalErrorCause exceptionRelatedCause,
			Exception e )
		{
				// No stack trace is passed; the report uses the exception's own trace.
				RaiseEx( Assembly.GetCallingAssembly(),
					exceptionRelatedCause, null, null, null, e, null );
		}

		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void Raise( String strExceptionNatureOrSituation,
			Exception e )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					ЄFatalErrorCause.SpecialException,
					strExceptionNatureOrSituation, null, null, e, null );
		}
		#endregion //Raise

		#region RaiseNoStackTrace

		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void RaiseNoStackTrace( String strMessage )
		{
				// A null stack trace keeps any error trace out of the report.
				RaiseEx( Assembly.GetCallingAssembly(),
					ЄFatalErrorCause.Special, null, strMessage, null, null, null );
		}
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void RaiseNoStackTrace( String strCause,
			String strDetailedMessage )
		{
				RaiseEx( Assembly.GetCallingAssembly(),
					ЄFatalErrorCause.Special, strCause, null, strDetailedMessage, null,
					null );
		}
		#endregion //RaiseNoStackTrace

		#region ProcessUnhandledException
		/// <summary>
		/// Performs processing of a fatal error (see <see cref="Raise(ЄFatalErrorCause
		/// cause)">Raise</see>) related to an unhandled exception in the specified <i>exception
		/// object</i>.
		/// </summary>
		/// <remarks>
		/// <para>This routine should typically be called through registration of a custom
		/// handler to an event of <see cref="AppDomain.UnhandledException">AppDomain.UnhandledException</see> alike.
		/// You should therefore mostly use the provided management facilities instead of calling this
		/// method directly (see below).
		/// </para>
		/// <para>
		/// <b>Requirements to callers.</b> Can be called only in the default application domain
		/// in full functional mode with unrestricted <see cref="SecurityPermission"/> demanded.
		/// </para>
		/// <para>
		/// <b>Management facilities</b> feature the following members:
		/// <list type="bullet">
		/// <item><see cref="RaiseOnUnhandledException"/>,</item>
		/// <item>some members of <see cref="RuntimeParameters"/> class,</item>
		/// <item><see cref="NormalizeParameters()"/>.</item>
		/// </list>
		/// When performing the normalization, the unhandled exception handler will be added
		/// automatically in the default application domain in full functional mode, where
		/// the fatal error mode is set to
		/// <see cref="ЄFatalErrorRaisingMode.TerminateEntireProcess"/>,
		/// not added otherwise.
		/// </para>
		/// </remarks>
		/// <seealso cref="Raise(ЄFatalErrorCause cause)">F-Raise</seealso>
		/// <seealso cref="RaisingMode"/>
		/// <exclude/>
		[ SecurityPermission( SecurityAction.Demand, Unrestricted = true ) ]
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		public static void ProcessUnhandledException( object exceptionObject )
		{
            ЄLibrary.DemandFullFunctionalMode();

			if( !ЄAppDomain.IsDefaultAppDomain )
			throw new SecurityException(
			RFatalError.msg_ProceduralFatalErrorCanBeUsedOnlyInDefaultDomain );

			// NoInlining keeps this frame separate, so GetCallingAssembly reports the assembly
			// that called this method.
			Assembly assembly = Assembly.GetCallingAssembly();
			Exception e = exceptionObject as Exception;
			ЄFatalErrorCause cause = UnhandledExceptionCause();

			// A non-Exception object still gets a fictitious exception, so that the
			// unhandled-exception cause maps to its text. The real explanation goes in as the
			// detailed message, with a trace that starts at the caller.
			if( e != null ) RaiseEx( assembly, cause,
				null, null, null, e, null );
			else RaiseEx( assembly, cause,
				null, null,
				RFatalError.msg_ExceptionObjectIsNotOfExceptionType,
				new FictitiousException(), new StackTrace( 1, true ) );
		}

		internal static void AttachUnhandledExceptionHandler( bool bAttach )
		{
			// The flag keeps subscription idempotent, so the handler is never added twice or
			// removed when it is absent.
			if( bAttach && !s_bUnhandledExceptionHandlerAttached )
			{
				AppDomain.CurrentDomain.UnhandledException +=
					new UnhandledExceptionEventHandler(
						UnhandledExceptionHandler );
				s_bUnhandledExceptionHandlerAttached = true;
			}
			else if( !bAttach && s_bUnhandledExceptionHandlerAttached )
			{
				AppDomain.CurrentDomain.UnhandledException -=
					new UnhandledExceptionEventHandler(
						UnhandledExceptionHandler );
				s_bUnhandledExceptionHandlerAttached= false;
			}
		}

		[ SecurityPermission( SecurityAction.Demand, Unrestricted = true ) ]
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void UnhandledExceptionHandler(
			Object sender, UnhandledExceptionEventArgs eventArgs )
		{
			try
			{
				// After a fatal error has already begun, later unhandled exceptions call
				// ЄThread.Hang instead of starting a second report.
				if( ErrorOccured )
					ЄThread.Hang();

				ProcessUnhandledException( eventArgs.ExceptionObject );
			}
			catch( Exception e )
			{
				// Any failure while handling an unhandled exception ends the process at once.
				FailFast( e );
			}
		}

		private static ЄFatalErrorCause UnhandledExceptionCause()
		{
			return ЄThread.IsMainThread ?
				ЄFatalErrorCause.UnhandledExceptionInMainThread :
				ЄFatalErrorCause.UnhandledExceptionInSecondaryThread;
		}
		#endregion //ProcessUnhandledException
		#endregion //Methods
		#endregion //Service

		#region Propertiessp
		#region ErrorOccurred
		/// <summary>
		/// Volatile, so ErrorOccured can be read without the lock and still see a raise made on
		/// another thread.
		/// </summary>
		private static volatile bool s_vbErrorOccured = false;

		#region cmnt for <see cref="ErrorOccurred">
		/// <summary>
		/// Returns <see langword="true"/> if one of the fatal error methods
		/// has been called, i.e., a fatal error has occurred.
		/// </summary>
		#endregion cmnt
		public static bool ErrorOccured
		{
			get
			{
				return s_vbErrorOccured;
			}
		}
		#endregion //ErrorOccurred
		#endregion //Propertiessp

		#region Services
		#region GetExpectedParameters
		#region cmnt public static RuntimeParameters GetExpectedParameters();
		/// <summary>
		/// Returns the fatal error settings expected after the pending changes are applied.
		/// </summary>
		#endregion
		public static RuntimeParameters GetExpectedParameters()
		{
			return ЄRuntimeParametersAltering.GetExpectedParameters
                <RuntimeParameters>( sr_Settings );
		}
		#endregion //GetExpectedParameters

		#region NormalizeParameters
		#region cmnt public static void NormalizeParameters();
		/// <summary>
		/// Initializes or resets the settings of fatal error to <see
		/// cref="ЄFatalErrorRaisingMode.TerminateEntireProcess">TerminateEntireProcess</see> mode
		/// with the unhandled exception handler on under <see
		/// cref="ЄAppDomain.IsDefaultAppDomain">default</see> application <see
		/// cref="AppDomain">domain</see> in full functional mode, to
		/// <see cref="ЄFatalErrorRaisingMode.ThrowFatalErrorException">ThrowFatalErrorException</see>
		/// under the default domain otherwise, or to
		/// <see cref="ЄFatalErrorRaisingMode.ThrowGeneralException">ThrowGeneralException</see>
		/// under any other domain.
		/// </summary>
		/// <overloads>
		/// Initializes or resets the settings of fatal error.
		/// </overloads>
		#endregion
		public static void NormalizeParameters()
		{
			NormalizeParameters( false );
		}

		#region cmnt public static void NormalizeParameters( bool bApplyChanges );
		/// <summary>
		/// Initializes or resets the settings of fatal error (see <see
		/// cref="NormalizeParameters()"/>). If
		/// <paramref name="bApplyChanges"/> is specified as <see langword="true"/>, the changes
		/// are made within a new <see cref="ЄRuntimeParametersAltering"/> and applied by
		/// <see cref="ЄRuntimeParametersAltering.ApplyChanges()">ЄRuntimeParametersAltering.F-ApplyChanges</see>.
		/// </summary>
		/// <seealso cref="GetExpectedParameters()">GetExpectedParameters</seealso>
		#endregion
		public static void NormalizeParameters( bool bApplyChanges )
		{
			// Only when bApplyChanges is true is a local altering scope opened, applied and
			// disposed here. Otherwise the changes go into whatever altering is current.
			ЄRuntimeParametersAltering altering =
			bApplyChanges ? new ЄRuntimeParametersAltering() : null;
			try
			{
				if( ЄAppDomain.IsDefaultAppDomain )
				{
				    if( ЄLibrary.IsInFullFunctionalMode )
				    {
				        // The mode is assigned before the flag, matching Verify's rule that the
				        // flag needs TerminateEntireProcess.
				        RaisingMode =
				            ЄFatalErrorRaisingMode.TerminateEntireProcess;
				        RaiseOnUnhandledException = true;
				    }
				    else RaisingMode =
				        ЄFatalErrorRaisingMode.ThrowFatalErrorException;
				}
				else RaisingMode = ЄFatalErrorRaisingMode.ThrowGeneralException;
				if( bApplyChanges ) ЄRuntimeParametersAltering.ApplyChanges();
			}
			finally { if( bApplyChanges )
				altering.Dispose();
			}
		}
		#endregion // NormalizeParameters
		#endregion //Services

		#region Implementation
		#region Methods
		internal static void Access() {	}

		#region ParametersCommittedTrigger
		private static void ParametersCommittedTrigger()
		{
			// Runs when settings are committed and keeps the handler subscription in line with
			// RaiseOnUnhandledException.
			AttachUnhandledExceptionHandler( RaiseOnUnhandledException );
		}
		#endregion //ParametersCommittedTrigger

		#region RaiseEx
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void RaiseEx( Assembly assembly, ЄFatalErrorCause cause,
		[Optional] String strCauseOrExceptionNature,
		[Optional] String strMessage,
		[Optional] String strDetailedMessage,
		[Optional] Exception e,
		[Optional] StackTrace stackTrace )
		{
			// The whole raise runs under SyncObject, so concurrent raises from several threads are
			// processed one at a time. In TerminateEntireProcess mode the finally below calls
			// FailFast, so this method never returns to its caller in that mode, whatever path is
			// taken.
			lock( SyncObject )
			try { try
			{
				Thread.CurrentThread.Priority = ThreadPriority.Highest;

				// Only the first raise records its parameters and the call stack. Later and nested
				// raises can restore these values, and the parameter-error path reuses that stack
				// trace.
				if ( !s_vbErrorOccured )
				{
				    s_vbErrorOccured = true;
				    // Skipping 1 frame drops RaiseEx itself, so the recorded trace starts at the
				    // public Raise overload.
				    s_RaiseStackTrace = new StackTrace( 1, true );
				    s_RaiseExParams.SaveValues( assembly, cause,
					    strCauseOrExceptionNature, strMessage,
					    strDetailedMessage, e, stackTrace );
				}
				DoRaiseEx( assembly, cause,
					strCauseOrExceptionNature,
					strMessage, strDetailedMessage,
					e, stackTrace );
			}
			catch( Exception ex )
			{
				if( RaisingMode == ЄFatalErrorRaisingMode.TerminateEntireProcess )
				{
				    if( !s_bTerminationStarted )
				        PerformTermination( assembly,
				            RFatalError.msg_ExceptionInRaiseCall,
				            ex, ЄException.GetStackTrace( ex, true ) );
				}
				else throw ЄFatalErrorException.CreateException(
				    Assembly.GetExecutingAssembly(),
				    new StackTrace( true ),
				    ExceptionInRaiseCallMessage( ex ), ex );
			} } finally
			{
				// Safety net for TerminateEntireProcess: if the path above returns or throws
				// without having terminated the process, the process still fails fast here.
				if( RaisingMode ==
					ЄFatalErrorRaisingMode.TerminateEntireProcess
				) FailFast();
			}
		}

		private static void DoRaiseEx( Assembly assembly, ЄFatalErrorCause cause,
		[Optional] String strCauseOrExceptionNature,
		[Optional] String strMessage,
		[Optional] String strDetailedMessage,
		[Optional] Exception e,
		[Optional] StackTrace stackTrace )
		{
				// Special needs either a cause text or a message, and SpecialException needs a
				// cause text. Otherwise the error is redirected to an incorrect-parameters report
				// carrying an ArgumentNullException and the first recorded stack trace.
				if( cause == ЄFatalErrorCause.Special &&
					strCauseOrExceptionNature == null && strMessage == null ||
					cause == ЄFatalErrorCause.SpecialException &&
						strCauseOrExceptionNature == null
				)
				{
				    DoRaiseEx( assembly,
				        ЄFatalErrorCause.SpecialException,
				        RFatalError.msg_IncorrectParametersForRaiseCall,
				        null, null,
				        new ArgumentNullException(),
				        s_RaiseStackTrace );
				}

				// ErrorCauseToString returns null for Special and SpecialException, so the
				// caller-supplied cause text is used only for those two causes.
				String strErrorCause =
					ErrorCauseToString( assembly, cause, e ) ??
					strCauseOrExceptionNature;

				// Re-entry while a raise is already in progress. From inside a breakdown callback,
				// the first recorded parameters are restored and the original error is reported
				// again. Otherwise the re-entry is treated as recursion: in TerminateEntireProcess
				// mode a simple box is shown and the process fails fast, and in the other modes a
				// fatal error exception is thrown.
				if( s_bInPhaseOfRase )
				{
				    if( s_bInCustomCallback )
				    {
				        s_RaiseExParams.RestoreValues( out assembly, out cause,
				            out strCauseOrExceptionNature,
				            out strMessage, out strDetailedMessage,
				            out e, out stackTrace );
				    }
				    else if( RaisingMode ==
				    	ЄFatalErrorRaisingMode.TerminateEntireProcess
				    )
				    {
				    if( !SuppressBreakdownReport )
				        ЄType.CallStaticMethod( InternalTypes.FatalError,
				        "SimpleErrorBox", new object[]
				        { RFatalError.msg_RecursionInRaiseCall + "\n\n" +
				        RFatalError.msg_TheProcessWillBeTerminated,
					    string.Format(
					        RFatalError.fmt_FatalErrorCaption,
					        ЄApplication.IdentityCaption ) } );
				    FailFast( RFatalError.msg_RecursionInRaiseCall );
				    }
				    else throw ЄFatalErrorException.CreateException( assembly,
				        stackTrace, RFatalError.msg_RecursionInRaiseCall );
				}
				s_bInPhaseOfRase = true;

				// The fictitious exception exists only so that the cause maps to a text in
				// ErrorCauseToString. It is dropped here so that it never appears in the report.
				if( e is FictitiousException ) e = null;

				// The two copies differ only in the flag passed to AppendLines. strErrorPrimary
				// goes to the trace and the termination report, strErrorPrimaryEx into the
				// exception text.
				String strErrorPrimary =
					strErrorCause != null ?
					string.Format( RFatalError.fmt_ErrorCause, strErrorCause ) :
					strMessage;
				String strErrorPrimaryEx = strErrorPrimary;
				if( strDetailedMessage != null )
				{
				    ЄText.AppendLines( ref strErrorPrimary,
				        true, strDetailedMessage );
				    ЄText.AppendLines( ref strErrorPrimaryEx,
				        false, strDetailedMessage );
				}

				String strErrorTraceStylized;
				try
				{
				strErrorTraceStylized = Environment.NewLine + ЄText.DecorateErrorLines(
					String.Format( "{0}\r\n\r\n{1}\r\n\r\n{2}",
					string.Format(
						RFatalError.fmt_TraceMessageCaption,
						ЄApplication.IdentityCaption ),
					ComposeErrorText( assembly, true, strErrorPrimary, e, stackTrace,
						false ),
					RFatalError.msg_AnyFurtherTraceIsBlocked
		    ) ) + Environment.NewLine + Environment.NewLine;

				// The trace lock is only tried, with a timeout, so a thread holding it cannot
				// stall fatal error processing. The write goes ahead even if the lock was not
				// obtained.
				bool vbEntered = Monitor.TryEnter( ЄTrace.SyncObject,
					RFatalError.Int32_LockCaptureTimeout );
				// Zero indent keeps the decorated block flush left, whatever indentation the trace
				// had before.
				Trace.IndentSize = 0;
				Trace.Write( strErrorTraceStylized );
				Trace.Flush();

				} catch {}

				// PerformTermination ends in FailFast, so everything below runs only in the
				// exception-throwing modes.
				if( RaisingMode ==
					ЄFatalErrorRaisingMode.TerminateEntireProcess
				)
				    PerformTermination( assembly,
				        strErrorPrimary, e, stackTrace );

				strErrorPrimaryEx = ComposeErrorText( assembly,
				    true, strErrorPrimaryEx, e, stackTrace, false );

				// The fatal error exception is created and thrown on a fresh highest-priority
				// thread, not on the raising thread.
				Thread thrExceptionThrower =
				    new Thread( new ParameterizedThreadStart(
				        ExceptionThrowingThread ) );
				thrExceptionThrower.Priority = ThreadPriority.Highest;

				thrExceptionThrower.Start( new object[]
				    { assembly, stackTrace, cause, strErrorPrimaryEx, e } );
				ЄThread.Join();
		}

		private static void ExceptionThrowingThread(
		Object obFatalErrorExceptionArgsArray )
		{
		    Exception ex = null;
		    try
		    {
		        Object[] foeaDetails = (Object[])obFatalErrorExceptionArgsArray;
		        throw ex = ЄFatalErrorException.CreateException(
		            (Assembly)foeaDetails[0],
		            (StackTrace)foeaDetails[1],
		            (ЄFatalErrorCause)foeaDetails[2],
		            (String)foeaDetails[3],
		            (Exception)foeaDetails[4] );
		    }
		    catch( Exception e )
		    {
		        // Only the intended exception is rethrown as is. Any other failure (a bad cast of
		        // the packed arguments or an error while creating the exception) is wrapped as an
		        // exception in the raise call.
		        if( ex == e ) throw;
		        throw ЄFatalErrorException.CreateException(
		            Assembly.GetExecutingAssembly(),
		            new StackTrace( true ),
		            ExceptionInRaiseCallMessage( e ), e );
		    }
		}

		private static String ExceptionInRaiseCallMessage( Exception e )
		{
			return ЄText.Append( RFatalError.msg_ExceptionInRaiseCall,
				true, e.ToString() );
		}
		#endregion //RaiseEx

		#region PerformTermination
		[ MethodImpl( MethodImplOptions.NoInlining ) ]
		private static void PerformTermination( Assembly assembly,
			String strMessageEx, [Optional] Exception e, [Optional] StackTrace stackTrace )
		{
				// Set first, so that a failure anywhere below sends RaiseEx's catch straight to
				// the finally's FailFast instead of starting a second termination.
				s_bTerminationStarted = true;
				// Three variants of the text: full (with stack trace), brief (without stack trace,
				// truncated below), and console-styled.
				String strFullErrorText = ComposeErrorText( assembly, true,
					strMessageEx, e, stackTrace, false );
				String strBriefErrorText = ComposeErrorText( assembly, false,
					strMessageEx, e, null, false );
				String strConsoleErrorText = ComposeErrorText( assembly, false,
					strMessageEx, e, stackTrace, true );

				if( ЄApplication.ApplicationType == ЄApplicationType.GUI )
				ЄType.CallStaticMethod( InternalTypes.FatalError,
				"SetWaitCursor" );

				int nMaxLengthForBriefErrorText =
				RFatalError.Int32_MaxLengthForBriefErrorText;
				// The brief text is capped. With a limit of 1000 and a 1500-character text, the
				// first 1000 characters are kept, followed by a newline and the cutoff tail.
				if( strBriefErrorText.Length >
				nMaxLengthForBriefErrorText ) strBriefErrorText =
				strBriefErrorText.Substring( 0, nMaxLengthForBriefErrorText ) + Environment.NewLine +
				RFatalError.str_CutoffTailForBriefErrorText;

				// The callback is read once into a local. The started flag guarantees each
				// callback runs at most once per process, even if termination is re-entered.
				ЄFatalErrorBreakdownCallback bcb = BreakdownPrimaryCallback;
				if( bcb != null && !s_bBreakdownPrimaryActionStarted )
				{
				    s_bBreakdownPrimaryActionStarted = true;
				    try
				    {
				        // While this flag is set, a Raise made from inside the callback restores
				        // the original error parameters instead of being treated as recursion.
				        s_bInCustomCallback = true;
				        bcb( strFullErrorText,
				            strBriefErrorText, strConsoleErrorText );
				    }
				    catch {}
				    finally { s_bInCustomCallback = false; }
				}

				ReportError( strFullErrorText, strBriefErrorText, strConsoleErrorText );

				bcb = BreakdownFinalCallback;
				if( bcb != null && !s_bBreakdownFinalActionStarted )
				{
				    s_bBreakdownFinalActionStarted = true;
				    try
				    {
				        s_bInCustomCallback = true;
				        bcb( strFullErrorText,
				            strBriefErrorText, strConsoleErrorText );
				    }
				    catch {}
				    finally { s_bInCustomCallback = false; }
				}

				// Termination always ends here, whatever the callbacks and the report did.
				FailFast( assembly, strFullErrorText );
		}
		#endregion //PerformTermination

		#region ReportError
		private static void ReportError( String strErrorText,
			String strBriefErrorText, String strConsoleErrorText )
		{
				// A service never gets a report. A console application gets both console output
				// and the GUI dialog unless each is suppressed separately.
				if( !ЄApplication.IsService && !SuppressBreakdownReport )
				{
				    if( ЄApplication.IsConsoleApplication &&
				        !SuppressConsoleBreakdownReport )
				        PrintErrorToConsole( strConsoleErrorText );
				    if( !SuppressGuiBreakdownReport )
				        ShowErrorViaGUI( strErrorText, strBriefErrorText );
				}
		}

		private static void ShowErrorViaGUI( String strErrorText,
			String strBriefErrorText )
		{
				// The brief dialog comes first. The full report is shown only when that dialog
				// returns true.
				if( ShowGUIReportInThread( false,
				    ЄText.AppendLines( strBriefErrorText, true,
				        RFatalError.msg_TheProcessWillBeTerminated,
				        RFatalError.msg_YouWillBePromptedForDebug,
				        RFatalError.msg_WouldYouLikeToViewFullReport ),
				    string.Format( RFatalError.fmt_FatalErrorCaption,
				        ЄApplication.IdentityCaption ) )
				)
				    ShowGUIReportInThread( true, strErrorText,
				        string.Format( RFatalError.fmt_FatalErrorCaptionEx,
				            ЄApplication.IdentityCaption ) );
		}

		private static bool ShowGUIReportInThread( bool bFullReport,
			String strErrorText, String strDialogCaption )
		{
				// Result stays false unless the dialog call succeeds, so any failure in the GUI
				// thread skips the full report.
				GUIReportParams grp = new GUIReportParams();
				grp.ErrorText = strErrorText;
				grp.DialogCaption = strDialogCaption;
				grp.AppCaption = ЄApplication.IdentityCaption;
				grp.FullReport = bFullReport;

				Thread thrGUIReport = null;
				try
				{
				    thrGUIReport = new Thread( new ParameterizedThreadStart(
				        GUIReportThread ) );
				    thrGUIReport.Priority = ThreadPriority.Highest;
				    thrGUIReport.Start( grp );
				}
				catch
				{
				    // If the report thread cannot be started, the report is skipped and
				    // termination continues.
				    return false;
				}

				try
				{
				    thrGUIReport.Join();
				}
				catch( Exception e )
				{
				    // A failed Join leaves the process in an unknown state, so it fails fast
				    // immediately.
				    FailFast( e );
				}
				return grp.Result;
		}

		private static void GUIReportThread( Object obGUIReportParams )
		{
				GUIReportParams grp = (GUIReportParams)obGUIReportParams;
				try
				{
				    // The dialog is reached by reflection through InternalTypes.FatalError. Its
				    // exceptions are swallowed, so they cannot escape on this thread.
				    grp.Result = (bool)ЄType.CallStaticMethod(
				        InternalTypes.FatalError, "ShowGUIReport",
				        new object[] { grp.ErrorText, grp.DialogCaption,
				            grp.AppCaption, grp.FullReport } );
				}
				catch {}
		}

		private static void PrintErrorToConsole( String strErrorText )
		{
				try
				{
				    // With no console lock registered, the console is written without taking one.
				    // If the lock is not obtained within the timeout, output still goes ahead.
				    if( ConsoleSyncObject != null )
				        Monitor.TryEnter( ConsoleSyncObject,
				            RFatalError.Int32_LockCaptureTimeout );
				    // Resetting before and after keeps the red error colour from mixing with the
				    // caller's colours or leaking into later output.
				    Console.ResetColor();
				    Console.ForegroundColor = ConsoleColor.Red;
				    Console.WriteLine( "\r\n" + ЄText.DecorateErrorLines(
				        String.Format( "{0}\r\n\r\n{1}",
				            string.Format( RFatalError.fmt_ConsoleMessageCaption,
				                ЄApplication.IdentityCaption ),
				            strErrorText ) ) );
				    Console.ResetColor();
				}
				catch {}
		}
		#endregion //ReportError

		#region ErrorCauseToString
		private static String ErrorCauseToString( Assembly assembly, ЄFatalErrorCause cause,
		[Optional] Exception e )
		{
				// Causes are valid only in matching pairs: Special and DebugAssertionFailure
				// without an exception, and the exception causes with one. Any other combination
				// falls through to the incorrect-parameters report below.
				if( e == null ) switch( cause )
				{
				    case ЄFatalErrorCause.Special: return null;
				    case ЄFatalErrorCause.DebugAssertionFailure:
				        return RFatalErrorCause.msg_DebugAssertionFailure;
				}
				else switch( cause )
				{
				    case ЄFatalErrorCause.SpecialException: return null;
				    case ЄFatalErrorCause.UnhandledException:
				        return RFatalErrorCause.msg_UnhandledException;
				    case ЄFatalErrorCause.UnhandledExceptionInMainThread:
				        return RFatalErrorCause.
				            msg_UnhandledExceptionInMainThread;
				    case ЄFatalErrorCause.UnhandledExceptionInSecondaryThread:
				        return RFatalErrorCause.
				            msg_UnhandledExceptionInSecondaryThread;
				    case ЄFatalErrorCause.ImplicitExceptionInUnbreakableRegion:
				        return RFatalErrorCause.
				            msg_ImplicitExceptionInUnbreakableRegion;
				}
				DoRaiseEx( assembly,
				    ЄFatalErrorCause.SpecialException,
				    RFatalError.msg_IncorrectParametersForRaiseCall,
				    null, null,
				    ЄArgCheck.ArgumentException(), s_RaiseStackTrace );
				// Reached only after the nested report. Null makes the caller fall back to the
				// cause text it was given.
				return null;
		}
		#endregion //ErrorCauseToString

		#region ComposeErrorText
		private static String ComposeErrorText( Assembly assembly,
		bool bFullReport, String strMessageEx,
		[Optional] Exception e, [Optional] StackTrace stackTrace,
		bool bConsoleStyle )
		{
		StringBuilder strb = new StringBuilder();
		if( bFullReport )
		{
		ЄText.Append( strb, RFatalError.fmt_FatalErrorReport,
		DateTime.Now.ToString( "f" )
		);
		ЄText.Append( strb );
		}
		ЄText.Append( strb, strMessageEx );

		if( e != null )
		{
		    // Chain titles are printed when the exception has an inner exception, or when a full
		    // report will list previous chains.
		    bool bStandaloneExceptionInChain = e.InnerException != null ||
		        bFullReport && ЄException.HasPreviousChain( e );
		    ЄExceptionMessageChainingOptions cgo =
		        ЄExceptionMessageChainingOptions.None;
		    if( bFullReport ) cgo |=
		        ЄExceptionMessageChainingOptions.WithStackTrace;
		    if( bConsoleStyle ) cgo |=
		        ЄExceptionMessageChainingOptions.ConsoleStyle;
		    for( Exception eLink = e; eLink != null; eLink =
		        ЄException.GetPreviousChain( eLink ) )
		    {
		        if( bStandaloneExceptionInChain ) strb.AppendLines(
		            true, eLink == e ?
		            	RFatalError.str_ExceptionChainTitle :
		                RFatalError.str_PreviousExceptionChainTitle );
		        strb.AppendLines( true,
		            ЄException.ComposeChainedMessage( eLink,
		                stackTrace, cgo ) );
		        // A brief report shows only the first chain link.
		        if( !bFullReport ) break;
		    }
		}

		if( bFullReport )
		{
		    ЄText.Append( strb, true, RFatalError.str_ErrorRaisedFrom );
		    ЄText.Append( strb );
		    ЄText.Append( strb, RFatalError.fmt_SourceAssembly, assembly.FullName );
		    if( Assembly.GetEntryAssembly() != null ) ЄText.Append( strb,
		        RFatalError.fmt_EntryAssembly,
		            Assembly.GetEntryAssembly().FullName );

		    // Process-level details and the list of loaded assemblies are gathered only in full
		    // functional mode.
		    if( ЄLibrary.IsInFullFunctionalMode )
		    {
		    ЄText.Append( strb, RFatalError.fmt_ProcessMainModule,
		        ProcessHelpers.MainModuleName );
		    }

		    ЄText.Append( strb, true, RFatalError.fmt_DomainFriendlyName,
		        ЄAppDomain.IsDefaultAppDomain ?
		        RFatalError.str_DefaultDomain : RFatalError.str_NonDefaultDomain );
		    strb.AppendLines( false,
		        AppDomain.CurrentDomain.FriendlyName );
		    ЄText.Append( strb, true, RFatalError.fmt_ManagedThreadId,
		        ЄThread.ManagedThreadId,
		        ЄThread.IsMainThread ?
		            RFatalError.str_MainThread :
		            RFatalError.str_SecondaryThread );
		    if( ЄLibrary.IsInFullFunctionalMode )
		    {
		    ЄText.Append( strb, RFatalError.fmt_ProcessId,
		        ProcessHelpers.Id );
		    }

		    // An exception carries its own stack trace, so the separate trace is listed only when
		    // there is no exception.
		    if( e == null && stackTrace != null )
		    {
		        strb.AppendLines( true, RFatalError.str_ErrorStackTrace );
		        strb.AppendLines( true, stackTrace.ToString() );
		    }
		    if( ЄLibrary.IsInFullFunctionalMode )
		    {
		    strb.AppendLines( true, RFatalError.str_LoadedAssemblies );
		    Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
		    foreach( Assembly assemblyLoaded in assemblies )
		    strb.AppendFormat(
		        "\r\n\r\n{0}\r\n{1}",
		        assemblyLoaded.FullName,
		        assemblyLoaded.CodeBase );
		    }
		    strb.AppendLines( true, RFatalError.str_EndOfFatalErrorReport );
		}
		return strb.ToString();
		}
		#endregion //ComposeErrorText

		#endregion //Methods

		#region Types
		#region RaiseExParams

		/// <summary>
		/// Mutable struct kept in a static field. SaveValues and RestoreValues act on that field
		/// directly, so the saved values persist between calls.
		/// </summary>
		private struct RaiseExParams
		{
		    #region Fields
		    private Assembly assembly;
		    private ЄFatalErrorCause cause;
		    private String strCauseOrExceptionNature;
		    private String strMessage;
		    private String strDetailedMessage;
		    private Exception e;
		    private StackTrace stackTrace;
		    #endregion //Fields

		    #region Methods
		    public void SaveValues( Assembly assembly, ЄFatalErrorCause cause,
		        String strCauseOrExceptionNature, String strMessage,
		        String strDetailedMessage, Exception e,
		        StackTrace stackTrace )
		    {
		        this.assembly = assembly;
		        this.cause = cause;
		        this.strCauseOrExceptionNature = strCauseOrExceptionNature;
		        this.strMessage = strMessage;
		        this.strDetailedMessage = strDetailedMessage;
		        this.e = e;
		        this.stackTrace = stackTrace;
		    }

		    public void RestoreValues( out Assembly assembly,
		        out ЄFatalErrorCause cause,
		        out String strCauseOrExceptionNature, out String strMessage,
		        out String strDetailedMessage, out Exception e,
		        out StackTrace stackTrace )
		    {
		        assembly = this.assembly;
		        cause = this.cause;
		        strCauseOrExceptionNature = this.strCauseOrExceptionNature;
		        strMessage = this.strMessage;
		        strDetailedMessage = this.strDetailedMessage;
		        e = this.e;
		        stackTrace = this.stackTrace;
		    }
		    #endregion //Methods
		}
		#endregion //RaiseExParams

		#region FictitiousException
		/// <summary>
		/// A marker for an unhandled exception object that is not an Exception. DoRaiseEx removes
		/// it before reporting.
		/// </summary>
		private class FictitiousException: Exception
		{//naming:9 - it's our design artifact used for implementation to sign
		//that the exception is fake and not user's one
			public FictitiousException() {}
		}
		#endregion //FictitiousException

		#region GUIReportParams
		/// <summary>
		/// Carries the dialog inputs to the report thread and the dialog's answer back to the
		/// caller.
		/// </summary>
		private class GUIReportParams
		{
		    public String ErrorText;
		    public String DialogCaption;
		    public String AppCaption;
		    public Boolean FullReport;
		    public Boolean Result;
		}
		#endregion //GUIReportParams
	    #endregion //Types
		#endregion //Implementation
	}
}
