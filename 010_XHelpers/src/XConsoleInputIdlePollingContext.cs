/*
 * Registers one process-wide idle polling callback and interval with XConsole, and unregisters it
 * on disposal. Only one context may be active at a time, so a second construction throws until the
 * first is disposed.
 */
using System;

namespace XHelpers {
	[XSyncOnlyDisposable]
	public class XConsoleInputIdlePollingContext : XDisposable {
		private XConsoleInputIdlePollingCallback _Callback_;
		private int _Interval_;

		static XConsoleInputIdlePollingContext() {
			Library.Access();
		}

		public XConsoleInputIdlePollingContext(XConsoleInputIdlePollingCallback callback)
			: this(callback, XConsole.InputIdlePollingDefaultInterval) {
		}

		public XConsoleInputIdlePollingContext(XConsoleInputIdlePollingCallback callback, int interval) {
			XArgCheck.VerifyNotNull(callback);
			// Zero is accepted; only negative intervals are rejected.
			if (interval < 0)
				throw new ArgumentOutOfRangeException();
			bool l = false;
			Type t = null;
			try {
				// The ref flag lets the finally block release the lock only if it was really
				// taken. The check and the registration happen under the same lock, so two threads
				// cannot both register.
				System.Threading.Monitor.Enter(t = typeof(XConsole), ref l);
				if (XConsole.InputIdlePollingContext != null)
					throw new InvalidOperationException("Input idle polling context is already active.");
				_Callback_ = callback;
				_Interval_ = interval;
				ValidateDisposable();
				XConsole.SetInputIdlePollingContext(this);
			}
			finally {
				if (l)
					System.Threading.Monitor.Exit(t);
			}
		}

		public XConsoleInputIdlePollingCallback Callback {
			get {
				return _Callback_;
			}
		}

		public int Interval {
			get {
				return _Interval_;
			}
		}

		protected override void OnDispose(bool synchronous) {
			XConsole.SetInputIdlePollingContext(null);
		}

	}
}
