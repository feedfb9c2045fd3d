/*
 * Temporarily switches the console foreground and/or background colour and puts the earlier colour
 * back when disposed, so it fits a using block. The constructor records the current colour only
 * for each argument that is not null, and OnDispose restores only those recorded. A null argument
 * leaves that colour untouched both on entry and on disposal.
 */
using System;

namespace XHelpers {
	[XSyncOnlyDisposable]
	public class XConsoleColorRetention : XDisposable {
		private ConsoleColor? _ForegroundColor_;
		private ConsoleColor? _BackgroundColor_;
		/// <summary>
		/// These stay null when the matching new colour was null; OnDispose takes that null to mean
		/// there is nothing to restore.
		/// </summary>
		private ConsoleColor? _PreviousForegroundColor_;
		private ConsoleColor? _PreviousBackgroundColor_;

		static XConsoleColorRetention() {
			Library.Access();
		}

		public XConsoleColorRetention(ConsoleColor? newForegroundColor)
			: this(newForegroundColor, null) {
		}

		public XConsoleColorRetention(ConsoleColor? newForegroundColor, ConsoleColor? newBackgroungColor) {
			ConsoleColor? c;
			if (newForegroundColor != null) {
				// The old colour must be read before the new one is set, or the restore would only
				// reapply the new colour.
				_PreviousForegroundColor_ = Console.ForegroundColor;
				_ForegroundColor_ = c = newForegroundColor;
				Console.ForegroundColor = c.Value;
			}
			if (newBackgroungColor != null) {
				_PreviousBackgroundColor_ = Console.BackgroundColor;
				_BackgroundColor_ = c = newBackgroungColor;
				Console.BackgroundColor = c.Value;
			}
			ValidateDisposable();
		}

		public ConsoleColor? ForegroundColor {
			get {
				return _ForegroundColor_;
			}
		}

		public ConsoleColor? BackgroundColor {
			get {
				return _BackgroundColor_;
			}
		}

		public ConsoleColor? PreviousForegroundColor {
			get {
				return _PreviousForegroundColor_;
			}
		}

		public ConsoleColor? PreviousBackgroundColor {
			get {
				return _PreviousBackgroundColor_;
			}
		}

		/// <summary>
		/// Example: built with (Red, null) while the console shows Gray on Black, disposal sets the
		/// foreground back to Gray and leaves the background alone.
		/// </summary>
		protected override void OnDispose(bool synchronous) {
			if (_PreviousForegroundColor_ != null)
				Console.ForegroundColor = _PreviousForegroundColor_.Value;
			if (_PreviousBackgroundColor_ != null)
				Console.BackgroundColor = _PreviousBackgroundColor_.Value;
		}

	}
}
