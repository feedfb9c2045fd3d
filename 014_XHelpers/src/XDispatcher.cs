using System;
using System.Threading;
using System.Windows.Threading;

namespace XHelpers
{
	/*
	 * This class containes methods that allow to execute arbitrary code in
	 * the main thread. It uses an instance of System.Windows.Threading.Dispatcher
	 * class provided by XApplication.Dispatcher.
	 */
	public static class XDispatcher
	{
		static XDispatcher()
		{
			Library.Access();
		}

		/*
		 * XDispatcher.BeginInvokeEx() executes arbitrary code in the main thread in
		 * an asynchronous way. The 'operation' parameter is a method to be
		 * called in the main thread.
		 */

		static void BeginInvokeEx(DispatcherPriority? priority,
		                               Action operation)
		{
			/*
			 * We need to execute a memory barrier to ensure that the operation
			 * object does not get modified by the calling thread while we at
			 * it.
			 */
			Thread.MemoryBarrier();

			// Queues the operation and returns without waiting. A null priority means Normal.
			// Exceptions thrown by operation surface on the dispatcher thread, not in the caller.
			XApplication.Dispatcher.BeginInvoke((Action)delegate
			{
				try
				{
					operation();
				}
				finally
				{
					// This barrier runs even if operation throws, so its writes are published
					// before the queued call ends.
					Thread.MemoryBarrier();
				}
			}, priority ?? DispatcherPriority.Normal);
		}

		/*
		 * XDispatcher.SynchronizeEx() executes arbitrary code in the main thread in
		 * an synchronous way. The execution of the calling thread is suspended
		 * until the main thread completes, that is the 'operation' method
		 * completes.
		 */

		static void SynchronizeEx(DispatcherPriority? priority,
		                               Action operation)
		{
			/* Are we running in the main thread? */
			if (XProgram.IsInMainThread())
				operation();
			else
			{
				/*
				 * We need to execute a memory barrier to ensure that the operation
				 * object does not get modified by the calling thread while we at
				 * it.
				 */
				Thread.MemoryBarrier();

				// Called from another thread, this blocks until the main thread has run operation.
				// An exception from operation comes back to the caller through Invoke.
				XApplication.Dispatcher.Invoke((Action)delegate
				{
					try
					{
						operation();
					}
					finally
					{
						// Runs even when operation throws, so its writes are visible to the
						// waiting caller once Invoke returns.
						Thread.MemoryBarrier();
					}
				}, priority ?? DispatcherPriority.Normal);
			}
		}

		/*
		 * Executes an arbtrary code synchronously and returns an arbitrary
		 * value as its result. It could be used to exchange a return value between
		 * threads.
		 */

		static T SynchronizeEx<T>(DispatcherPriority? priority,
		                               XResultDelegate<T> operation)
		{
			// An Action cannot return a value, so the result is stored here. It is read only after
			// SynchronizeEx returns, which is after operation has run on the main thread.
			XSyncCapture<T> resultCapture = new XSyncCapture<T>();

			SynchronizeEx(priority ?? DispatcherPriority.Normal, delegate()
			{
				resultCapture.Value = operation();
			});

			return (T)resultCapture;
		}

		/*
		 * No priority is specified, DispatcherPriority.Normal is used.
		 */

		public static void BeginInvoke(Action operation)
		{
			// A null priority becomes DispatcherPriority.Normal further down.
			BeginInvoke(null, operation);
		}

		/*
		 * XDispatcher.BeginInvoke() executes arbitrary code in the main thread in
		 * an asynchronous way. The 'operation' parameter is a method to be
		 * called in the main thread. The 'priority' parameter specifies the
		 * priority of the operation queued.
		 */

		public static void BeginInvoke(DispatcherPriority? priority,
		                          Action operation)
		{
			BeginInvokeEx(priority, operation);
		}

		/*
		 * No priority is specified, DispatcherPriority.Normal is used.
		 */

		public static void Synchronize(Action operation)
		{
			Synchronize(null, operation);
		}

		/*
		 * XDispatcher.Synchronize() executes arbitrary code in the main thread in
		 * an synchronous way. The execution of the calling thread is suspended
		 * until the main thread completes, that is the 'operation' method
		 * completes. The 'priority' parameter specifies the priority of the
		 * operation queued.
		 */

		public static void Synchronize(DispatcherPriority? priority,
		                               Action operation)
		{
			SynchronizeEx(priority, operation);
		}

		/*
		 * No priority is specified, DispatcherPriority.Normal is used.
		 */

		public static T Synchronize<T>(XResultDelegate<T> operation)
		{
			return Synchronize<T>(null, operation);
		}

		/*
		 * Executes an arbtrary code synchronously and returns an arbitrary
		 * value as its result. It could be used to exchange a return value between
		 * threads.
		 */

		public static T Synchronize<T>(DispatcherPriority? priority,
		                               XResultDelegate<T> operation)
		{
			return SynchronizeEx<T>(priority, operation);
		}
	}
}
