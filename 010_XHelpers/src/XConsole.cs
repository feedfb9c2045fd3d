using System;
using System.Runtime.InteropServices;

namespace XHelpers
{
	public static partial class XConsole
	{
		#region Cancellation with <Ctrl+Break>
		/// <summary>
		/// The cancellation settings start from the XConsoleInfo defaults when the class is first
		/// used.
		/// </summary>
		private static String _CancellationFormatString_ = XConsoleInfo.CancellationFormatString;
		private static ConsoleColor? _CancellationColor_ = XConsoleInfo.CancellationColor;
		private static Int32 _CancellationBeepFrequency_ = XConsoleInfo.CancellationBeepFrequency;
		private static Int32 _CancellationBeepDuration_ = XConsoleInfo.CancellationBeepDuration;
		/// <summary>
		/// This is false until set, since no initializer is given.
		/// </summary>
		private static Boolean _HandlesCancelEvent_;

		private static readonly Object _CancellationSyncObject_ = new();

		private static Boolean _ExactDisplaying_;

		/// <summary>
		/// Gets a localized <see Langword="String"/> with message notifying a user that an operation is aborted.
		/// </summary>
		public static String CancellationMessage
			=> XCultureInfo.CurrentUINeutralCulture.Name switch
			{
				"ru" => "Прерывание по <Ctrl+Break>",
				"es" => "Interrupción por <Ctrl+Break>",
				_ => "Termination by <Ctrl+Break>",
			};
		#endregion

		private static Char _BulletChar_ = XConsoleInfo.BulletChar;
		private static Char _DashChar_ = XConsoleInfo.DashChar;
		private static Char _NonDisplayableSubstChar_ = XConsoleInfo.NonDisplayableSubstChar;

		/// <summary>
		/// These are value-typed copies of the defaults. Changing one at run time affects this
		/// class only, never the XConsoleInfo values.
		/// </summary>
		private static Char _InformationCaptionChar_ = XConsoleInfo.DefaultInformationCaptionChar,
							_ArrowedCaptionDashChar_ = XConsoleInfo.DefaultArrowedCaptionDashChar, _ArrowedCaptionPointerChar_ = XConsoleInfo.DefaultArrowedCaptionPointerChar,
							_DialogCaptionChar_ = XConsoleInfo.DefaultDialogCaptionChar,
							_ListItemBulletChar_ = XConsoleInfo.DefaultListItemBulletChar, _ListItemDashChar_ = XConsoleInfo.DefaultListItemDashChar,
							_HeaderFooterChar_ = XConsoleInfo.DefaultHeaderFooterChar, _ShallowHeaderFooterChar_ = XConsoleInfo.DefaultShallowHeaderFooterChar,
							_TitleHeaderFooterChar_ = XConsoleInfo.DefaultTitleHeaderFooterChar,
							_SplitterChar_ = XConsoleInfo.DefaultSplitterChar, _DoubleSplitterChar_ = XConsoleInfo.DefaultDoubleSplitterChar,
							_ShallowSplitterChar_ = XConsoleInfo.DefaultShallowSplitterChar, _ShallowDoubleSplitterChar_ = XConsoleInfo.DefaultShallowDoubleSplitterChar,
							_InputArrowDashChar_ = XConsoleInfo.DefaultInputArrowDashChar, _InputArrowPointerChar_ = XConsoleInfo.DefaultInputArrowPointerChar,
							_InputPasswordChar_ = XConsoleInfo.DefaultInputPasswordChar;

		// Default colors for specified types of text in this class.
		private static ConsoleColor? _NormalColor_ = XConsoleInfo.NormalColor,
									_FaintColor_ = XConsoleInfo.FaintColor, _IntensiveColor_ = XConsoleInfo.IntensiveColor,
									_ImportantColor_ = XConsoleInfo.ImportantColor, _ExpressiveColor_ = XConsoleInfo.ExpressiveColor,
									_ExclamationColor_ = XConsoleInfo.ExclamationColor, _InformationColor_ = XConsoleInfo.InformationColor,
									_WarningColor_ = XConsoleInfo.WarningColor, _ErrorColor_ = XConsoleInfo.ErrorColor, _SuccessColor_ = XConsoleInfo.SuccessColor, _OperationColor_ = XConsoleInfo.OperationColor,
		_InformationCaptionColor_ = XConsoleInfo.DefaultInformationCaptionColor,
									_ArrowedCaptionColor_ = XConsoleInfo.DefaultArrowedCaptionColor, _ArrowedCaptionArrowColor_ = XConsoleInfo.DefaultArrowedCaptionArrowColor,
		_FeaturedInscriptionColor_ = XConsoleInfo.DefaultFeaturedInscriptionColor,
		_HeaderFooterColor_ = XConsoleInfo.DefaultHeaderFooterColor, _ShallowHeaderFooterColor_ = XConsoleInfo.DefaultShallowHeaderFooterColor,
		_TitleHeaderFooterColor_ = XConsoleInfo.DefaultTitleHeaderFooterColor,
		_SplitterColor_ = XConsoleInfo.DefaultSplitterColor, _ShallowSplitterColor_ = XConsoleInfo.DefaultShallowSplitterColor,
		_ListItemCaptionColor_ = XConsoleInfo.DefaultListItemCaptionColor, _ListItemValueColor_ = XConsoleInfo.DefaultListItemValueColor,
		_ListItemBulletColor_ = XConsoleInfo.DefaultListItemBulletColor, _ListItemPairLigamentColor_ = XConsoleInfo.DefaultListItemPairLigamentColor,
		_ListItemDashColor_ = XConsoleInfo.DefaultListItemDashColor, _ListItemEquationLigamentColor_ = XConsoleInfo.DefaultListItemEquationLigamentColor,
		_ListItemNumberColor_ = XConsoleInfo.DefaultListItemNumberColor, _ListItemNumberedValueColor_ = XConsoleInfo.DefaultListItemNumberedValueColor,
									_ListItemNumberValueSeparatorColor_ = XConsoleInfo.DefaultListItemNumberValueSeparatorColor,

		_DialogCaptionColor_ = XConsoleInfo.DefaultDialogCaptionColor,
									_DialogKeyColor_ = XConsoleInfo.DefaultDialogKeyColor, _DialogKeyDisablingColor_ = XConsoleInfo.DefaultDialogKeyDisablingColor,
									_DialogDashColor_ = XConsoleInfo.DefaultDialogDashColor,
									_DialogActionColor_ = XConsoleInfo.DefaultDialogActionColor, _DialogCancelActionColor_ = XConsoleInfo.DefaultDialogCancelActionColor,
									_DialogPromptColor_ = XConsoleInfo.DefaultDialogPromptColor,
									_InputCaptionColor_ = XConsoleInfo.DefaultInputCaptionColor, _InputForegroundColor_ = XConsoleInfo.DefaultInputForegroundColor, _InputBackgroundColor_ = XConsoleInfo.DefaultInputBackgroundColor, _InputArrowColor_ = XConsoleInfo.DefaultInputArrowColor;

		private static XConsoleKeyToStringCallback? _KeyToStringCallback_;

		private static Int32 _NormalWidth_ = XConsoleInfo.NormalWidth, _NormalHeight_ = XConsoleInfo.NormalHeight;

		private static Int32 _LongDashLength_ = XConsoleInfo.LongDashLength;

		/// <summary><see cref="Int32"/> number of minimal repetitions for an arrowed dash string in caption.</summary>
		private static Int32 _ArrowedCaptionDashMinLength_;

		private static Int32 _HeaderFooterPaddingWidth_ = XConsoleInfo.DefaultHeaderFooterPaddingWidth;

		private static Int32 _InputArrowDashMinLength_ = XConsoleInfo.DefaultInputArrowDashMinLength;

		/// <summary>
		/// Both polling values start from the XConsoleInfo defaults.
		/// </summary>
		private static Int32 _WaitInputPollingPause_ = XConsoleInfo.DefaultWaitInputPollingPause,
							_InputIdlePollingDefaultInterval_ = XConsoleInfo.DefaultInputIdlePollingDefaultInterval;

		/// <summary>
		/// The format and ligament strings start from the XConsoleInfo defaults.
		/// </summary>
		private static String _OperationFormatString_ = XConsoleInfo.OperationFormatString,
							_DialogPromptString_ = XConsoleInfo.DefaultDialogPromptString,
							_DialogPromptFormatString_ = XConsoleInfo.DefaultDialogPromptFormatString,
							_FeaturedInscriptionFormatString_ = XConsoleInfo.FeaturedInscriptionFormatString,
							_ListItemPairLigament_ = XConsoleInfo.DefaultListItemPairLigament,
							_ListItemEquationLigament_ = XConsoleInfo.DefaultListItemEquationLigament,
							_ListItemNumberValueSeparator_ = XConsoleInfo.DefaultListItemNumberValueSeparator;

		private static Boolean _IsInVisualMode_;

		/// <summary>
		/// Position i in each array holds the key for digit i, so the array order must stay 0
		/// through 9.
		/// </summary>
		private static readonly ConsoleKey[] _DigitalKeys_ = new[] { ConsoleKey.D0, ConsoleKey.D1, ConsoleKey.D2, ConsoleKey.D3, ConsoleKey.D4, ConsoleKey.D5, ConsoleKey.D6, ConsoleKey.D7, ConsoleKey.D8, ConsoleKey.D9 },
				_NumPadKeys_ = new[] { ConsoleKey.NumPad0, ConsoleKey.NumPad1, ConsoleKey.NumPad2, ConsoleKey.NumPad3, ConsoleKey.NumPad4, ConsoleKey.NumPad5, ConsoleKey.NumPad6, ConsoleKey.NumPad7, ConsoleKey.NumPad8, ConsoleKey.NumPad9 };

		/// <summary>
		/// This stays null until a polling context is assigned.
		/// </summary>
		private static XConsoleInputIdlePollingContext? _InputIdlePollingContext_;

		/// <summary>
		/// Gets a localized <see Langword="String"/> with dialog prompt to exit.
		/// </summary>
		public static String ExitionDialogPromptMessage
			=> XCultureInfo.CurrentUINeutralCulture.Name switch
			{
				"ru" => $"Для выхода нажмите {KeyToString(ConsoleKey.Enter)} либо {KeyToString(ConsoleKey.Escape)}",
				"es" => $"Opriman {KeyToString(ConsoleKey.Enter)} o {KeyToString(ConsoleKey.Escape)} para salir",
				_ => $"Press {KeyToString(ConsoleKey.Enter)} or {KeyToString(ConsoleKey.Escape)} to exit",
			};

		/// <summary>
		/// Gets a localized <see Langword="String"/> with dialog prompt to continue.
		/// </summary>
		public static String ContinuationDialogPromptMessage
			=> XCultureInfo.CurrentUINeutralCulture.Name switch
			{
				"ru" => $"Для продолжения нажмите {KeyToString(ConsoleKey.Enter)} либо {KeyToString(ConsoleKey.Escape)}",
				"es" => $"Opriman {KeyToString(ConsoleKey.Enter)} o {KeyToString(ConsoleKey.Escape)} para continuar",
				_ => $"Press {KeyToString(ConsoleKey.Enter)} or {KeyToString(ConsoleKey.Escape)} to continue",
			};

		/// <summary>
		/// Gets a localized <see Langword="String"/> with action text to confirm a dialog.
		/// </summary>
		public static String ConfirmationDialogActionText_Confirm
			=> XCultureInfo.CurrentUINeutralCulture.Name switch
			{
				"ru" => "Да (подтверждение)",
				"es" => "Sí (confirmación)",
				_ => "Yes (confirm)",
			};

		/// <summary>
		/// Gets a localized <see Langword="String"/> with action text to cancel a dialog.
		/// </summary>
		public static String ConfirmationDialogActionText_Cancel
			=> XCultureInfo.CurrentUINeutralCulture.Name switch
			{
				"ru" => "Нет (отмена)",
				"es" => "No (cancelación)",
				_ => "No (cancel)",
			};

		/// <summary>
		/// Sets an arrowed caption.
		/// </summary>
		/// <param name="caption">
		/// <see Langword="String"/> caption to write; <see Langword="null"/> is processed as an empty <see Langword="String"/>.
		/// </param>
		/// <param name="maxCaptionLength">
		/// Length up to which the dashes are lengthened after a shorter caption (added to <see cref="ArrowedCaptionDashMinLength"/>).
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="maxCaptionLength"/><b>&lt;0</b></exception>
		/// <remarks>
		/// Doesn't do a new line when all is done.
		/// </remarks>
		public static void OutputArrowAlignedCaption(
#nullable disable
							[Optional] String caption,
#nullable restore
							[Optional] Int32 maxCaptionLength) => OutputArrowAlignedCaption(caption, null, maxCaptionLength, null, null, null);

		/// <summary>
		/// Sets an arrowed caption with a specified caption color.
		/// </summary>
		/// <param name="caption">
		/// <see Langword="String"/> caption to write; <see Langword="null"/> is processed as an empty <see Langword="String"/>.
		/// </param>
		/// <param name="captionColor">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionColor"/> is used.
		/// </param>
		/// <param name="maxCaptionLength">
		/// Length up to which the dashes are lengthened after a shorter caption (added to <see cref="ArrowedCaptionDashMinLength"/>).
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="maxCaptionLength"/><b>&lt;0</b></exception>
		/// <remarks>
		/// Doesn't do a new line when all is done.
		/// </remarks>
		public static void OutputArrowAlignedCaption(
#nullable disable
										[Optional] String caption, ConsoleColor? captionColor,
#nullable restore
										Int32 maxCaptionLength) => OutputArrowAlignedCaption(caption, captionColor, maxCaptionLength, null, null, null);

		/// <summary>
		/// Sets an arrowed caption with own arrow line sign.
		/// </summary>
		/// <param name="caption">
		/// <see Langword="String"/> caption to write; <see Langword="null"/> is processed as an empty <see Langword="String"/>.
		/// </param>
		/// <param name="maxCaptionLength">
		/// Length up to which the dashes are lengthened after a shorter caption (added to <see cref="ArrowedCaptionDashMinLength"/>).
		/// </param>
		/// <param name="dashChar">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionDashChar"/> is used.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="maxCaptionLength"/><b>&lt;0</b></exception>
		/// <remarks>
		/// Doesn't do a new line when all is done.
		/// </remarks>
		public static void OutputArrowAlignedCaption(
#nullable disable
										[Optional] String caption,
#nullable restore
										[Optional] Int32 maxCaptionLength, Char? dashChar) => OutputArrowAlignedCaption(caption, maxCaptionLength, dashChar, null);

		/// <summary>
		/// Sets an arrowed caption with own arrow line and pointer signs.
		/// </summary>
		/// <param name="caption">
		/// <see Langword="String"/> caption to write; <see Langword="null"/> is processed as an empty <see Langword="String"/>.
		/// </param>
		/// <param name="maxCaptionLength">
		/// Length up to which the dashes are lengthened after a shorter caption (added to <see cref="ArrowedCaptionDashMinLength"/>).
		/// </param>
		/// <param name="dashChar">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionDashChar"/> is used.
		/// </param>
		/// <param name="pointerChar">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionPointerChar"/> is used.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="maxCaptionLength"/><b>&lt;0</b></exception>
		/// <remarks>
		/// Doesn't do a new line when all is done.
		/// </remarks>
		public static void OutputArrowAlignedCaption(
#nullable disable
										[Optional] String caption,
#nullable restore
										[Optional] Int32 maxCaptionLength, Char? dashChar, Char? pointerChar) => OutputArrowAlignedCaption(caption, null, maxCaptionLength, dashChar, pointerChar, null);

		/// <summary>
		/// Sets an arrowed caption with specified color and own arrow line sign.
		/// </summary>
		/// <param name="caption">
		/// <see Langword="String"/> caption to write; <see Langword="null"/> is processed as an empty <see Langword="String"/>.
		/// </param>
		/// <param name="captionColor">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionColor"/> is used.
		/// </param>
		/// <param name="maxCaptionLength">
		/// Length up to which the dashes are lengthened after a shorter caption (added to <see cref="ArrowedCaptionDashMinLength"/>).
		/// </param>
		/// <param name="dashChar">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionDashChar"/> is used.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="maxCaptionLength"/><b>&lt;0</b></exception>
		/// <remarks>
		/// Doesn't do a new line when all is done.
		/// </remarks>
		public static void OutputArrowAlignedCaption(
#nullable disable
										[Optional] String caption, ConsoleColor? captionColor,
#nullable restore
										Int32 maxCaptionLength, Char? dashChar) => OutputArrowAlignedCaption(caption, captionColor, maxCaptionLength, dashChar, null, null);

		/// <summary>
		/// Sets an arrowed caption with specified color and own arrow line and pointer signs.
		/// </summary>
		/// <param name="caption">
		/// <see Langword="String"/> caption to write; <see Langword="null"/> is processed as an empty <see Langword="String"/>.
		/// </param>
		/// <param name="captionColor">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionColor"/> is used.
		/// </param>
		/// <param name="maxCaptionLength">
		/// Length up to which the dashes are lengthened after a shorter caption (added to <see cref="ArrowedCaptionDashMinLength"/>).
		/// </param>
		/// <param name="dashChar">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionDashChar"/> is used.
		/// </param>
		/// <param name="pointerChar">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionPointerChar"/> is used.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="maxCaptionLength"/><b>&lt;0</b></exception>
		/// <remarks>
		/// Doesn't do a new line when all is done.
		/// </remarks>
		public static void OutputArrowAlignedCaption(
#nullable disable
										[Optional] String caption, ConsoleColor? captionColor,
#nullable restore
										Int32 maxCaptionLength, Char? dashChar, Char? pointerChar) => OutputArrowAlignedCaption(caption, captionColor, maxCaptionLength, dashChar, pointerChar, null);

		/// <summary>
		/// Sets an arrowed caption with specified color, own arrow line and pointer chars, and own color of arrow line and pointer signs.
		/// </summary>
		/// <param name="caption">
		/// <see Langword="String"/> caption to write; <see Langword="null"/> is processed as an empty <see Langword="String"/>.
		/// </param>
		/// <param name="captionColor">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionColor"/> is used.
		/// </param>
		/// <param name="maxCaptionLength">
		/// Length up to which the dashes are lengthened after a shorter caption (added to <see cref="ArrowedCaptionDashMinLength"/>).
		/// </param>
		/// <param name="dashChar">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionDashChar"/> is used.
		/// </param>
		/// <param name="pointerChar">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionPointerChar"/> is used.
		/// </param>
		/// <param name="arrowColor">
		/// If <see Langword="null"/>, <see cref="ArrowedCaptionArrowColor"/> is used.
		/// </param>
		/// <exception cref="ArgumentOutOfRangeException"><paramref name="maxCaptionLength"/><b>&lt;0</b></exception>
		/// <remarks>
		/// Doesn't do a new line when all is done.
		/// </remarks>
		public static void OutputArrowAlignedCaption(
#nullable disable
										[Optional] String caption, ConsoleColor? captionColor,
#nullable restore
										[Optional] Int32 maxCaptionLength, Char? dashChar, Char? pointerChar, ConsoleColor? arrowColor)
		{
			// Checked before anything is written, so a negative length fails without partial
			// output. A null caption is then treated as empty, so the length arithmetic below
			// always has a string to measure.
			if (maxCaptionLength < 0) throw new ArgumentOutOfRangeException();
			caption = caption ?? "";
			arrowColor ??= ArrowedCaptionArrowColor;
			dashChar ??= ArrowedCaptionDashChar;
			// The caption and its arrow are written in separate Output calls. Holding the type
			// lock keeps the pair together for any other writer that takes the same lock, so the
			// pointer stays next to its caption.
			lock (typeof(XConsole))
			{
				// With no caption and no alignment target, only the minimum run of dashes and the
				// pointer are written, and captionColor is not used.
				if (caption == "" && maxCaptionLength == 0)
					Output(arrowColor, "{0}{1} ", new String(dashChar.Value, ArrowedCaptionDashMinLength), pointerChar ?? ArrowedCaptionPointerChar);
				else
				{
					// An empty caption still takes this branch when maxCaptionLength is above
					// zero. It writes nothing visible, but it lets the dashes below grow to cover
					// the missing caption width.
					Output(captionColor ?? ArrowedCaptionColor, caption);
					// The leading space separates the arrow from a non-empty caption only. The
					// dash count is the minimum plus whatever the caption falls short of
					// maxCaptionLength. For example, caption "Name" (4), maxCaptionLength 10 and a
					// minimum of 3 give 3 + 6 = 9 dashes, so pointers line up under a 10-character
					// caption. The checked sum throws OverflowException rather than wrapping.
					Output(arrowColor, caption != "" ? " {0}{1} " : "{0}{1} ",
							new String(dashChar.Value, checked(ArrowedCaptionDashMinLength + XArith.ConfinePositive(maxCaptionLength - caption.Length))), pointerChar ?? ArrowedCaptionPointerChar);
				}
			}
		}

		#region Overloads
		/// <summary>
		/// Overloads without insertBlankLine pass false for it and otherwise forward their
		/// arguments unchanged.
		/// </summary>
		public static Int32 PerformNumberedDialog(
#nullable disable
													String caption, String[] actions)
#nullable restore
			=> PerformNumberedDialog(false, caption, actions);

		/// <summary>
		/// When no cancel key is given, 0 (default ConsoleKey) is forwarded as the cancel key.
		/// </summary>
		public static Int32 PerformNumberedDialog(
#nullable disable
													String caption, String[] actions,
#nullable restore
													[Optional] String cancelAction) => PerformNumberedDialog(false, caption, actions, cancelAction, default(ConsoleKey));

		public static Int32 PerformNumberedDialog(
#nullable disable
													String caption, String[] actions,
#nullable restore
													[Optional] String cancelAction,
													[Optional] ConsoleKey cancelKey) => PerformNumberedDialog(false, caption, actions, cancelAction, cancelKey);

		public static Int32 PerformNumberedDialog(
#nullable disable
													String caption, String[] actions,
#nullable restore
													[Optional] String cancelAction,
													[Optional] ConsoleKey cancelKey,
													[Optional] ConsoleModifiers cancelModifiers) => PerformNumberedDialog(false, caption, actions, cancelAction, cancelKey, cancelModifiers);

		public static Int32 PerformNumberedDialog(String caption,
#nullable disable
													[Optional] String zeroAction,
#nullable restore
													String[] actions) => PerformNumberedDialog(false, caption, zeroAction, actions);

		public static Int32 PerformNumberedDialog(String caption,
#nullable disable
													[Optional] String zeroAction,
#nullable restore
													String[] actions,
#nullable disable
													[Optional] String cancelAction)
#nullable restore
			=> PerformNumberedDialog(false, caption, zeroAction, actions, cancelAction);

		public static Int32 PerformNumberedDialog(String caption,
#nullable disable
													[Optional] String zeroAction,
#nullable restore
													String[] actions,
#nullable disable
													[Optional] String cancelAction,
#nullable restore
													[Optional] ConsoleKey cancelKey) => PerformNumberedDialog(false, caption, zeroAction, actions, cancelAction, cancelKey);

		public static Int32 PerformNumberedDialog(String caption,
#nullable disable
													[Optional] String zeroAction,
#nullable restore
													String[] actions,
#nullable disable
													[Optional] String cancelAction,
#nullable restore
													[Optional] ConsoleKey cancelKey,
													[Optional] ConsoleModifiers cancelModifiers)
#nullable restore
			=> PerformNumberedDialog(false, caption, zeroAction, actions, cancelAction, cancelKey, cancelModifiers);

		public static Int32 PerformNumberedDialog(String caption,
#nullable disable
													[Optional] String zeroAction,
#nullable restore
													Boolean placeZeroActionDown, String[] actions) => PerformNumberedDialog(false, caption, zeroAction, placeZeroActionDown, actions);

		public static Int32 PerformNumberedDialog(String caption,
#nullable disable
													[Optional] String zeroAction,
#nullable restore
													Boolean placeZeroActionDown, String[] actions,
#nullable disable
													[Optional] String cancelAction)
#nullable restore
			=> PerformNumberedDialog(false, caption, zeroAction, placeZeroActionDown, actions, cancelAction);

		public static Int32 PerformNumberedDialog(String caption,
#nullable disable
													[Optional] String zeroAction,
#nullable restore
													Boolean placeZeroActionDown, String[] actions,
#nullable disable
													[Optional] String cancelAction,
#nullable restore
													[Optional] ConsoleKey cancelKey)
#nullable restore
			=> PerformNumberedDialog(false, caption, zeroAction, placeZeroActionDown, actions, cancelAction, cancelKey);

		public static Int32 PerformNumberedDialog(String caption,
#nullable disable
													[Optional] String zeroAction,
#nullable restore
													Boolean placeZeroActionDown, String[] actions,
#nullable disable
													[Optional] String cancelAction,
#nullable restore
													[Optional] ConsoleKey cancelKey,
													[Optional] ConsoleModifiers cancelModifiers)
#nullable restore
			=> PerformNumberedDialog(false, caption, zeroAction, placeZeroActionDown, actions, cancelAction, cancelKey, cancelModifiers);

		/// <summary>
		/// The forwarding call puts enablings before keysArray, matching the parameter order of the
		/// insertBlankLine overloads.
		/// </summary>
		public static Int32 PerformDialog(String caption, String[] actions, ConsoleKey[] keysArray,
#nullable disable
													[Optional] Boolean[] enablings)
#nullable restore
			=> PerformDialog(false, caption, actions, enablings, keysArray);

		public static Int32 PerformDialog(String caption, String[] actions, ConsoleKey[] keysArray,
#nullable disable
													[Optional] Boolean[] enablings,
													[Optional] String cancelAction)
#nullable restore
			=> PerformDialog(false, caption, actions, enablings, keysArray, cancelAction);

		public static Int32 PerformDialog(String caption, String[] actions, ConsoleKey[] keysArray,
#nullable disable
													[Optional] Boolean[] enablings,
													[Optional] String cancelAction,
#nullable restore
													[Optional] ConsoleKey cancelKey)
#nullable restore
			=> PerformDialog(false, caption, actions, enablings, keysArray, cancelAction, cancelKey);

		public static Int32 PerformDialog(String caption, String[] actions, ConsoleKey[] keysArray,
#nullable disable
													[Optional] Boolean[] enablings,
													[Optional] String cancelAction,
													[Optional] ConsoleKey cancelKey,
#nullable restore
													[Optional] ConsoleModifiers cancelModifiers)
#nullable restore
			=> PerformDialog(false, caption, actions, enablings, keysArray, cancelAction, cancelKey, cancelModifiers);

		/// <summary>
		/// The caller says whether the last action is a cancel action. The enablings length must
		/// then follow the rule checked by the core.
		/// </summary>
		public static Int32 PerformDialog(String caption, String[] actions,
#nullable disable
													Boolean isLastActionCancel, [Optional] Boolean[] enablings,
#nullable restore
													ConsoleKey[] keysArray) => PerformDialog(false, caption, actions, isLastActionCancel, enablings, keysArray);

		public static Int32 PerformDialog(String caption, String[] actions, ConsoleKey[] keysArray,
#nullable disable
													[Optional] ConsoleModifiers[] modifiersArray,
													[Optional] Boolean[] enablings)
#nullable restore
			=> PerformDialog(false, caption, actions, enablings, keysArray, modifiersArray);

		public static Int32 PerformDialog(String caption, String[] actions, ConsoleKey[] keysArray,
#nullable disable
													[Optional] ConsoleModifiers[] modifiersArray,
													[Optional] Boolean[] enablings,
													[Optional] String cancelAction)
#nullable restore
			=> PerformDialog(false, caption, actions, enablings, keysArray, modifiersArray, cancelAction);

		public static Int32 PerformDialog(String caption, String[] actions, ConsoleKey[] keysArray,
#nullable disable
													[Optional] ConsoleModifiers[] modifiersArray,
													[Optional] Boolean[] enablings,
													[Optional] String cancelAction,
#nullable restore
													[Optional] ConsoleKey cancelKey)
#nullable restore
			=> PerformDialog(false, caption, actions, enablings, keysArray, modifiersArray, cancelAction, cancelKey);

		public static Int32 PerformDialog(String caption, String[] actions, ConsoleKey[] keysArray,
#nullable disable
													[Optional] ConsoleModifiers[] modifiersArray,
													[Optional] Boolean[] enablings,
													[Optional] String cancelAction,
													[Optional] ConsoleKey cancelKey,
#nullable restore
													[Optional] ConsoleModifiers cancelModifiers)
#nullable restore
			=> PerformDialog(false, caption, actions, enablings, keysArray, modifiersArray, cancelAction, cancelKey, cancelModifiers);

		public static Int32 PerformDialog(String caption, String[] actions,
#nullable disable
													Boolean isLastActionCancel, [Optional] Boolean[] enablings,
#nullable restore
													ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray)
#nullable restore
			=> PerformDialog(false, caption, actions, isLastActionCancel, enablings, keysArray, modifiersArray);

		/// <summary>
		/// No cancel action is implied here, so every action must have its own enablings entry when
		/// enablings is given.
		/// </summary>
		public static Int32 PerformDialog(Boolean insertBlankLine, String caption, String[] actions,
#nullable disable
													[Optional] Boolean[] enablings,
#nullable restore
													ConsoleKey[] keysArray)
			=> PerformDialog(insertBlankLine, caption, actions, false, enablings, keysArray);

		/// <summary>
		/// Passing a null modifiers array leads to the overload that picks Escape as the cancel key
		/// when a cancel action is given.
		/// </summary>
		public static Int32 PerformDialog(Boolean insertBlankLine, String caption, String[] actions,
#nullable disable
													[Optional] Boolean[] enablings,
#nullable restore
													ConsoleKey[] keysArray,
#nullable disable
													[Optional] String cancelAction) =>
#nullable restore
			PerformDialog(insertBlankLine, caption, actions, enablings, keysArray, null, cancelAction);

		/// <summary>
		/// The cancel modifiers default to none.
		/// </summary>
		public static Int32 PerformDialog(Boolean insertBlankLine, String caption, String[] actions,
#nullable disable
													[Optional] Boolean[] enablings,
#nullable restore
													ConsoleKey[] keysArray,
#nullable disable
													[Optional] String cancelAction,
#nullable restore
													[Optional] ConsoleKey cancelKey)
#nullable restore
			=> PerformDialog(insertBlankLine, caption, actions, enablings, keysArray, cancelAction, cancelKey, default);

		/// <summary>
		/// The null is cast so the call binds to the overload taking a modifiers array, cancel
		/// action, key and modifiers, rather than to another overload where a bare null would also
		/// fit.
		/// </summary>
		public static Int32 PerformDialog(Boolean insertBlankLine, String caption, String[] actions,
#nullable disable
													[Optional] Boolean[] enablings,
#nullable restore
													ConsoleKey[] keysArray,
#nullable disable
													[Optional] String cancelAction,
#nullable restore
													[Optional] ConsoleKey cancelKey,
													[Optional] ConsoleModifiers cancelModifiers)
#nullable restore
			=> PerformDialog(insertBlankLine, caption, actions, enablings, keysArray, (ConsoleModifiers[])null, cancelAction, cancelKey, cancelModifiers);

		/// <summary>
		/// Without a modifiers array, all keys are matched and labelled with no modifiers.
		/// </summary>
		public static Int32 PerformDialog(Boolean insertBlankLine, String caption, String[] actions,
#nullable disable
													Boolean isLastActionCancel, [Optional] Boolean[] enablings,
#nullable restore
													ConsoleKey[] keysArray) => PerformDialog(insertBlankLine, caption, actions, isLastActionCancel, enablings, keysArray, null);

		/// <summary>
		/// No cancel action is assumed, so the last action is treated like the others.
		/// </summary>
		public static Int32 PerformDialog(Boolean insertBlankLine, String caption, String[] actions,
#nullable disable
													[Optional] Boolean[] enablings,
#nullable restore
													ConsoleKey[] keysArray,
#nullable disable
													[Optional] ConsoleModifiers[] modifiersArray)
#nullable restore
			=> PerformDialog(insertBlankLine, caption, actions, false, enablings, keysArray, modifiersArray);

		public static Int32 PerformDialog(Boolean insertBlankLine, String caption, String[] actions,
#nullable disable
													[Optional] Boolean[] enablings,
#nullable restore
													ConsoleKey[] keysArray,
#nullable disable
													[Optional] ConsoleModifiers[] modifiersArray,
													[Optional] String cancelAction)
#nullable restore
		{
			// When a cancel action is given without a key, Escape becomes the cancel key.
			// Otherwise the key stays 0, which the validation in the next overload requires when
			// there is no cancel action.
			return PerformDialog(insertBlankLine, caption, actions, enablings, keysArray, modifiersArray, cancelAction, cancelAction != null ? ConsoleKey.Escape : default);
		}

		/// <summary>
		/// The cancel modifiers default to none, and any modifiers array is still extended by one
		/// entry for the cancel key.
		/// </summary>
		public static Int32 PerformDialog(Boolean insertBlankLine, String caption, String[] actions,
#nullable disable
													[Optional] Boolean[] enablings,
#nullable restore
													ConsoleKey[] keysArray,
#nullable disable
													[Optional] ConsoleModifiers[] modifiersArray,
													[Optional] String cancelAction,
#nullable restore
													[Optional] ConsoleKey cancelKey)
#nullable restore
			=> PerformDialog(insertBlankLine, caption, actions, enablings, keysArray, modifiersArray, cancelAction, cancelKey, default);

		/// <summary>
		/// This is the only overload that validates and folds the separate cancel arguments into
		/// the arrays. The overloads that take cancel arguments route here before reaching the
		/// core.
		/// </summary>
		public static Int32 PerformDialog(Boolean insertBlankLine, String caption, String[] actions, [Optional] Boolean[] enablings, ConsoleKey[] keysArray,
#nullable disable
													[Optional] ConsoleModifiers[] modifiersArray,
													[Optional] String cancelAction,
#nullable restore
													[Optional] ConsoleKey cancelKey,
#nullable restore
													[Optional] ConsoleModifiers cancelModifiers)
#nullable restore
		{
			XArgCheck.VerifyNotNulls(caption, actions, keysArray);
			// The cancel action and cancel key must be given together: both set, or both unset
			// with no cancel modifiers. A half-given cancel, or enablings that don't match the
			// actions, is rejected here. This runs before the cancel action is appended, so
			// enablings is compared against the caller's actions only.
			if ((cancelAction == null || cancelKey == 0) && (cancelAction != null || cancelKey != 0 || cancelModifiers != 0) || enablings != null && actions.Length != enablings.Length)
				throw XArgCheck.ArgumentException_IncorrectArguments;

			if (cancelAction != null)
			{
				// The cancel key, its modifiers and its action are appended at the same last
				// position, so all three arrays keep equal lengths. Modifiers are appended only
				// when an array was passed, because the core accepts a null modifiers array.
				XArray.Append(ref keysArray, cancelKey);
				if (modifiersArray != null)
					XArray.Append(ref modifiersArray, cancelModifiers);
				XArray.Append(ref actions, cancelAction);
			}
			// Enablings is left unextended on purpose. The core accepts one fewer entry when the
			// last action is the cancel one, and treats that item as always enabled.
			return PerformDialog(insertBlankLine, caption, actions, cancelAction != null, enablings, keysArray, modifiersArray);
		}
		#endregion

		#region Dynamic selection of a user dialog answer
		/// <returns>Index of the selected action; <b>-1</b> when the cancel action is selected.</returns>
		public static Int32 PerformDialog(Boolean insertBlankLine, String caption, String[] actions, Boolean isLastActionCancel, [Optional] Boolean[] enablings,
													ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray)
		{
			XArgCheck.VerifyNotNulls(caption, keysArray, actions);
			// Rules the core relies on: at least one key; keys, actions and modifiers (when given)
			// of equal length; and enablings sized to the actions, or to one fewer when the last
			// action is the cancel one.
			if (keysArray.Length == 0 || modifiersArray != null && modifiersArray.Length != keysArray.Length || actions.Length != keysArray.Length
					|| enablings != null && !(!isLastActionCancel && enablings.Length == actions.Length || isLastActionCancel && enablings.Length == checked(actions.Length - 1)))
				throw XArgCheck.ArgumentException_IncorrectArguments;
			VerifyIsInVisualMode();

			PrintUnderbarCaption(insertBlankLine, DialogCaptionChar, DialogCaptionColor, caption);
			var itemsCount = actions.Length;
			var signs = new String[itemsCount];
			{
				var loopTo = checked(signs.Length - 1);
				// Each label combines the key with the modifiers at the same position, or with no
				// modifiers when no array was given.
				for (var i = 0; i <= loopTo; i++)
					signs[i] = KeyToString(XArray.GetAtZeroBasedIndex(keysArray, i), modifiersArray != null ? XArray.GetAtZeroBasedIndex(modifiersArray, i) : 0);
			}
			// Every key label is padded to the longest one, so the dashes, and the action texts
			// after them, start in the same column.
			var signLength = XString.MaxLength(signs);

			// The cancel item, when present, is always enabled. The enablings array has no entry
			// for it (its length is actions.Length - 1 in that case), so this short-circuit must
			// come before enablings[index] to avoid reading past the end.
			Predicate<Int32> isEnabled = index => enablings == null || isLastActionCancel && index == checked(itemsCount - 1) || enablings[index];

			var itemIndex = default(Int32);
			{
				var loopTo1 = checked(itemsCount - 1);
				for (var i = 0; i <= loopTo1; i++)
				{
					// Disabled actions stay visible, but their keys are drawn in the disabling
					// color.
					OutputDashAlignedListItemCaption(null, null, signs[i], isEnabled.Invoke(i) ? DialogKeyColor : DialogKeyDisablingColor,
														signLength, null, DialogDashColor);
					// The cancel color applies only to the last row, and only when that row is the
					// cancel action.
					Print(i == checked(signs.Length - 1) && isLastActionCancel ? DialogCancelActionColor : DialogActionColor, actions[i]);
				}
			}


			// The prompt is written once, before the input loop, and is not repeated after a
			// disabled key is pressed.
			OutputDialogPrompt();
			// The loop ends only on an enabled choice or on an exception from input. Pressing the
			// key of a disabled action plays a sound and keeps waiting.
			while (true)
			{
				try
				{
					itemIndex = AcceptInputKey(keysArray, modifiersArray);
				}
				catch (XAbortConsoleInputException)
				{
					Print();
					throw;
				}

				// The value from AcceptInputKey is converted to a zero-based position in keysArray
				// before it is checked against the enablings and returned.
				itemIndex = XArray.ZeroBasedIndex(keysArray, itemIndex);
				if (isEnabled.Invoke(itemIndex))
				{
					// The line is closed only once a choice is accepted. Rejected keys leave the
					// prompt line open for the next attempt.
					Print();
					break;
				}

				PlayDisabledSound();
			}

			// Selecting the cancel item returns -1 instead of its index. Every other selection
			// returns its zero-based position in actions.
			return isLastActionCancel && itemIndex == checked(itemsCount - 1) ? -1 : itemIndex;
		}

		public static Int32 PerformNumberedDialog(String caption, String[] actions,
													[Optional] Boolean[] enablings) => PerformNumberedDialog(false, caption, actions, enablings);

		public static Int32 PerformNumberedDialog(String caption, String[] actions, [Optional] Boolean[] enablings,
													[Optional] String cancelAction)
			=> PerformNumberedDialog(false, caption, actions, enablings, cancelAction);

		public static Int32 PerformNumberedDialog(String caption, String[] actions,
													[Optional] Boolean[] enablings, [Optional] String cancelAction,
													[Optional] ConsoleKey cancelKey) =>
			PerformNumberedDialog(false, caption, actions, enablings, cancelAction, cancelKey);

		public static Int32 PerformNumberedDialog(String caption, String[] actions,
													[Optional] Boolean[] enablings, [Optional] String cancelAction,
													[Optional] ConsoleKey cancelKey,
													[Optional] ConsoleModifiers cancelModifiers)
			=> PerformNumberedDialog(false, caption, actions, enablings, cancelAction, cancelKey, cancelModifiers);

		public static Int32 PerformNumberedDialog(String caption, [Optional] String zeroAction, String[] actions, [Optional] Boolean[] enablings) =>
			PerformNumberedDialog(false, caption, zeroAction, actions, enablings);

		public static Int32 PerformNumberedDialog(String caption, [Optional] String zeroAction, String[] actions, [Optional] Boolean[] enablings,
													[Optional] String cancelAction)
			=> PerformNumberedDialog(false, caption, zeroAction, actions, enablings, cancelAction);

		public static Int32 PerformNumberedDialog(String caption, [Optional] String zeroAction, String[] actions, [Optional] Boolean[] enablings,
													[Optional] String cancelAction, [Optional] ConsoleKey cancelKey)
			=> PerformNumberedDialog(false, caption, zeroAction, actions, enablings, cancelAction, cancelKey);

		public static Int32 PerformNumberedDialog(String caption, [Optional] String zeroAction, String[] actions, [Optional] Boolean[] enablings, [Optional] String cancelAction,
													[Optional] ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelModifiers)
			=> PerformNumberedDialog(false, caption, zeroAction, actions, enablings, cancelAction, cancelKey, cancelModifiers);

		public static Int32 PerformNumberedDialog(String caption, [Optional] String zeroAction, Boolean placeZeroActionDown, String[] actions, [Optional] Boolean[] enablings) =>
			PerformNumberedDialog(false, caption, zeroAction, placeZeroActionDown, actions, enablings);

		public static Int32 PerformNumberedDialog(String caption, [Optional] String zeroAction, Boolean placeZeroActionDown, String[] actions, [Optional] Boolean[] enablings,
													[Optional] String cancelAction)
			=> PerformNumberedDialog(false, caption, zeroAction, placeZeroActionDown, actions, enablings, cancelAction);

		public static Int32 PerformNumberedDialog(String caption, [Optional] String zeroAction, Boolean placeZeroActionDown, String[] actions, [Optional] Boolean[] enablings,
													[Optional] String cancelAction, [Optional] ConsoleKey cancelKey) =>
			PerformNumberedDialog(false, caption, zeroAction, placeZeroActionDown, actions, enablings, cancelAction, cancelKey);
		#endregion
	}
}
