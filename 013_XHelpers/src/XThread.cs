/*
 * Starts fire-and-forget threads for an Action, optionally copying the caller's culture and UI
 * culture onto the new thread before it starts. Without that, the new thread keeps its default
 * cultures. No Thread object is returned, so callers cannot join the thread. HangExecution blocks
 * the calling thread forever.
 */
using System;
using System.Threading;

namespace XHelpers
{
	public static class XThread
	{
		static XThread()
		{
			Library.Access();
		}

		public static void Start( Action operation )
		{
			Start( false, operation );
		}
		public static void Start( bool inheritCurrentCulture, Action operation )
		{
			Start( inheritCurrentCulture, false, operation );
		}
		public static void Start( bool inheritCurrentCulture, bool inheritCurrentUICulture, Action operation )
		{
			StartEx( inheritCurrentCulture, inheritCurrentUICulture, operation );
		}
		private static void StartEx(
			bool inheritCurrentCulture
		,	bool inheritCurrentUICulture
		,	Action operation
		)
		{
			Thread thread = new Thread( operation.Invoke );

			if( inheritCurrentCulture )
				thread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
			if( inheritCurrentUICulture )
				thread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

			Thread.MemoryBarrier();
			thread.Start();
		}
		public static void StartWithInheritedCultures( Action operation )
		{
			Start( true, true, operation );
		}
		public static void HangExecution()
		{
			Thread.Sleep( Timeout.Infinite );
		}
	}
}
