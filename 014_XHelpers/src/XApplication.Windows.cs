using System;
using System.Windows;
using System.Windows.Threading;

namespace XHelpers
{
	// -----------------------------------------------------------------
	/// <summary>
	/// The WPF part of <see cref="XApplication"/>: the dispatcher of the current thread, the anchor window,
	/// the windows that follow the busy state of the application and the WPF report of fatal errors.
	/// </summary>
	public static partial class XApplication
	{
		private static Window _AnchorWindow_;
		private static readonly Boolean _WindowsFollowIsBusy_ = AttachWindowsToIsBusy();

		/// <summary>
		/// Occurs when a window of the application (<see cref="XWindow"/>) becomes active.
		/// </summary>
		public static event Action<Window> WindowActivated;

		/// <summary>
		/// Gets or sets the default owner of message boxes (<see cref="XMessageBox"/>).
		/// </summary>
		public static Window AnchorWindow
		{
			get { lock (typeof(XApplication)) { return _AnchorWindow_; } }
			set { lock (typeof(XApplication)) { _AnchorWindow_ = value; } }
		}

		/// <summary>
		/// Specifies the dispatcher of the current thread as the dispatcher of the application; from now on fatal
		/// errors are reported in a message box on it and its unhandled exceptions reach <see cref="XFatalError"/>.
		/// </summary>
		public static void SpecifyDispatcher()
		{
			Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
			SpecifyDispatcher(dispatcher);

			XFatalError.ReportHandler = ShowFatalErrorReport;
			dispatcher.UnhandledException += delegate(Object sender, DispatcherUnhandledExceptionEventArgs e)
			{
				XFatalError.ProcessUnhandledException(e.Exception);
			};
		}

		/// <summary>
		/// Raises <see cref="WindowActivated"/>.
		/// </summary>
		public static void RaiseWindowActivated(Window window)
		{
			Action<Window> handler = WindowActivated;
			if (handler != null)
				handler(window);
		}

		private static Boolean AttachWindowsToIsBusy()
		{
			IsBusyChanged += delegate
			{
				if (Application.Current == null)
					return;
				foreach (Window window in Application.Current.Windows)
					if (XWindow.GetSynchronizeIsBusyWithApplication(window))
						XWindow.SetIsBusy(window, IsBusy);
			};
			return true;
		}

		// The report is shown on the dispatcher; the calling thread waits until the user closes it.
		private static void ShowFatalErrorReport(String message, String caption)
		{
			Dispatcher dispatcher = GetDispatcherSpecification();
			if (dispatcher == null || dispatcher.CheckAccess())
				MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error);
			else
				dispatcher.Invoke((Action)delegate { MessageBox.Show(message, caption, MessageBoxButton.OK, MessageBoxImage.Error); });
		}
	}
	// -----------------------------------------------------------------
}
