using System;

namespace ElementaryExtensions
{
	public static partial class ЄConsole
	{
		#region Interface

		#region Settings

		#region Common

		#region Standard Input

		#region Dialogs

		#region Captions

		/// <summary>
		/// Gets or sets format of string that is output under empty input screen displaying key that acts as delimiter from output; empty means no key is displayed, {0} corresponds to the displayed key.
		/// </summary>
		public static string DialogCaptionFmt_PressKeyToReturn_2 { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogCaptionFmt_PressKeyToReturn_2; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogCaptionFmt_PressKeyToReturn_2 = value; }); } }

		/// <summary>
		/// Gets or sets format of string that is output under empty input screen displaying key that acts as termination request; empty means no key is displayed, {0} corresponds to the displayed key.
		/// </summary>
		public static string DialogCaptionFmt_PressKeyToExit { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogCaptionFmt_PressKeyToExit; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogCaptionFmt_PressKeyToExit = value; }); } }

		/// <summary>
		/// Gets or sets format of string that is output under prompt for string input displaying key that acts as termination request; empty means no key is displayed , Index 0 determines position: 1 (base or {0}) - before prompt, 2 (second or {1}) - observed after prompt {2} is substituted by termination request key string representation.
		/// </summary>
		public static string DialogCaptionFmt_PressKeyToExit_2 { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogCaptionFmt_PressKeyToExit_2; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogCaptionFmt_PressKeyToExit_2 = value; }); } }

		#endregion

		#region Items

		/// <summary>
		/// Gets or sets string rendering of "ok" item of yes/no drop-dialog.
		/// </summary>
		public static string DialogItem_Ok { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogItem_Ok; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogItem_Ok = value; }); } }

		/// <summary>
		/// Gets or sets string rendering of "cancel" item of yes/no drop-dialog.
		/// </summary>
		public static string DialogItem_Cancel { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogItem_Cancel; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogItem_Cancel = value; }); } }

		/// <summary>
		/// Gets or sets string rendering of "yes" item of yes/no drop-dialog.
		/// </summary>
		public static string DialogItem_Yes { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogItem_Yes; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogItem_Yes = value; }); } }

		/// <summary>
		/// Gets or sets string rendering of "No" item of yes/no drop-dialog.
		/// </summary>
		public static string DialogItem_No { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogItem_No; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogItem_No = value; }); } }

		#endregion

		#region Decorator

		/// <summary>
		/// Gets or sets char that draws dash in the dialog ok/cancel markup.
		/// </summary>
		public static char DialogArrowDashChar { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogArrowDashChar; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogArrowDashChar = value; }); } }

		/// <summary>
		/// Gets or sets char that draws caret in the dialog ok/cancel markup.
		/// </summary>
		public static char DialogArrowPointerChar { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogArrowPointerChar; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogArrowPointerChar = value; }); } }

		/// <summary>
		/// Gets or sets char that draws underline for caption and under ok/cancel markup.
		/// </summary>
		public static char DialogCaptionUnderlineChar { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogCaptionUnderlineChar; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogCaptionUnderlineChar = value; }); } }

		#endregion

		#region Key acceptance

		/// <summary>
		/// Gets or sets way termination requests made by user are governed.
		/// </summary>
		public static ЄConsoleKeyAcceptanceOptions DialogKeyAcceptanceOptions { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DialogKeyAcceptanceOptions; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DialogKeyAcceptanceOptions = value; }); } }

		#endregion

		#endregion

		/// <summary> Get or set color of the moving under-carriage caption mark.  </summary>
		public static ConsoleColor? InputCaptionColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.InputCaptionColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.InputCaptionColor = value; }); } }
		/// <summary> Get or set color of the arrow drop-down-dialog markup arrow.  </summary>
		public static ConsoleColor? InputArrowColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.InputArrowColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.InputArrowColor = value; }); } }
		/// <summary> Get or set color of the Input decoration frame.  </summary>
		public static ConsoleColor? InputForegroundColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.InputForegroundColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.InputForegroundColor = value; }); } }
		/// <summary> Get or set color of the Input decoration frame.  </summary>
		public static ConsoleColor? InputBackgroundColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.InputBackgroundColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.InputBackgroundColor = value; }); } }
		/// <summary> Gets or sets char, which constructs the arrow-shaped markup. </summary>
		public static char InputArrowDashChar { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.InputArrowDashChar; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.InputArrowDashChar = value; }); } }
		/// <summary> Gets or sets char, which constructs the arrow-shaped markup. </summary>
		public static char InputArrowPointerChar { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.InputArrowPointerChar; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.InputArrowPointerChar = value; }); } }

		// Опции ввода
		/// <summary>
		/// Gets or sets way user input is processed.
		/// </summary>
		public static ЄConsoleInputOptions InputOptions { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.InputOptions; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.InputOptions = value; }); } }

		#endregion

		#region Standard console

		/// <summary> Gets or sets width of standard console window. </summary>
		public static int StandardWidth { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.StandardWidth; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.StandardWidth = value; }); } }

		/// <summary>	Gets or sets height of standard console window	 </summary>
		public static int StandardHeight { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.StandardHeight; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.StandardHeight = value; }); } }

		#region Message color kit

		// (1) По умолчанию.
		/// <summary> Gets or sets the color of the output text that is to be displayed by default, in the absence of color kit usage.</summary>
		public static ConsoleColor? NormalColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.NormalColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.NormalColor = value; }); } }

		// (2) Превалирует.
		/// <summary>	Gets or sets the color, that is used to partially shadow end-user's interaction with likely to become intensive Info(), Chant(), Comment(). </summary>
		public static ConsoleColor? IntensiveColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.IntensiveColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.IntensiveColor = value; }); } }

		/// <summary>	Gets or sets the color, used to display less emphasized text. </summary>
		public static ConsoleColor? FaintColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.FaintColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.FaintColor = value; }); } }
		/// <summary>	Gets or sets the color, used to display emphasized text. </summary>
		public static ConsoleColor? ExpressiveColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.ExpressiveColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.ExpressiveColor = value; }); } }

		/// <summary> Gets or sets the color of the output text, that is displayed by Important(). </summary>
		public static ConsoleColor? ImportantColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.ImportantColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.ImportantColor = value; }); } }
		/// <summary> Gets or sets the color of the output text, that is displayed by Exclamation(). </summary>
		public static ConsoleColor? ExclamationColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.ExclamationColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.ExclamationColor = value; }); } }

		/// <summary> Gets or sets the color of the output text, that is displayed by Information(). </summary>
		public static ConsoleColor? InformationColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.InformationColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.InformationColor = value; }); } }

		/// <summary> Gets or sets the color of the output text, that is displayed by Warning(). </summary>
		public static ConsoleColor? WarningColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.WarningColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.WarningColor = value; }); } }
		/// <summary> Gets or sets the color of the output text, that is displayed by Error(). </summary>
		public static ConsoleColor? ErrorColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.ErrorColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.ErrorColor = value; }); } }
		/// <summary> Gets or sets the color of the output text, that is displayed by Success(). </summary>
		public static ConsoleColor? SuccessColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.SuccessColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.SuccessColor = value; }); } }

		/// <summary> Gets or sets the color of the output text, that is displayed by Operation(). </summary>
		public static ConsoleColor? OperationColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.OperationColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.OperationColor = value; }); } }
		/// <summary> Gets or sets the color of the output text, that is displayed by Feature(). </summary>
		public static ConsoleColor? FeatureColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.FeatureColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.FeatureColor = value; }); } }
		/// <summary> Gets or sets the color of the output text, that is displayed by Comment(). </summary>
		public static ConsoleColor? CommentsColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.CommentsColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.CommentsColor = value; }); } }

		/// <summary> Gets or sets format string of the caption displayed while an operation is in progress. </summary>
		public static string Caption_OperationIsInProgress { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.Caption_OperationIsInProgress; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.Caption_OperationIsInProgress = value; }); } }
		/// <summary> Gets or sets message filter that draws items displayed with Operation().  </summary>
		public static string OperationFormatString { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.OperationFormatString; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.OperationFormatString = value; }); } }
		/// <summary> Gets or sets message filter that draws items displayed with Feature(). </summary>
		public static string FeatureFormatString { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.FeatureFormatString; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.FeatureFormatString = value; }); } }
		/// <summary> Gets or sets format string that encloses key representations in brackets.  </summary>
		public static string KeyBracketsFormatString { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.KeyBracketsFormatString; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.KeyBracketsFormatString = value; }); } }
		/// <summary>	Gets or sets the prefix of comments raised via Comment().  </summary>
		public static string CommentsPrefix { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.CommentsPrefix; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.CommentsPrefix = value; }); } }

		#region Building blocks for different decoration schemes

		/// <summary> Gets or sets char that is used as dash string for prefixing ToResult(), Info() and similar methods with horizontal decoration line. </summary>
		public static char DashChar { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.DashChar; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.DashChar = value; }); } }
		/// <summary> Gets or sets char that is used as vertical pointer of the frame. </summary>		
		public static char LeftPointerChar { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.LeftPointerChar; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.LeftPointerChar = value; }); } }
		/// <summary>
		/// Gets or sets char used as the right-hand pointer, paired with LeftPointerChar. Like
		/// every setting here, the getter reads Current under the lock on
		/// ЄRuntimeParametersAltering.SyncObject, while the setter writes to Altering through
		/// SetterWrapper and never touches Current itself, so keep this shape when adding a
		/// setting.
		/// </summary>
		public static char RightPointerChar { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.RightPointerChar; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.RightPointerChar = value; }); } }
		/// <summary> Gets or sets char that is used instead of user input for hiding passwords, keys and similar with Promt. </summary>
		public static char PasswordChar { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.PasswordChar; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.PasswordChar = value; }); } }
		/// <summary> Gets or sets char that links key modifier with key in the key's string representation. </summary>
		public static char KeyModifierConcatenatorChar { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.KeyModifierConcatenatorChar; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.KeyModifierConcatenatorChar = value; }); } }

		#endregion

		#endregion

		#endregion

		#region Services

		// Хранит параметры звукового сигнала [звонка] вызываемого системой по умолчанию.
		/// <summary> Gets or sets frequency (pitch) of the standard console beep. </summary>
		public static int BeepFrequency { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.BeepFrequency; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.BeepFrequency = value; }); } }
		/// <summary> Gets or sets duration of the standard console beep. </summary>
		public static int BeepDuration { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.BeepDuration; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.BeepDuration = value; }); } }

		/// <summary>
		/// Gets or sets default polling interval, in milliseconds, for methods that wait for user input.
		/// If infinite idle state is not desired for user input, it is recommended to change accordingly within application startup routine.
		/// </summary>
		public static int InputIdlePollingDefaultInterval { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.InputIdlePollingDefaultInterval; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.InputIdlePollingDefaultInterval = value; }); } }

		#endregion

		#region Advanced display

		/// <summary> Gets or sets the maximum allowed width of the frame render. </summary>
		public static int? WideDecoratorMaxWidth { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.WideDecoratorMaxWidth; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.WideDecoratorMaxWidth = value; }); } }

		#endregion

		#region Key and its modifier

		/// <summary> Gets or sets callback method used to get string representation of given key and its associated modifier (if there is any). </summary>
		public static ЄConsoleKeyToStringCallback KeyToStringCallback { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.KeyToStringCallback; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.KeyToStringCallback = value; }); } }

		#endregion

		#region Key acceptance

		/// <summary> Gets or sets specifies the way exit-key is governed. </summary>
		public static ЄConsoleKeyAcceptanceOptions KeyAcceptanceOptions { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.KeyAcceptanceOptions; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.KeyAcceptanceOptions = value; }); } }

		#endregion

		#region Termination

		/// <summary> Gets or sets message that is displayed when termination is requested with Ctrl+C, Ctrl+Break or Escape characters. </summary>
		public static string CancelTerminationMessage { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.CancelTerminationMessage; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.CancelTerminationMessage = value; }); } }
		/// <summary> Gets or sets text color in the termination notice. </summary>
		public static ConsoleColor? CancelTerminationColor { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.CancelTerminationColor; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.CancelTerminationColor = value; }); } }
		/// <summary> Gets or sets attention beep frequency (pitch) that signals termination request and that is played after termination notice is displayed. </summary>
		public static int CancelTerminationBeepFrequency { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.CancelTerminationBeepFrequency; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.CancelTerminationBeepFrequency = value; }); } }
		/// <summary> Gets or sets attention beep duration that signals cancel request and that is played after termination notice is displayed. </summary>
		public static int CancelTerminationBeepDuration { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.CancelTerminationBeepDuration; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.CancelTerminationBeepDuration = value; }); } }

		/// <summary> Gets or sets whether Ctrl+C, Ctrl+Break or Escape is interpreted as termination request. </summary>
		public static bool HandleCancelEvent { get { lock (ЄRuntimeParametersAltering.SyncObject) return sr_Settings.Current.HandleCancelEvent; } set { sr_Settings.SetterWrapper.Invoke(delegate() { sr_Settings.Altering.HandleCancelEvent = value; }); } }

		#endregion

		#endregion

		#endregion

		#region Output routines

		#region Basic output

		/// <summary>	Outputs a text to the console window using the default color. </summary>
		public static void Type(object obj) { Output(NormalColor, obj, false); }
		/// <summary>	Outputs a text to the console window using the default color. </summary>
		public static void Type(string str) { Output(NormalColor, str, false); }
		/// <summary>	Outputs a text to the console window using the default color. </summary>
		public static void Type(string strFormat, params object[] aobParams) { Output(NormalColor, strFormat, aobParams, false); }

		/// <summary>	Outputs a text to the console window using specific color. </summary>
		public static void Type(ConsoleColor? color, object obj) { Output(color, obj, false); }
		/// <summary>	Outputs a text to the console window using specific color. </summary>
		public static void Type(ConsoleColor? color, string str) { Output(color, str, false); }
		/// <summary>	Outputs a text to the console window using specific color. </summary>
		public static void Type(ConsoleColor? color, string strFormat, params object[] aobParams) { Output(color, strFormat, aobParams, false); }

		/// <summary>	Outputs a text to the console window using NOT changing the color, so that the text is written using previously setup and not changed since, foreground color. </summary>
		public static void TypeDefault(object obj) { Output(null, obj, false); }
		/// <summary>	Outputs a text to the console window using NOT changing the color, so that the text is written using previously setup and not changed since, foreground color. </summary>
		public static void TypeDefault(string str) { Output(null, str, false); }
		/// <summary>	Outputs a text to the console window using NOT changing the color, so that the text is written using previously setup and not changed since, foreground color. </summary>
		public static void TypeDefault(string strFormat, params object[] aobParams) { Output(null, strFormat, aobParams, false); }

		/// <summary>	Outputs a text to the console window using emphasizing intensive color (specified by <see cref="IntensiveColor"/> property). </summary>
		public static void TypeIntensive(object obj) { Type(IntensiveColor, obj); }
		/// <summary>	Outputs a text to the console window using emphasizing intensive color (specified by <see cref="IntensiveColor"/> property). </summary>
		public static void TypeIntensive(string str) { Type(IntensiveColor, str); }
		/// <summary>	Outputs a text to the console window using emphasizing intensive color (specified by <see cref="IntensiveColor"/> property). </summary>
		public static void TypeIntensive(string strFormat, params object[] aobParams) { Type(IntensiveColor, strFormat, aobParams); }

		#endregion

		#endregion
	}
	#endregion
}
