using System.Security.Permissions;
using System.Runtime.Remoting.Messaging;
using Microsoft.Win32.SafeHandles;
using System;
using System.Reflection;
using System.Security;
using System.Threading;

namespace ElementaryExtensions
{
	/// <summary>The library: its internal assembly and its initialization.</summary>
	public static class ЄLibrary
	{
		/// <summary>
		/// Null when the internal assembly failed to load. IsInFullFunctionalMode tests it for
		/// null.
		/// </summary>
		private static readonly Assembly sr_InternalAssembly;

		static ЄLibrary()
		{
			// A failure caught here leaves IsInFullFunctionalMode false instead of failing the
			// type initializer.
			try { sr_InternalAssembly = typeof( ElementaryExtensions.Internal.Library ).Assembly; }
			catch( Exception ) { sr_InternalAssembly = null; }
		}

		/// <summary>
		/// Empty. A call only makes sure the static constructor has run, and the other classes call
		/// it from their own static constructors.
		/// </summary>
		public static void Access() { }

		/// <summary>The internal assembly (ElementaryExtensions.Internal), or null when it can not be loaded.</summary>
		public static Assembly InternalAssembly
		{
			get { return sr_InternalAssembly; }
		}

		/// <summary>The internal assembly is there and the code has full trust.</summary>
		public static bool IsInFullFunctionalMode
		{
			get { return sr_InternalAssembly != null && ЄSecurityPermission.CheckUnrestricted(); }
		}

		public static void DemandFullFunctionalMode()
		{
			if( !IsInFullFunctionalMode )
				throw new InvalidOperationException( "The operation requires the full functional mode of ElementaryExtensions (its internal assembly and full trust)." );
		}

		public static class Initialization
		{
			private static volatile bool s_vbHasPassed;

			/// <summary>The application has prepared the library.</summary>
			public static bool HasPassed
			{
				get { return s_vbHasPassed; }
			}

			/// <summary>
			/// Prepares the library for a fully trusted application of the given type: the application type,
			/// the main thread (the calling one) and the fatal error settings of a process owner.
			/// </summary>
			public static void PrepareForFullTrustedApplication( ЄApplicationType applicationType )
			{
				// Throws before anything is altered when the internal assembly or full trust is
				// missing.
				DemandFullFunctionalMode();

				// One scope, so the three settings are verified and committed together. If
				// ApplyChanges throws, none of them is in force.
				using( new ЄRuntimeParametersAltering() )
				{
					ЄApplication.ApplicationType = applicationType;
					// The calling thread becomes the main thread, so call this from the
					// application's main thread.
					ЄThread.MainThread = Thread.CurrentThread;
					ЄFatalError.NormalizeParameters( false );
					ЄRuntimeParametersAltering.ApplyChanges();
				}
				// Set only after ApplyChanges has returned, so a refused setting leaves HasPassed
				// false.
				s_vbHasPassed = true;
			}
		}
	}

	/// <summary>Reads an attribute of the entry assembly.</summary>
	public static class ЄAssemblyAttributeReader<T> where T : Attribute
	{
		public static T Retreive()
		{
			return Retreive( Assembly.GetEntryAssembly() );
		}

		public static T Retreive( Assembly assembly )
		{
			ЄArgCheck.VerifyNotNull( assembly );

			// Null when the assembly has no such attribute. More than one such attribute throws
			// AmbiguousMatchException.
			return (T) Attribute.GetCustomAttribute( assembly, typeof( T ) );
		}
	}

	public static class ЄAssembly
	{
		static ЄAssembly() { ЄLibrary.Access(); }

		/// <summary>The assembly was built in the Debug configuration (its AssemblyConfiguration attribute).</summary>
		public static bool IsConfiguredForDebug( Assembly assembly )
		{
			AssemblyConfigurationAttribute attribute = ЄAssemblyAttributeReader<AssemblyConfigurationAttribute>.Retreive( assembly );
			return attribute != null && string.Equals( attribute.Configuration, "Debug", StringComparison.OrdinalIgnoreCase );
		}

		public static bool IsEntryAssembly( Assembly assembly )
		{
			ЄArgCheck.VerifyNotNull( assembly );

			Assembly entry = Assembly.GetEntryAssembly();
			// GetEntryAssembly is null when there is no managed entry point, and that gives false.
			// Assemblies are compared by full name.
			return entry != null && assembly.FullName == entry.FullName;
		}
	}

	public static class ЄThread
	{
		private static volatile Thread s_vMainThread;

		static ЄThread() { ЄLibrary.Access(); }

		/// <summary>The main thread of the application (set by <see cref="ЄLibrary.Initialization"/>).</summary>
		public static Thread MainThread
		{
			get { return s_vMainThread; }
			set { s_vMainThread = value; }
		}

		public static bool IsMainThread
		{
			// False on every thread until MainThread has been set.
			get { return Thread.CurrentThread == s_vMainThread; }
		}

		public static int ManagedThreadId
		{
			get { return Thread.CurrentThread.ManagedThreadId; }
		}

		/// <summary>Stops the current thread for good.</summary>
		public static void Hang()
		{
			Thread.Sleep( Timeout.Infinite );
		}

		/// <summary>Waits for good, pumping messages where the thread has to.</summary>
		public static void Join()
		{
			// A thread that joins itself never returns. Unlike Hang, Join keeps pumping COM and
			// window messages on an STA thread.
			Thread.CurrentThread.Join();
		}
	}

	public static class ЄSecurityPermission
	{
		public static bool CheckUnrestricted()
		{
			// Demand walks the call stack, so any caller without full trust makes it fail.
			try { new SecurityPermission( PermissionState.Unrestricted ).Demand(); }
			catch( SecurityException ) { return false; }
			return true;
		}
	}

	/// <summary>
	/// A region that a thread abort can not break (it runs in a finally block); an exception in it is a fatal error.
	/// </summary>
	public sealed class ЄUnbreakableRegion
	{
		private ЄUnbreakableRegion() { }

		public static void Execute( ЄSimpleCallback callback )
		{
			ЄArgCheck.VerifyNotNull( callback );

			// The empty try puts the callback in a finally block, and the runtime delays a thread
			// abort until that block ends.
			try { }
			finally
			{
				try { callback(); }
				catch( Exception e ) { ЄFatalError.Raise( ЄFatalErrorCause.ImplicitExceptionInUnbreakableRegion, e ); }
			}
		}
	}

	/// <summary>Sets console colors and restores the previous ones on disposal.</summary>
	public sealed class ЄConsoleColorRetention : IDisposable
	{
		private readonly ConsoleColor? i_PreviousForegroundColor;
		private readonly ConsoleColor? i_PreviousBackgroundColor;

		public ЄConsoleColorRetention( ConsoleColor newForegroundColor ) : this( newForegroundColor, null ) { }

		public ЄConsoleColorRetention( ConsoleColor? newForegroundColor, ConsoleColor? newBackgroundColor )
		{
			// Only a color given here is saved, so Dispose restores just the colors this object
			// changed.
			if( newForegroundColor != null )
			{
				i_PreviousForegroundColor = Console.ForegroundColor;
				Console.ForegroundColor = newForegroundColor.Value;
			}
			if( newBackgroundColor != null )
			{
				i_PreviousBackgroundColor = Console.BackgroundColor;
				Console.BackgroundColor = newBackgroundColor.Value;
			}
		}

		public ConsoleColor? PreviousForegroundColor { get { return i_PreviousForegroundColor; } }

		public ConsoleColor? PreviousBackgroundColor { get { return i_PreviousBackgroundColor; } }

		public void Dispose()
		{
			if( i_PreviousForegroundColor != null ) Console.ForegroundColor = i_PreviousForegroundColor.Value;
			if( i_PreviousBackgroundColor != null ) Console.BackgroundColor = i_PreviousBackgroundColor.Value;
		}
	}

	/// <summary>Marks an assembly whose trace blocks are printed.</summary>
	[AttributeUsage( AttributeTargets.Assembly )]
	public sealed class ЄTraceBlockOutputFlagAttribute : Attribute { }

	/// <summary>Marks an assembly whose debug blocks are printed in any configuration.</summary>
	[AttributeUsage( AttributeTargets.Assembly )]
	public sealed class ЄDebugBlockOutputFlagAttribute : Attribute { }

	/// <summary>A trace or debug block that has been entered.</summary>
	public sealed class TraceBlock
	{
		private readonly Assembly i_Assembly;

		public TraceBlock( Assembly assembly ) { i_Assembly = assembly; }

		public Assembly Assembly { get { return i_Assembly; } }

		public MethodBase Method { get; set; }

		public string BlockString { get; set; }
	}
}
