using System;
using System.Text;
using System.Threading;

namespace XHelpers
{
	public static partial class XConsole
	{
		#region Initialization

		static XConsole()
		{
			Library.Access();

			_IsInVisualMode_ = !Console.IsInputRedirected && !Console.IsOutputRedirected && Console.BufferWidth > 0;

			// The glyphs of the default appearance need an output encoding that can show them.
			var encoding = Console.OutputEncoding;
			if (encoding.GetString(encoding.GetBytes(InputArrowPointerChar.ToString())) != InputArrowPointerChar.ToString())
				CustomizeForAsciiAppearance();
		}

		#endregion
		#region State and layout

		/// <summary>
		/// Gets whether the console is a terminal on both ends (input and output are not redirected).
		/// </summary>
		public static Boolean IsInVisualMode
		{
			get { return _IsInVisualMode_; }
		}

		public static void VerifyIsInVisualMode()
		{
			if (!IsInVisualMode)
				throw new InvalidOperationException("The operation requires a console in visual mode (a terminal on both input and output).");
		}

		/// <summary>
		/// Gets the width of headers, footers and splitters: <see cref="NormalWidth"/>, confined to the console's buffer.
		/// </summary>
		public static Int32 Width
		{
			get { return IsInVisualMode ? Math.Max(1, Math.Min(NormalWidth, Console.BufferWidth - 1)) : NormalWidth; }
		}

		/// <summary>
		/// Gets the long dash string (<see cref="DashChar"/> repeated <see cref="LongDashLength"/> times).
		/// </summary>
		public static String LongDash
		{
			get { return new String(DashChar, LongDashLength); }
		}

		public static String ListItemPairLigament
		{
			get { lock (typeof(XConsole)) return _ListItemPairLigament_; }
			set { XArgCheck.VerifyNotNull(value); lock (typeof(XConsole)) _ListItemPairLigament_ = value; }
		}

		public static String ListItemEquationLigament
		{
			get { lock (typeof(XConsole)) return _ListItemEquationLigament_; }
			set { XArgCheck.VerifyNotNull(value); lock (typeof(XConsole)) _ListItemEquationLigament_ = value; }
		}

		public static String ListItemNumberValueSeparator
		{
			get { lock (typeof(XConsole)) return _ListItemNumberValueSeparator_; }
			set { XArgCheck.VerifyNotNull(value); lock (typeof(XConsole)) _ListItemNumberValueSeparator_ = value; }
		}

		public static XConsoleInputIdlePollingContext InputIdlePollingContext
		{
			get { lock (typeof(XConsole)) return _InputIdlePollingContext_; }
		}

		internal static void SetInputIdlePollingContext(XConsoleInputIdlePollingContext context)
		{
			lock (typeof(XConsole)) _InputIdlePollingContext_ = context;
		}

		#endregion
		#region Output

		public static void Print() => Output(null, "", true);

		public static void Print(String str) => Output(null, str, true);

		public static void Print(Object obj) => Output(null, obj.ToString(), true);

		public static void Print(ConsoleColor? color, String str) => Output(color, str, true);

		public static void Print(ConsoleColor? color, String format, params Object[] parameters) => Output(color, String.Format(format, parameters), true);

		public static void Output(String str) => Output(null, str, false);

		public static void Output(ConsoleColor? color, String str) => Output(color, str, false);

		public static void Output(ConsoleColor? color, String format, params Object[] parameters) => Output(color, String.Format(format, parameters), false);

		/// <summary>
		/// Writes the string in the console's current colors, as it is.
		/// </summary>
		public static void OutputDefault(String str)
		{
			lock (typeof(XConsole)) Console.Write(str);
		}

		public static void OutputDefault(Char ch) => OutputDefault(ch.ToString());

		private static void Output(ConsoleColor? color, String str, Boolean feedLine)
		{
			XArgCheck.VerifyNotNull(str);

			lock (typeof(XConsole))
			using (new XConsoleColorRetention(color))
			{
				// Each line is written separately; a carriage return before a line feed is dropped.
				var lines = str.Replace("\r\n", "\n").Split('\n');
				for (var i = 0; i < lines.Length; i++)
				{
					Console.Write(ExactDisplaying ? lines[i] : StringToPrintable(lines[i]));
					if (i < lines.Length - 1 || feedLine) Console.WriteLine();
				}
			}
		}

		public static void PrintUnderbarCaption(Boolean insertBlankLine, Char underbarChar, ConsoleColor? color, String caption)
		{
			XArgCheck.VerifyNotNull(caption);

			lock (typeof(XConsole))
			{
				if (insertBlankLine) Print();
				Print(color, caption);
				Print(color, new String(underbarChar, Math.Min(caption.Length, Width)));
			}
		}

		#endregion
		#region Colour families

		public static void PrintFaint(String str) => Print(FaintColor, str);
		public static void PrintFaint(Boolean insertBlankLine, String str) { if (insertBlankLine) Print(); PrintFaint(str); }

		public static void PrintExpressive(String str) => Print(ExpressiveColor, str);
		public static void PrintExpressive(String format, params Object[] parameters) => Print(ExpressiveColor, format, parameters);

		public static void PrintExclamation(Object obj) => Print(ExclamationColor, obj.ToString());
		public static void OutputExclamation(String str) => Output(ExclamationColor, str);

		public static void PrintError(String str) => Print(ErrorColor, str);
		public static void PrintError(Boolean insertBlankLine, String str) { if (insertBlankLine) Print(); PrintError(str); }

		public static void PrintSuccess(Boolean insertBlankLine, String str) { if (insertBlankLine) Print(); Print(SuccessColor, str); }

		public static void PrintOperation(Boolean insertBlankLine, String operation)
		{
			lock (typeof(XConsole))
			{
				if (insertBlankLine) Print();
				Print(OperationColor, OperationFormatString, operation);
			}
		}

		public static void PrintFeaturedInscription(ConsoleColor? color, String inscription) =>
			Print(color ?? FeaturedInscriptionColor, FeaturedInscriptionFormatString, inscription);

		public static void PrintFeaturedInscription(Boolean insertBlankLine, String inscription)
		{
			lock (typeof(XConsole))
			{
				if (insertBlankLine) Print();
				PrintFeaturedInscription(null, inscription);
			}
		}

		#endregion
		#region Keys and characters

		public static String KeyToString(ConsoleKey key) => KeyToString(key, 0);

		/// <summary>
		/// Gets the name of a key with its modifiers, e.g. "&lt;Ctrl+Enter&gt;"; digit and numeric pad keys are named by
		/// their digits. <see cref="KeyToStringCallback"/>, when set, names the keys instead.
		/// </summary>
		public static String KeyToString(ConsoleKey key, ConsoleModifiers modifiers)
		{
			var callback = KeyToStringCallback;
			if (callback != null)
				return callback(key, modifiers);

			var keyString = key.ToString();
			if (Array.IndexOf(_DigitalKeys_, key) >= 0 || Array.IndexOf(_NumPadKeys_, key) >= 0)
				keyString = keyString.Substring(keyString.Length - 1);

			if ((modifiers & ConsoleModifiers.Shift) != 0) keyString = "Shift+" + keyString;
			if ((modifiers & ConsoleModifiers.Alt) != 0) keyString = "Alt+" + keyString;
			if ((modifiers & ConsoleModifiers.Control) != 0) keyString = "Ctrl+" + keyString;

			return "<" + keyString + ">";
		}

		public static Int32 AcceptInputKey(params ConsoleKey[] keysArray) => AcceptInputKey(keysArray, null);

		/// <summary>
		/// Waits for one of the keys (with its modifiers; without modifiers when <paramref name="modifiersArray"/> is null).
		/// A numeric pad digit is taken as its digit key.
		/// </summary>
		/// <returns>Zero-based index of the accepted key.</returns>
		public static Int32 AcceptInputKey(ConsoleKey[] keysArray, ConsoleModifiers[] modifiersArray)
		{
			XArgCheck.VerifyNotNull(keysArray);
			if (keysArray.Length == 0 || modifiersArray != null && modifiersArray.Length != keysArray.Length)
				throw XArgCheck.ArgumentException_IncorrectArguments;

			while (true)
			{
				var keyInfo = ReadKey();
				var key = keyInfo.Key;
				if (Array.IndexOf(keysArray, key) < 0 && Array.IndexOf(_NumPadKeys_, key) >= 0)
					key = _DigitalKeys_[Array.IndexOf(_NumPadKeys_, key)];

				for (var i = 0; i < keysArray.Length; i++)
					if (keysArray[i] == key && keyInfo.Modifiers == (modifiersArray != null ? modifiersArray[i] : 0))
						return i;
			}
		}

		/// <summary>
		/// Reads a key; while no key is available, calls the input idle polling callback, when there is one.
		/// </summary>
		/// <exception cref="XAbortConsoleInputException">The input idle polling callback has returned <b>false</b>.</exception>
		private static ConsoleKeyInfo ReadKey()
		{
			var context = InputIdlePollingContext;
			if (context != null)
			{
				var lastPolling = DateTime.MinValue;
				while (!Console.KeyAvailable)
				{
					if ((DateTime.Now - lastPolling).TotalMilliseconds >= context.Interval)
					{
						if (!context.Callback()) throw new XAbortConsoleInputException();
						lastPolling = DateTime.Now;
					}
					Thread.Sleep(WaitInputPollingPause);
				}
			}
			return Console.ReadKey(true);
		}

		/// <summary>
		/// Drops the keys typed ahead.
		/// </summary>
		public static void ResetInput()
		{
			lock (typeof(XConsole))
				while (IsInVisualMode && Console.KeyAvailable)
					Console.ReadKey(true);
		}

		public static void PlayDisabledSound() => XSound.PlayDisabled();

		public static Boolean IsCharPrintable(Char ch) => !Char.IsControl(ch) && !Char.IsSurrogate(ch) && ch != '\uFFFD';

		public static String StringToPrintable(String str)
		{
			var builder = new StringBuilder(str.Length);
			foreach (var ch in str)
				builder.Append(IsCharPrintable(ch) ? ch : NonDisplayableSubstChar);
			return builder.ToString();
		}

		#endregion
	}
}
