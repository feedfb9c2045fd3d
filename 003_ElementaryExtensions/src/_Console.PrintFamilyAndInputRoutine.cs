using System;
using System.Text;

namespace ElementaryExtensions
{
	public static partial class ЄConsole
	{
		#region Dialog settings

		public static ConsoleColor? DialogCaptionColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogCaptionColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogCaptionColor = value; }); } }
		public static ConsoleColor? DialogDashColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogDashColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogDashColor = value; }); } }
		public static ConsoleColor? DialogKeyColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogKeyColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogKeyColor = value; }); } }
		public static ConsoleColor? DialogKeyDisabledColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogKeyDisabledColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogKeyDisabledColor = value; }); } }
		public static ConsoleColor? DialogItemColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogItemColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogItemColor = value; }); } }
		public static ConsoleColor? DialogCancelItemColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogCancelItemColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogCancelItemColor = value; }); } }
		public static ConsoleColor? DialogInputColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogInputColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogInputColor = value; }); } }
		public static ConsoleColor? DialogArrowColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogArrowColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogArrowColor = value; }); } }
		public static string DialogCaption_ConfirmRefusal { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogCaption_ConfirmRefusal; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogCaption_ConfirmRefusal = value; }); } }
		public static string DialogEllipsisFmt_PressKeyTo { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogEllipsisFmt_PressKeyTo; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogEllipsisFmt_PressKeyTo = value; }); } }
		public static string DialogCaptionFmt_PressKeyToContinue { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogCaptionFmt_PressKeyToContinue; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogCaptionFmt_PressKeyToContinue = value; }); } }
		public static string DialogCaptionFmt_PressKeyToContinue_2 { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogCaptionFmt_PressKeyToContinue_2; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogCaptionFmt_PressKeyToContinue_2 = value; }); } }
		public static string DialogCaptionFmt_PressKeyToReturn { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogCaptionFmt_PressKeyToReturn; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogCaptionFmt_PressKeyToReturn = value; }); } }

		#endregion

		#region Print routines

		/// <summary>	Outputs a line break. </summary>
		public static void Print() { Output(null, "", true); }
		/// <summary>	Outputs a text and a line break using the default color. </summary>
		public static void Print(object obj) { Output(NormalColor, obj, true); }
		/// <summary>	Outputs a text and a line break using the default color. </summary>
		public static void Print(string str) { Output(NormalColor, str, true); }
		/// <summary>	Outputs a text and a line break using the default color. </summary>
		public static void Print(string strFormat, params object[] aobParams) { Output(NormalColor, strFormat, aobParams, true); }
		/// <summary>	Outputs a text and a line break using specific color. </summary>
		public static void Print(ConsoleColor? color, object obj) { Output(color, obj, true); }
		/// <summary>	Outputs a text and a line break using specific color. </summary>
		public static void Print(ConsoleColor? color, string str) { Output(color, str, true); }
		/// <summary>	Outputs a text and a line break using specific color. </summary>
		public static void Print(ConsoleColor? color, string strFormat, params object[] aobParams) { Output(color, strFormat, aobParams, true); }
		/// <summary>	Outputs a text and a line break using specific color, after a blank line when asked. </summary>
		public static void Print(bool bInsertBlankLine, ConsoleColor? color, string str) { lock (SyncObject) { if (bInsertBlankLine) Print(); Print(color, str); } }
		/// <summary>	Outputs a text and a line break using specific color, after a blank line when asked. </summary>
		public static void Print(bool bInsertBlankLine, ConsoleColor? color, string strFormat, params object[] aobParams) { Print(bInsertBlankLine, color, string.Format(strFormat, aobParams)); }

		public static void PrintNormal(string str) { Print(NormalColor, str); }
		public static void PrintNormal(string strFormat, params object[] aobParams) { Print(NormalColor, strFormat, aobParams); }
		public static void PrintIntensive(string str) { Print(IntensiveColor, str); }
		public static void PrintIntensive(string strFormat, params object[] aobParams) { Print(IntensiveColor, strFormat, aobParams); }
		public static void PrintFaint(string str) { Print(FaintColor, str); }
		public static void PrintFaint(string strFormat, params object[] aobParams) { Print(FaintColor, strFormat, aobParams); }
		public static void PrintExpressive(string str) { Print(ExpressiveColor, str); }
		public static void PrintExpressive(string strFormat, params object[] aobParams) { Print(ExpressiveColor, strFormat, aobParams); }
		public static void PrintImportant(string str) { Print(ImportantColor, str); }
		public static void PrintImportant(string strFormat, params object[] aobParams) { Print(ImportantColor, strFormat, aobParams); }
		public static void PrintExclamation(string str) { Print(ExclamationColor, str); }
		public static void PrintExclamation(string strFormat, params object[] aobParams) { Print(ExclamationColor, strFormat, aobParams); }
		public static void PrintInformation(string str) { Print(InformationColor, str); }
		public static void PrintInformation(string strFormat, params object[] aobParams) { Print(InformationColor, strFormat, aobParams); }
		public static void PrintWarning(string str) { Print(WarningColor, str); }
		public static void PrintWarning(string strFormat, params object[] aobParams) { Print(WarningColor, strFormat, aobParams); }
		public static void PrintError(string str) { Print(ErrorColor, str); }
		public static void PrintError(string strFormat, params object[] aobParams) { Print(ErrorColor, strFormat, aobParams); }
		public static void PrintSuccess(string str) { Print(SuccessColor, str); }
		public static void PrintSuccess(string strFormat, params object[] aobParams) { Print(SuccessColor, strFormat, aobParams); }
		public static void PrintOperation(string str) { Print(OperationColor, str); }
		public static void PrintOperation(string strFormat, params object[] aobParams) { Print(OperationColor, strFormat, aobParams); }

		#endregion

		#region Input routine

		/// <summary>
		/// Reads a line at the cursor: printable characters, Backspace, Ctrl+Backspace (clear), Enter (accept)
		/// and Escape (cancel), as the options allow.
		/// </summary>
		/// <returns>The string typed, or null when the input was cancelled.</returns>
		private static string InputRoutine(ЄConsoleColorRetention colorRetention, string strInitial,
			ЄConsoleInputOptions options, ЄConsoleInputValidationCallback validationCallback)
		{
			int nStartX = Console.CursorLeft;
			int nEndX = Console.BufferWidth - 1;
			bool bMasking = (options & ЄConsoleInputOptions.PasswordMasking) != 0;
			StringBuilder strb = new StringBuilder();

			if (strInitial != null)
			{
				string strShown = StringToPrintable(strInitial.Substring(0, Math.Min(strInitial.Length, nEndX - nStartX)));
				strb.Append(strShown);
				TypeDefault(bMasking ? new string(PasswordChar, strShown.Length) : strShown);
			}

			for (;;)
			{
				ConsoleKeyInfo keyInfo = ReadKey();
				char chUnicode;

				if (keyInfo.Key == ConsoleKey.Enter && keyInfo.Modifiers == 0)
				{
					string strResult = strb.ToString();
					if (!((options & ЄConsoleInputOptions.RequireNonEmpty) != 0 && strResult == ""
						|| validationCallback != null && !validationCallback(strResult)))
						return strResult;
				}
				else if (keyInfo.Key == ConsoleKey.Escape && keyInfo.Modifiers == 0)
				{
					if ((options & ЄConsoleInputOptions.DisallowCancellation) == 0)
						return null;
				}
				else if (keyInfo.Key == ConsoleKey.Backspace && keyInfo.Modifiers == 0)
				{
					if (strb.Length != 0)
					{
						Console.CursorLeft--;
						using (new ЄConsoleColorRetention(null, colorRetention.PreviousBackgroundColor)) TypeDefault(" ");
						Console.CursorLeft--;
						strb.Length--;
						continue;
					}
				}
				else if (keyInfo.Key == ConsoleKey.Backspace && keyInfo.Modifiers == ConsoleModifiers.Control)
				{
					if (strb.Length != 0)
					{
						Console.CursorLeft = nStartX;
						using (new ЄConsoleColorRetention(null, colorRetention.PreviousBackgroundColor)) TypeDefault(new string(' ', strb.Length));
						Console.CursorLeft = nStartX;
						strb.Length = 0;
						continue;
					}
				}
				else if ((keyInfo.Modifiers & ~ConsoleModifiers.Shift) == 0
					&& TryTranslateKeyCharToUnicode(keyInfo.KeyChar, out chUnicode) && IsCharDisplayable(chUnicode))
				{
					if (Console.CursorLeft < nEndX)
					{
						TypeDefault(bMasking ? PasswordChar : chUnicode);
						strb.Append(chUnicode);
						continue;
					}
				}

				if ((options & ЄConsoleInputOptions.BeepOnInapplicable) != 0)
				{
					Beep();
					if ((options & ЄConsoleInputOptions.ResetInputAfterBeep) != 0)
						ResetInput();
				}
			}
		}

		#endregion
	}
}
