using System;
using System.Collections.Generic;

namespace XHelpers
{
	// -----------------------------------------------------------------
	/// <summary>
	/// The waiting state of the application: while it is active the application is busy
	/// (<see cref="XApplication.IsBusy"/>) and its status (the action title and the status caption) is displayed
	/// through <see cref="DisplayAppWaitingStatusHandler"/>. A <c>using (new XAppWaiting(...))</c> scope enters
	/// the state and, when disposed, backs off to the state it found; scopes nest.
	/// </summary>
	/// <remarks>
	/// The members may be called from any thread: the state changes and the handlers run on the UI thread
	/// (<see cref="XDispatcher"/>).
	/// </remarks>
	public sealed class XAppWaiting : IDisposable
	{
		private sealed class State
		{
			public Boolean IsActive;
			public String Title;
			public XAppWaitingStatus Status = XAppWaitingStatus.Neutral;

			public State Duplicate() { return new State { IsActive = IsActive, Title = Title, Status = Status }; }
		}

		private static State _State_ = new State();
		private static readonly Stack<State> _BackOffStates_ = new Stack<State>();
		private Boolean _IsDisposed_;

		/// <summary>
		/// Occurs when the waiting state or its status changes (raised on the UI thread).
		/// </summary>
		public static event XDisplayAppWaitingStatusHandler DisplayAppWaitingStatusHandler;

		/// <summary>
		/// Gets or sets the method that reports errors (<see cref="ReportError(String, Boolean)"/>); by default the
		/// error is shown in a message box with the action title as its caption.
		/// </summary>
		public static XReportAppWaitingErrorCallback ReportAppWaitingErrorCallback { get; set; }

		static XAppWaiting() { Library.Access(); }

		/// <summary>Enters the waiting state without a caption.</summary>
		public XAppWaiting() : this((String)null) { }

		/// <summary>Enters the waiting state with the caption as the action title and status.</summary>
		public XAppWaiting(String caption)
		{
			XDispatcher.Synchronize(delegate
			{
				_BackOffStates_.Push(_State_.Duplicate());
				Change(new State { IsActive = true, Title = caption, Status = new XAppWaitingStatus(caption) });
			});
		}

		/// <summary>Enters the waiting state with a caption composed by <see cref="String.Format(String, Object[])"/>.</summary>
		public XAppWaiting(String captionFormat, params Object[] parameters) : this(String.Format(captionFormat, parameters)) { }

		/// <summary>Backs off to the state that the scope found (leaves the waiting state when nothing is left to back off to).</summary>
		public void Dispose()
		{
			if (_IsDisposed_)
				return;
			_IsDisposed_ = true;

			XDispatcher.Synchronize(delegate
			{
				Change(_BackOffStates_.Count != 0 ? _BackOffStates_.Pop() : new State());
			});
		}

		/// <summary>Gets whether the application is waiting.</summary>
		public static Boolean IsActive { get { return _State_.IsActive; } }

		/// <summary>Enters the waiting state with the action title (and it as the status caption).</summary>
		public static void Activate(String title)
		{
			Activate(title, new XAppWaitingStatus(title));
		}

		/// <summary>Enters the waiting state with the action title and the status.</summary>
		public static void Activate(String title, XAppWaitingStatus status)
		{
			XDispatcher.Synchronize(delegate
			{
				Change(new State { IsActive = true, Title = title, Status = status ?? XAppWaitingStatus.Neutral });
			});
		}

		/// <summary>Leaves the waiting state; the scopes still open have nothing to back off to.</summary>
		public static void Deactivate()
		{
			XDispatcher.Synchronize(delegate
			{
				_BackOffStates_.Clear();
				Change(new State());
			});
		}

		/// <summary>The scopes still open will not back off to the states that they found.</summary>
		public static void SuppressBackOff()
		{
			XDispatcher.Synchronize(delegate { _BackOffStates_.Clear(); });
		}

		/// <summary>Raises <see cref="DisplayAppWaitingStatusHandler"/> with the current state.</summary>
		public static void RefreshStatus()
		{
			XDispatcher.Synchronize(delegate { Change(_State_); });
		}

		/// <summary>Displays the status caption of the current action.</summary>
		public static void DisplayStatus(String caption)
		{
			XDispatcher.Synchronize(delegate
			{
				State state = _State_.Duplicate();
				state.Status = new XAppWaitingStatus(caption);
				Change(state);
			});
		}

		public static void DisplayStatus(String captionFormat, params Object[] parameters)
		{
			DisplayStatus(String.Format(captionFormat, parameters));
		}

		public static Boolean ReportError(Exception e)
		{
			return ReportError(e, true);
		}

		public static Boolean ReportError(Exception e, Boolean deactivate)
		{
			return ReportError(XException.GetErrorMessage(e), deactivate);
		}

		public static Boolean ReportError(String errorMessage)
		{
			return ReportError(errorMessage, true);
		}

		/// <summary>
		/// Reports the error of the current action and leaves the waiting state when <paramref name="deactivate"/> is true.
		/// </summary>
		/// <returns><b>False</b> (the action has failed), so that a caller can return it.</returns>
		public static Boolean ReportError(String errorMessage, Boolean deactivate)
		{
			XDispatcher.Synchronize(delegate
			{
				String title = _State_.Title;
				Object data = _State_.Status.Data;
				XReportAppWaitingErrorCallback callback = ReportAppWaitingErrorCallback;

				if (callback != null)
					callback(errorMessage, title, data);
				else
					XMessageBox.ShowError(XSounds.Error, errorMessage, title ?? XMessageBox.ErrorCaption);
			});

			if (deactivate)
				Deactivate();

			return false;
		}

		// Runs on the UI thread.
		private static void Change(State state)
		{
			_State_ = state;
			XApplication.IsBusy = state.IsActive;

			XDisplayAppWaitingStatusHandler handler = DisplayAppWaitingStatusHandler;
			if (handler != null)
				handler(state.IsActive, state.Status.Caption, state.Status.Data);
		}
	}
	// -----------------------------------------------------------------
}
