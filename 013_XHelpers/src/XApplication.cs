using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using XHelpers;

namespace XHelpers
{
    /// <summary>
    /// Defines properties and methods related to application.
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    public static partial class XApplication
    {
        /// <summary>
        /// Occurs when value of the <see cref="IsBusy"/> property has been changed.
        /// </summary>
        public static event Action IsBusyChanged;

        /// <summary>
        /// Gets a value indicating whether specific <see cref="Dispatcher"/> for
        /// the application has been specified.
        /// </summary>
        public static bool IsDispatcherSpecified
        {
            get
            {
                // All static state here is guarded by the type lock, so readers on any thread see
                // the last value set.
                lock (typeof(XApplication)) { return _Dispatcher_ != null; }
            }
        }

        /// <summary>
        /// Gets <see cref="Dispatcher"/> specified for the application.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// The <see cref="IsDispatcherSpecified"/> property value is 
        /// <b>false</b>.
        /// </exception>
        public static Dispatcher Dispatcher
        {
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
            get
            {
                lock (typeof(XApplication))
                {
                    // Locking the same object again is re-entrant, so calling
                    // IsDispatcherSpecified here does not block.
                    if (IsDispatcherSpecified)
                        return _Dispatcher_;
                }

                // Reached only when no dispatcher is set; thrown after the lock is released.
                throw new InvalidOperationException(
                    "Application dispatcher was not specified.");
            }
        }

        private static Dispatcher _Dispatcher_;

        /// <summary>
        /// Adjusts <see cref="Dispatcher"/> value of the application.
        /// </summary>
        /// <param name="value"><b>Dispatcher</b> new value.</param>
        public static void SpecifyDispatcher(Dispatcher value)
        {
            // Null is accepted and makes IsDispatcherSpecified false again.
            lock (typeof(XApplication)) { _Dispatcher_ = value; }
        }

        /// <summary>
        /// Returns specification of the <see cref="Dispatcher"/> for the
        /// application.
        /// </summary>
        /// <returns>
        /// Specification of the <b>Dispatcher</b> for the application.
        /// </returns>
        /// 
        /// <remarks>
        /// <para>
        /// Non-<b>null</b> return value can be passed to <see
        /// cref="SpecifyDispatcher"/> method.
        /// </para>
        /// </remarks>
        public static Dispatcher GetDispatcherSpecification()
        {
            lock (typeof(XApplication)) { return _Dispatcher_; }
        }

        /// <summary>
        /// Gets a value indicating whether application is busy (executing
        /// background operation that can not be cancelled).
        /// </summary>
        /// 
        /// <value>
        /// <b>True</b> if application is busy; <b>false</b> otherwise.
        /// </value>
        public static bool IsBusy
        {
            get { lock (typeof(XApplication)) { return _IsBusy_; } }
            set
            {
                XProgram.VerifyIsInMainThread();

                // IsBusyChanged handlers run while the type lock is held, so other threads reading
                // IsBusy or Dispatcher wait until they return.
                lock (typeof(XApplication))
                {
                    // Setting the current value again raises no event.
                    bool raiseIsBusyChanged = value != _IsBusy_;
                    _IsBusy_ = value;

                    if (raiseIsBusyChanged && IsBusyChanged != null)
                        IsBusyChanged();
                }
            }
        }

        private static bool _IsBusy_;

        static XApplication() { Library.Access(); }

        /// <summary>
        /// Gets control that fills client area of the application window.
        /// </summary>
        /// 
        /// <value>
        /// Root <b>Control</b> object of visual tree of the application or
        /// <b>null</b> if visual tree has not been created.
        /// </value>
        /// 
        /// <exception cref="XOperationFailedException">
        /// Root element of visual tree of the application has a type another
        /// than <see cref="Control"/>.
        /// </exception>
        public static Control RootControl
        {
            get
            {
                // A missing main window or content that is not a UIElement gives null rather than
                // an exception.
                UIElement rv = Application.Current.MainWindow?.Content as UIElement; // WPF: the content of the main window
                if (rv == null)
                    return null;
                
                if(rv is Control)
                    return (Control)rv;

                // Only content that is a UIElement but not a Control gets here.
                throw new XOperationFailedException(string.Format(
                    "Root element of visual tree of the application has a type another than \"{0}\".",
                    typeof(Control)));
            }
            // Unlike the getter, this dereferences MainWindow without a null check, so a main
            // window must exist.
            set { Application.Current.MainWindow.Content = value; }
        }

        public static Panel LayoutRoot;
    }
}
