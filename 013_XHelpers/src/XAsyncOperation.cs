/*
 * Runs one delegate on a dedicated thread and tracks its life in a state field guarded by
 * lock(this). The delegate is either a parameterless Action or an XMultiargDelegate with its
 * stored arguments. Start resets the state and both events, launches the worker and blocks until
 * the worker has marked itself Started, so WasStarted is true as soon as Start returns. Cancel
 * only raises a CancellationPending flag; the delegate keeps running, and the flag becomes
 * Cancelled when it ends. Finish records the outcome under the lock and then sets the finished
 * event that the Wait overloads block on, after which Error may be read.
 */
using System;
using System.Threading;

namespace XHelpers
{
	public class XAsyncOperation
	{
		static XAsyncOperation()
		{
			Library.Access();
		}

		// State

		private XAsyncOperationState _State_;

		public XAsyncOperationState State { get { lock( this ) { return _State_; } } }

		/// <summary>
		/// True for every state except NotStarted, so finished operations count too; Cancel and
		/// Wait use it to refuse an operation that was never started.
		/// </summary>
		public bool WasStarted { get { return State != XAsyncOperationState.NotStarted; } }
		public bool IsActive { get { return State.IsOneOf( XAsyncOperationState.Started, XAsyncOperationState.CancellationPending ); } }
		public bool IsFinished { get { return State.IsOneOf( XAsyncOperationState.Succeeded, XAsyncOperationState.Failed, XAsyncOperationState.Cancelled ); } }
		public bool IsCancellationPending { get { return State == XAsyncOperationState.CancellationPending; } }
		
		// State specifications

		public bool Succeeded { get { return State == XAsyncOperationState.Succeeded; } }
		public bool Failed { get { return State == XAsyncOperationState.Failed; } }
		public bool Cancelled { get { return State == XAsyncOperationState.Cancelled; } }

		private Thread _Thread_;
		private Action _FinishCallback_;

		public Thread Thread { get { lock( this ) { return _Thread_; } } }

		private Action FinishCallback
		{
			get{ lock( this ) { return _FinishCallback_; } }
			set{ lock( this ) { _FinishCallback_ = value; } }
		}

		private volatile ManualResetEvent _StartedEvent_;
		private volatile ManualResetEvent _FinishedEvent_;

		private Exception _Exception_;

		public XAsyncOperation(Action operation)
		{
			Prepare( operation );
		}
		public XAsyncOperation(XMultiargDelegate operation, params object[] parameters)
		{
			Prepare( operation, parameters );
		}

		// Synchronize
		public Exception Error
		{
			get
			{
				lock( this )
				{
					if( !IsFinished )
						throw new InvalidOperationException( "Асинхронная операция не завершена." );

					return _Exception_;
				}
			}
		}

		public void Start()
		{
			lock( this )
			{
				// Only a running operation blocks a restart; a finished one may be started again,
				// which replaces the thread and reuses the same delegate and arguments.
				if( IsActive )
					throw new InvalidOperationException( "Asyncronous operation is already active." );

				_State_ = XAsyncOperationState.NotStarted;

				_StartedEvent_.Reset();
				_FinishedEvent_.Reset();

				Thread.MemoryBarrier();

				_Thread_ = new Thread( OperationThreadRoutine );
				_Thread_.Start( _ThreadParameter_ );
			}

			// The wait happens outside the lock because the worker must take the same lock to set
			// Started and signal this event.
			_StartedEvent_.WaitOne();
		}

		public void Cancel()
		{
			Cancel( false );
		}
		public void Cancel( bool wait )
		{
			lock( this )
			{
				VerifyWasStarted();

				// Nothing interrupts the thread; the delegate has to poll IsCancellationPending to
				// stop early. On an already finished operation this changes nothing.
				if( _State_ == XAsyncOperationState.Started )
					_State_ = XAsyncOperationState.CancellationPending;
			}

			if( wait )
				Wait();
		}
		public void Wait()
		{
			VerifyWasStarted();

			_FinishedEvent_.WaitOne();
		}
		/// <summary>
		/// The result of the timed wait is discarded, so callers check IsFinished afterwards to
		/// learn whether the operation ended in time.
		/// </summary>
		public void Wait( TimeSpan timeout )
		{
			VerifyWasStarted();

			_FinishedEvent_.WaitOne( timeout );
		}
		public void Wait( int millisecondsTimeout )
		{
			VerifyWasStarted();

			_FinishedEvent_.WaitOne( millisecondsTimeout );
		}

		private void VerifyWasStarted()
		{
			if( !WasStarted )
				throw new InvalidOperationException( "Asyncronous operation was not started." );
		}

		private object _ThreadParameter_;

		private void Prepare( object operation, params object[] parameters )
		{
			_ThreadParameter_ = new object[]{ operation, parameters };

			_StartedEvent_ = new ManualResetEvent( false );
			_FinishedEvent_ = new ManualResetEvent( false );
		}

		private delegate void AsyncOperationDelegate( object callback, object[] parameters );

		private void OperationThreadRoutine( object parameter )
		{
			object[] array = (object[])parameter;

			DoOperation( array[0], (object[])array[1] );
		}
		private void DoOperation( object callback, object[] parameters )
		{
			lock( this )
			{
				_State_ = XAsyncOperationState.Started;
				_StartedEvent_.Set();
			}

			try
			{
				if( callback is XMultiargDelegate)
					((XMultiargDelegate)callback)( parameters );
				else
					((Action)callback)();
			}
			catch( Exception e )
			{
				Finish( e );

				return;
			}

			Finish();
		}
		private void Finish()
		{
			Finish( null );
		}
		private void Finish( Exception e )
		{
			Thread.MemoryBarrier();

			lock( this )
			{
				// A pending cancellation overrides the outcome: a cancelled run ends as Cancelled
				// even if the delegate threw, and its exception is not stored.
				_State_ =
					IsCancellationPending
					?	XAsyncOperationState.Cancelled
					:
						(_Exception_ = e) != null
						?	XAsyncOperationState.Failed
						:	XAsyncOperationState.Succeeded;

				if( _FinishCallback_ != null )
					_FinishCallback_();
			}

			_FinishedEvent_.Set();
		}
	}
}
