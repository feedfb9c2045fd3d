using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Threading;
using XHelpers;

namespace XHelpers
{
    /// <summary>
    /// Provides utility methods for performing background operations.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable")]
    public static class XBackgroundOperation
    {
        private static bool _IsInitialized_;

        private static bool _UseAppWaiting_;
        private static Action _Operation_;

        /// <summary>
        /// Gets a value indicating whether the background operation is active.
        /// </summary>
        public static bool IsActive { get { return _IsActive_; } }

        /// <summary>
        /// Written only on the main thread (in StartEx and the completion step) but read from any
        /// thread, hence volatile.
        /// </summary>
        private static volatile bool _IsActive_;

        /// <summary>
        /// Gets a value indicating whether execution is in the thread
        /// performing background operation routines.
        /// </summary>
        public static bool IsInBackgroundThread
        {
            get { return Thread.CurrentThread == _Thread_; }
        }

        /// <summary>
        /// Throws an exception if execution is not in the thread
        /// performing background operation routines.
        /// </summary>
        /// 
        /// <exception cref="InvalidOperationException">
        /// Method is called not in the background operation thread.
        /// </exception>
        public static void VerifyIsInBackgroundThread()
        {
            if (!IsInBackgroundThread)
                throw new InvalidOperationException("Execution is not not in background operation thread.");
        }

        /// <summary>Gets the thread performing background operation.</summary>
        public static Thread Thread { get { return _Thread_; } }
        private static volatile Thread _Thread_;

        private static readonly object _ActivitySyncObject_ = new object();

        /// <summary>
        /// Runs on the main thread; clearing the flag means the end of the current operation no
        /// longer deactivates application waiting.
        /// </summary>
        public static void DetachAppWaitingSuppressBackOff()
        {
            XDispatcher.Synchronize(delegate
                {
                    _UseAppWaiting_ = false;
                    XAppWaiting.SuppressBackOff();
                });
        }

        public static void WaitOperationDeactivateAppWaiting()
        {
            XProgram.VerifyIsInMainThread();

            // The worker holds this lock the whole time it runs an operation and releases it only
            // inside Monitor.Wait, so this empty block returns once the worker is idle.
            lock (_ActivitySyncObject_)
            { }

            XAppWaiting.Deactivate();
        }

        static XBackgroundOperation() { Library.Access(); }

        private static void Initialize()
        {
            // Only StartEx calls this, after verifying the main thread, so the flag is only
            // touched on that thread.
            if (_IsInitialized_)
                return;

            _Thread_ = new Thread(OperationThreadRoutine);
            // A background thread does not keep the process alive after the foreground threads
            // end.
            _Thread_.IsBackground = true;

            // Handshake: the worker cannot enter its lock until Wait here releases it; it then
            // pulses and parks in its own Wait, so it is already waiting before the first Pulse
            // from StartEx, and that Pulse is not lost.
            lock (_ActivitySyncObject_)
            {
                _Thread_.Start();
                Monitor.Wait(_ActivitySyncObject_);
            }

            _IsInitialized_ = true;
        }

        private static void StartEx(bool useAppWaiting,
            [Optional] string appWaitingTitle,
            [Optional] XAppWaitingStatus appWaitingStatus,
            object priority, Action operation)
        {
            XArgCheck.VerifyNotNull(operation);
            XProgram.VerifyIsInMainThread();
            if (_IsActive_)
                throw new InvalidOperationException("Previous background operation was not completed.");
            Thread.MemoryBarrier();

            Initialize();

            // If the previous operation has just finished, the worker still holds this lock until
            // it re-enters Wait, so the Pulse below always finds it waiting.
            lock (_ActivitySyncObject_)
            {
                if(useAppWaiting)
                    XAppWaiting.Activate(appWaitingTitle, appWaitingStatus);

                // The thread is reused, so the caller's cultures are copied on every start.
                _Thread_.CurrentCulture = Thread.CurrentThread.CurrentCulture;
                _Thread_.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

                _UseAppWaiting_ = useAppWaiting;
                _Operation_ = operation;
                _IsActive_ = true;
                Monitor.Pulse(_ActivitySyncObject_);
            }
        }


        private static void OperationThreadRoutine()
        {
            lock (_ActivitySyncObject_)
            {
                Monitor.Pulse(_ActivitySyncObject_);

                while (true)
                {
                    // Each Pulse from StartEx runs exactly one operation.
                    Monitor.Wait(_ActivitySyncObject_);
                    try 
                    {
                        // Actually wait until initialization in main thread
                        // is complete (for case when call to Start method is
                        // made too early in app startup code)
                        XDispatcher.Synchronize(XOps.Nop);
                        _Operation_(); 
                    }
                    finally { Thread.MemoryBarrier(); }

                    // Only update IsActive in main thread and only when
                    // execution of the background thread is complete
                    XDispatcher.Synchronize(delegate
                    {
                        // Runs on the main thread after the operation returned;
                        // DetachAppWaitingSuppressBackOff may have cleared this flag in the
                        // meantime.
                        if (_UseAppWaiting_)
                            XAppWaiting.Deactivate();
                        _IsActive_ = false;
                    });
                }
            }
        }


        /// <summary>
        /// Starts background operation.
        /// </summary>
        /// 
        /// <param name="operation">
        /// Background operation subroutine.
        /// </param>
        /// 
        /// <remarks>
        /// <para>
        /// Background operation subroutine is executed in separate thread.
        /// </para>
        /// <para>
        /// Background operation subroutine must not use execution context of
        /// the calling thread (including any graphic and user interface root
        /// objects).
        /// </para>
        /// <para>
        /// <see cref="IsActive"/> is set to <b>true</b> before this method
        /// returns, and is set back to <b>false</b> in the main application
        /// thread after the background operation subroutine is complete.
        /// </para>
        /// </remarks>
        /// 
        /// <exception cref="InvalidOperationException">
        /// Method is called in some other thread than the main application thread,
        /// or previous background operation was not completed.
        /// </exception>
        public static void Start(Action operation)
        {
            // No application waiting is activated by this overload.
            StartEx(false, null, null, null, operation);
        }


        /// <summary>
        /// Starts background operation with activation of application waiting
        /// with the specified title.
        /// </summary>
        /// 
        /// <param name="appWaitingTitle">
        /// Application waiting status title.
        /// </param>
        /// 
        /// <param name="operation">
        /// Background operation subroutine.
        /// </param>
        /// 
        /// <seealso cref="Start(Action)"/>
        /// <see cref="Start(string,string,System.Action)"/>
        public static void Start(
            [Optional] string appWaitingTitle, Action operation)
        {
            // The title also serves as the caption; for example, Start("Saving", op) shows both
            // title and caption "Saving".
            Start(appWaitingTitle, appWaitingTitle, operation);
        }

        /// <summary>
        /// Starts background operation with activation of application waiting
        /// with the specified title and caption.
        /// </summary>
        /// 
        /// <param name="appWaitingTitle">
        /// Application waiting status title.
        /// </param>
        /// 
        /// <param name="appWaitingCaption">
        /// Application waiting status caption.
        /// </param>
        /// 
        /// <param name="operation">
        /// Background operation subroutine.
        /// </param>
        /// 
        /// <seealso cref="Start(Action)"/>
        /// <see cref="Start(string,XAppWaitingStatus,System.Action)"/>
        public static void Start(
            [Optional] string appWaitingTitle, [Optional] string appWaitingCaption,
            Action operation)
        {
            // A status object is always created, even when the caption is null.
            Start(appWaitingTitle, new XAppWaitingStatus(appWaitingCaption), operation);
        }

        /// <summary>
        /// Starts background operation with activation of application waiting
        /// with the specified title and status.
        /// </summary>
        /// 
        /// <param name="appWaitingTitle">
        /// Application waiting status title.
        /// </param>
        /// 
        /// <param name="appWaitingStatus">
        /// Application waiting status.
        /// </param>
        /// 
        /// <param name="operation">
        /// Background operation subroutine.
        /// </param>
        /// 
        /// <seealso cref="Start(Action)"/>
        public static void Start(
            [Optional] string appWaitingTitle,
            [Optional] XAppWaitingStatus appWaitingStatus, Action operation)
        {
            StartEx(true, appWaitingTitle, appWaitingStatus, null, operation);
        }
    }
}
