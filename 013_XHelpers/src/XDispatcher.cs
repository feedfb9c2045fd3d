using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Windows.Threading;
using XHelpers;

namespace XHelpers
{
    /// <summary>
    /// Provides methods similar to methods of <b>System.Windows.Threading.Dispatcher</b>
    /// class.
    /// </summary>
    /// 
    /// <remarks>
    /// <para>
    /// Methods of <b>XDispatcher</b> class use <see cref="XApplication.Dispatcher"/>
    /// as target <b>Dispatcher</b> object. Therefore methods must not be called
    /// when the value of the <see cref="XApplication.IsDispatcherSpecified"/>
    /// property is <b>false</b>.
    /// </para>
    /// </remarks>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public static class XDispatcher
    {
        static XDispatcher() { Library.Access(); }

        /// <summary>
        /// Executes the specified operation asynchronously.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>
        /// The <b>Dispatcher</b> for the application is used (see <see
        /// cref="XApplication.Dispatcher"/> property).
        /// </para>
        /// </remarks>
        public static void BeginInvoke(Action operation)
        {
            BeginInvokeEx(operation);
        }

        private static void BeginInvokeEx(Action operation)
        {
            // The barriers before posting and after running make writes by either side visible to
            // the other.
            Action asyncOperation = delegate
            {
                try
                {
                    operation();
                }
                finally { Thread.MemoryBarrier(); }
            };

            Thread.MemoryBarrier();

            XApplication.Dispatcher.BeginInvoke(asyncOperation);
        }

        /// <summary>
        /// Executes the specified operation synchronously.
        /// </summary>
        /// 
        /// <remarks>
        /// <para>
        /// The <b>Dispatcher</b> for the application is used (see <see
        /// cref="XApplication.Dispatcher"/> property).
        /// </para>
        /// </remarks>
        public static void Synchronize(Action operation)
        {
            SynchronizeEx(operation);
        }

        private static void SynchronizeEx(Action operation)
        {
            // Runs inline on the main thread, because waiting for the dispatcher from its own
            // thread would never return.
            if (XProgram.IsInMainThread())
                operation();
            else
            {
                ManualResetEvent operationFinishedEvent = new ManualResetEvent(false);
                // The lambda captures the variable operation, which is reassigned next, so calling
                // it inside would call the wrapper itself.
                var saveOp = operation;
                operation = delegate
                {
                    try
                    {
                        saveOp();
                    }
                    finally
                    {
                        Thread.MemoryBarrier();
                        // Set in finally so the waiting thread is released even if the operation
                        // throws; the exception stays on the dispatcher thread and is not rethrown
                        // here.
                        operationFinishedEvent.Set();
                    }
                };
                Thread.MemoryBarrier();

                XApplication.Dispatcher.BeginInvoke(operation);
                operationFinishedEvent.WaitOne();
            }
        }

        /// <summary>
        /// Executes the specified operation synchronously and returns value from it.
        /// </summary>
        ///
        /// <remarks>
        /// <para>
        /// The <b>Dispatcher</b> for the application is used (see <see
        /// cref="XApplication.Dispatcher"/> property).
        /// </para>
        /// </remarks>
        public static T Synchronize<T>(XResultDelegate<T> operation)
        {
            return SynchronizeEx<T>(operation);
        }

        private static T SynchronizeEx<T>(XResultDelegate<T> operation)
        {
            // The void overload has no result, so the value is carried out through this capture
            // object.
            XSyncCapture<T> resultCapture = new XSyncCapture<T>();
            SynchronizeEx(delegate { resultCapture.Value = operation(); });

            return (T)resultCapture;
        }
    }
}
