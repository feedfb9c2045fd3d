/*
 * Provides console prompt arrows, yes/no and key-press dialogs, numbered list menus, editable
 * string input and numbered list printing. Almost every public method is a thin overload that
 * fills in defaults and forwards to a few core methods: TypeArrowAligned{Dialog,Input}PromptEx,
 * the full NumberedListDialogX, NumberedListDialogEx, InputStringModifyEx and PrintNumberedListEx.
 * Null style arguments are resolved to class-level defaults such as DialogArrowColor or
 * InputForegroundColor only in those core methods, so a caller's value always wins over the
 * default. String input runs entirely under the shared SyncObject lock, with console colors held
 * by a disposable retention object.
 */
using System;
using System.Security.Permissions;
using System.Runtime.InteropServices;

namespace ElementaryExtensions
{
	/// <summary>
	/// Defines custom console I/O routines and streams, provides standard console
	/// dialogs and allows user input tweaking.</summary>
	public static partial class ЄConsole
	{
		/// <summary>
		/// Types the bare dialog arrow with every style taken from the Dialog* defaults; the empty
		/// caption and zero width send TypeArrowAlignedDialogPromptEx down its short path.
		/// </summary>
		public static void	TypeDialogArrow()
		{
			TypeDialogArrowEx(null, null, null);
		}

		/// <summary>
		/// Each null argument falls back separately, so a caller can override only the pointer
		/// character and keep the default dash and color.
		/// </summary>
		public static void	TypeDialogArrowEx(char? dashChar, char? pointerChar, ConsoleColor? arrowColor)
		{
			TypeArrowedDialogPromptEx("", null, dashChar, pointerChar, arrowColor);
		}

		public static void TypeArrowedDialogPrompt(string strCaption)
		{
			TypeArrowedDialogPromptEx(strCaption, null, null, null, null);
		}

		public static void TypeArrowedDialogPrompt(string strCaption, ConsoleColor? captionColor)
		{
			TypeArrowedDialogPromptEx(strCaption, captionColor, null, null, null);
		}

		/// <summary>
		/// Uses a width of 0, so an empty caption here prints only the arrow, while a non-empty one
		/// goes through TypeArrowAlignedCaptionEx.
		/// </summary>
		public static void TypeArrowedDialogPromptEx(string strCaption, ConsoleColor? captionColor, char? dashChar, char? pointerChar, ConsoleColor? arrowColor)
		{
			TypeArrowAlignedDialogPromptEx(strCaption, captionColor, 0, dashChar, pointerChar, arrowColor);
		}

		public static void TypeArrowAlignedDialogPrompt(string strCaption, 
			[Optional] int nMaxCaptionLength)
		{
			TypeArrowAlignedDialogPromptEx(strCaption, null, nMaxCaptionLength, 
				null, null,null);
		}

		public static void TypeArrowAlignedDialogPrompt(string strCaption, 
			ConsoleColor? captionColor, [Optional] int nMaxCaptionLength)
		{
			TypeArrowAlignedDialogPromptEx(strCaption, captionColor,
				nMaxCaptionLength, null, null, null);
		}

		/// <summary>
		/// Core of the dialog prompt overloads; the input prompt core further down follows the same
		/// steps but with the Input* defaults.
		/// </summary>
		public static void TypeArrowAlignedDialogPromptEx(string strCaption, 
			ConsoleColor? captionColor, [Optional] int nMaxCaptionLength,
			char? dashChar, char? pointerChar, ConsoleColor? arrowColor)
		{			
			ЄArgCheck.VerifyNotNull(strCaption);

			// Short path for a lone arrow: two dash characters, the pointer and a space, e.g. dash
			// '-' and pointer '>' give "--> ". An empty caption with a non-zero width skips this
			// path and is handed to TypeArrowAlignedCaptionEx with that width.
			if(strCaption == "" && nMaxCaptionLength == 0)
			{
				Type(arrowColor ?? DialogArrowColor, "{0}{1} ", new string(dashChar ?? DialogArrowDashChar, 2),
					pointerChar ?? DialogArrowPointerChar);
				return;
			}

			// Every nullable style is resolved here, so TypeArrowAlignedCaptionEx always receives
			// concrete characters and colors.
			TypeArrowAlignedCaptionEx(strCaption, 
				captionColor ?? DialogCaptionColor, nMaxCaptionLength,
				dashChar ?? DialogArrowDashChar, 
				pointerChar ?? DialogArrowPointerChar,
				arrowColor ?? DialogArrowColor);
		}		

		/// <summary>
		/// The shortcut dialogs from here on add a leading false and forward to the same-named
		/// overload that takes it.
		/// </summary>
		public static bool	OkCancelDialog(string strCaption)
		{
			return OkCancelDialog(false, strCaption);
		}

		public static bool	YesNoDialog(string strCaption)
		{
			return YesNoDialog(false, strCaption);
		}

		public static int	YesNoCancelDialog(string strCaption)
		{
			return YesNoCancelDialog(false, strCaption);
		}

		public static bool	ConfirmRefusalDialog()
		{
			return ЄConsole.ConfirmRefusalDialog(false);
		}

		/// <summary>
		/// Two overloads share this name; with only a caption and a key, C# picks this one over the
		/// overload whose modifiers parameter is marked [Optional].
		/// </summary>
		public static void PressKeyToDialog(string strCaptionFmt, ConsoleKey key)
		{
			PressKeyToDialog(false, strCaptionFmt, key);
		}

		public static void PressKeyToDialog_2(string strCaptionFmt, 
			ConsoleKey key_1, ConsoleKey key_2)
		{
			PressKeyToDialog_2(false, strCaptionFmt, key_1, key_2);
		}

		public static void PressKeyToDialog(string strCaptionFmt, 
			ConsoleKey key, [Optional] ConsoleModifiers modifiers)
		{
			PressKeyToDialog(false, strCaptionFmt, key, modifiers);
		}

		public static void PressKeyToDialog_2(string strCaptionFmt, 
			ConsoleKey key_1, [Optional] ConsoleModifiers modifiers_1, 
			ConsoleKey key_2, [Optional] ConsoleModifiers modifiers_2)
		{
			PressKeyToDialog_2(false, strCaptionFmt, 
				key_1, modifiers_1, key_2, modifiers_2);
		}

		public static void PressKeyToContinueDialog(ConsoleKey key)
		{
			PressKeyToContinueDialog(false, key);
		}

		public static void PressKeyToReturnDialog(ConsoleKey key)
		{
			PressKeyToReturnDialog(false, key);
		}

		public static void PressKeyToExitDialog(ConsoleKey key)
		{
			PressKeyToExitDialog(false, key);
		}

		public static void PressKeyToContinueDialog(ConsoleKey key,
			[Optional] ConsoleModifiers modifiers)
		{
			PressKeyToContinueDialog(false, key, modifiers);
		}

		public static void PressKeyToReturnDialog(ConsoleKey key,
			[Optional] ConsoleModifiers modifiers)
		{
			PressKeyToReturnDialog(false, key, modifiers);
		}

		public static void PressKeyToExitDialog(ConsoleKey key,
			[Optional] ConsoleModifiers modifiers)
		{
			PressKeyToExitDialog(false, key, modifiers);
		}

		public static void PressEnterToContinueDialog()
		{
			PressEnterToContinueDialog(false);
		}

		public static void PressEnterOrEscapeToContinueDialog()
		{
			PressEnterOrEscapeToContinueDialog(false);
		}

		public static void PressEscapeToReturnDialog()
		{
			PressEscapeToReturnDialog(false);
		}

		public static void PressEnterOrEscapeToReturnDialog()
		{
			PressEnterOrEscapeToReturnDialog(false);			
		}

		public static void PressEnterOrEscapeToExitDialog()
		{
			PressEnterOrEscapeToExitDialog(false);
		}

		/// <summary>
		/// The (bool[]) cast is needed: a bare null would fit both the enabling-array overload and
		/// the one taking a string cancel item, and the call would be ambiguous.
		/// </summary>
		public static int NumberedListDialog(string[] astrItems)
		{
			return ЄConsole.NumberedListDialogX(astrItems, (bool[])null);
		}

		public static int NumberedListDialog(string[] astrItems, ЄConsoleDialogListNumeration numeration)
		{
			return ЄConsole.NumberedListDialogX(astrItems, numeration, (bool[])null);
		}

		public static int NumberedListDialog(string[] astrItems, 
			string strCancelItem)
		{
			return ЄConsole.NumberedListDialogX(astrItems, strCancelItem, (bool[])null);
		}

		public static int NumberedListDialog(string[] astrItems, 
			ЄConsoleDialogListNumeration numeration, string strCancelItem)
		{
			return ЄConsole.NumberedListDialogX(astrItems, 
				numeration, strCancelItem, (bool[])null);
		}

		public static int NumberedListDialog(string[] astrItems, 
			string strCancelItem, ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers)
		{
			return ЄConsole.NumberedListDialogX(astrItems, strCancelItem, 
					cancelKey, cancelKeyModifiers, (bool[])null);
		}

		public static int NumberedListDialog(string[] astrItems, 
			ЄConsoleDialogListNumeration numeration,
			string strCancelItem, ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers)
		{
			return ЄConsole.NumberedListDialogX(astrItems, numeration, strCancelItem,
					cancelKey, cancelKeyModifiers, (bool[])null);
		}

		/// <summary>
		/// Overloads from here on take a caption first; they still pass a typed null enabling array
		/// into the NumberedListDialogX family.
		/// </summary>
		public static int NumberedListDialog([Optional] string strCaption, string[] astrItems)
		{
			return ЄConsole.NumberedListDialogX(strCaption, astrItems, (bool[])null);
		}

		public static int NumberedListDialog([Optional] string strCaption, string[] astrItems, ЄConsoleDialogListNumeration numeration)
		{
			return ЄConsole.NumberedListDialogX(strCaption, astrItems, numeration, (bool[])null);
		}

		public static int NumberedListDialog([Optional] string strCaption, string[] astrItems, 
			string strCancelItem)
		{
			return ЄConsole.NumberedListDialogX(strCaption, astrItems, strCancelItem, (bool[])null);
		}

		public static int NumberedListDialog([Optional] string strCaption, string[] astrItems, 
			ЄConsoleDialogListNumeration numeration, string strCancelItem)
		{
			return ЄConsole.NumberedListDialogX(strCaption, astrItems, numeration, 
				strCancelItem, (bool[])null);
		}

		public static int NumberedListDialog([Optional] string strCaption, string[] astrItems, 
			string strCancelItem, ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers)
		{
			return ЄConsole.NumberedListDialogX(strCaption, astrItems, strCancelItem, 
					cancelKey, cancelKeyModifiers, (bool[])null);
		}

		public static int NumberedListDialog([Optional] string strCaption, string[] astrItems, 
			ЄConsoleDialogListNumeration numeration,
			string strCancelItem, ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers)
		{
			return ЄConsole.NumberedListDialogX(strCaption, astrItems,
				numeration, strCancelItem, cancelKey, cancelKeyModifiers, (bool[])null);
		}

		/// <summary>
		/// The X overloads add an optional enabling array that is passed unchanged to DialogX; the
		/// overloads without a caption forward a null caption.
		/// </summary>
		public static int	NumberedListDialogX(string[] astrItems, [Optional] bool[] abEnablingArray)
		{
			return ЄConsole.NumberedListDialogX((string)null, astrItems, abEnablingArray);
		}

		public static int NumberedListDialogX(string[] astrItems, ЄConsoleDialogListNumeration numeration, [Optional] bool[] abEnablingArray)
		{
			return ЄConsole.NumberedListDialogX((string)null, astrItems, numeration, abEnablingArray);
		}

		public static int NumberedListDialogX(string[] astrItems, 
			string strCancelItem, [Optional] bool[] abEnablingArray)
		{
			return ЄConsole.NumberedListDialogX((string)null, astrItems, strCancelItem, abEnablingArray);
		}

		public static int NumberedListDialogX(string[] astrItems, 
			ЄConsoleDialogListNumeration numeration,
			string strCancelItem, [Optional] bool[] abEnablingArray)
		{
			return ЄConsole.NumberedListDialogX((string)null, astrItems, numeration, 
				strCancelItem, abEnablingArray);
		}

		public static int NumberedListDialogX(string[] astrItems, 
			string strCancelItem, ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers,
			[Optional] bool[] abEnablingArray)
		{
			return ЄConsole.NumberedListDialogX((string)null, astrItems, 
				strCancelItem, cancelKey, cancelKeyModifiers, abEnablingArray);
		}

		public static int NumberedListDialogX(string[] astrItems, 
			ЄConsoleDialogListNumeration numeration,
			string strCancelItem, ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers,
			[Optional] bool[] abEnablingArray)
		{
			return ЄConsole.NumberedListDialogX((string)null, astrItems, 
				numeration, strCancelItem, cancelKey, cancelKeyModifiers, abEnablingArray);
		}

		public static int NumberedListDialogX([Optional] string strCaption, string[] astrItems, 
			[Optional] bool[] abEnablingArray)
		{
			// Fills in Normal numeration when the caller gives none.
			return ЄConsole.NumberedListDialogX(strCaption, astrItems, 
				ЄConsoleDialogListNumeration.Normal, abEnablingArray);
		}

		public static int NumberedListDialogX([Optional] string strCaption, string[] astrItems, 
			ЄConsoleDialogListNumeration numeration,
			[Optional] bool[] abEnablingArray)
		{
			// Forwards with no cancel item, cancel key 0 and no modifiers, so NumberedListDialogEx
			// never turns the result into -1 on this path.
			return ЄConsole.NumberedListDialogEx(strCaption, astrItems, numeration,
				null, 0, 0, abEnablingArray);
		}

		public static int NumberedListDialogX([Optional] string strCaption, string[] astrItems, 
			string strCancelItem, 
			[Optional] bool[] abEnablingArray)
		{
			return ЄConsole.NumberedListDialogX(strCaption, astrItems,
				ЄConsoleDialogListNumeration.Normal, strCancelItem, 
				abEnablingArray);
		}

		public static int NumberedListDialogX([Optional] string strCaption, string[] astrItems, 
			ЄConsoleDialogListNumeration numeration, string strCancelItem, 
			[Optional] bool[] abEnablingArray)
		{
			// A cancel item without an explicit key gets Escape with no modifiers.
			return ЄConsole.NumberedListDialogX(strCaption, astrItems, numeration, 
				strCancelItem, ConsoleKey.Escape, 0, abEnablingArray);
		}

		public static int NumberedListDialogX([Optional] string strCaption, string[] astrItems, 
			string strCancelItem, ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers,
			[Optional] bool[] abEnablingArray)
		{
			return ЄConsole.NumberedListDialogX(strCaption, astrItems, 
				ЄConsoleDialogListNumeration.Normal, strCancelItem, 
				cancelKey, cancelKeyModifiers, abEnablingArray);
		}

		/// <summary>
		/// Full form with a cancel entry; both the cancel item and a non-zero cancel key are
		/// required here, unlike in NumberedListDialogEx.
		/// </summary>
		public static int NumberedListDialogX([Optional] string strCaption, string[] astrItems, 
			ЄConsoleDialogListNumeration numeration, string strCancelItem, 
			ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers,
			[Optional] bool[] abEnablingArray)
		{
			ЄArgCheck.VerifyNotNull(strCancelItem);			
			ЄArgCheck.VerifyNotZero(cancelKey);						

			ConsoleKey[] keys;
			ConsoleModifiers[] modifiers;
			// astrItems is passed by ref, so from here on it holds whatever array
			// PrepareToNumberedListDialog leaves in it, and the keys and modifiers it outputs go
			// to DialogX with that array.
			int nCancelListIndex = PrepareToNumberedListDialog(ref astrItems, numeration, 
				strCancelItem, cancelKey, cancelKeyModifiers, out keys, out modifiers);

			// strCancelItem has already been checked against null, so the flag passed here is true
			// on every call that gets this far.
			int nResult = ЄConsole.DialogX(strCaption, astrItems, strCancelItem != null, 
				keys, modifiers, abEnablingArray);

			// A result one below the returned cancel index becomes -1. For example, if
			// PrepareToNumberedListDialog returns 4 and DialogX returns 3, the caller gets -1; any
			// other result passes through unchanged.
			return nResult != nCancelListIndex - 1 ? nResult : -1;
		}

		/// <summary>
		/// Unlike the X form, the cancel item and key are optional here and the item array is
		/// checked against null before preparation.
		/// </summary>
		public static int	NumberedListDialogEx([Optional] string strCaption, 
			string[] astrItems, ЄConsoleDialogListNumeration numeration,
			[Optional] string strCancelItem,
			[Optional] ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers,
			[Optional] bool[] abEnablingArray)
		{
			ЄArgCheck.VerifyNotNull(astrItems);			

			ConsoleKey[] keys;
			ConsoleModifiers[] modifiers;
			int nCancelListIndex = PrepareToNumberedListDialog(ref astrItems,numeration,
				strCancelItem, cancelKey, cancelKeyModifiers, out keys, out modifiers);

			int nResult = ЄConsole.DialogX(strCaption, astrItems, keys, modifiers, abEnablingArray);

			// Without a cancel item no entry means cancel, so a result equal to nCancelListIndex -
			// 1 is returned as is instead of -1.
			return strCancelItem == null || nResult != nCancelListIndex - 1 ?
				nResult : -1;
		}

		/// <summary>
		/// Input arrow mirrors the dialog arrow above, drawing its dash, pointer and colors from
		/// the Input* defaults.
		/// </summary>
		public static void TypeInputArrow()
		{
			TypeInputArrowEx(null, null, null);
		}

		public static void	TypeInputArrowEx(char? dashChar, char? pointerChar, ConsoleColor? arrowColor)
		{
			TypeArrowAlignedInputPromptEx("", null, 0, dashChar, pointerChar, arrowColor);
		}

		public static void TypeArrowedInputPrompt(string strCaption)
		{
			TypeArrowedInputPromptEx(strCaption, null, null, null, null);
		}

		public static void TypeArrowedInputPrompt(string strCaption, ConsoleColor? captionColor)
		{
			TypeArrowedInputPromptEx(strCaption, captionColor, null, null, null);
		}

		public static void TypeArrowedInputPromptEx(string strCaption, ConsoleColor? captionColor,
			char? dashChar, char? pointerChar, ConsoleColor? arrowColor)
		{
			TypeArrowAlignedInputPromptEx(strCaption, captionColor, 0, dashChar, pointerChar,
					arrowColor);
		}

		public static void TypeArrowAlignedInputPrompt(string strCaption,
			[Optional] int nMaxCaptionLength)
		{
			TypeArrowAlignedInputPromptEx(strCaption, null, nMaxCaptionLength, null, null, null);
		}

		public static void TypeArrowAlignedInputPrompt(string strCaption,
			ConsoleColor? captionColor, int nMaxCaptionLength)
		{
			TypeArrowAlignedInputPromptEx(strCaption, captionColor, nMaxCaptionLength, null, null, null);
		}

		/// <summary>
		/// Same shape as TypeArrowAlignedDialogPromptEx: a null caption is rejected, an empty
		/// caption with width 0 prints just the arrow, and every null style is replaced by its
		/// Input* default.
		/// </summary>
		public static void TypeArrowAlignedInputPromptEx(string strCaption, 
			ConsoleColor? captionColor,
			[Optional] int nMaxCaptionLength,
			char? dashChar, char? pointerChar, ConsoleColor? arrowColor)
		{
			ЄArgCheck.VerifyNotNull(strCaption);

			if(strCaption == "" && nMaxCaptionLength == 0)
			{
				Type(arrowColor ?? InputArrowColor, "{0}{1} ", new string(dashChar ?? InputArrowDashChar, 2),
					pointerChar ?? InputArrowPointerChar);
				return;
			}

			TypeArrowAlignedCaptionEx(strCaption, 
				captionColor ?? InputCaptionColor, nMaxCaptionLength,
				dashChar ?? InputArrowDashChar, pointerChar ?? InputArrowPointerChar,
				arrowColor ?? InputArrowColor);
		}

		#region Input Methods

		/// <summary>
		/// strInput is ref: its incoming value is handed to the input routine and is overwritten
		/// only when the user confirms. The null caption means no prompt is typed before reading.
		/// </summary>
		public static bool	InputStringModify([Optional] ref string strInput)
		{
			return ЄConsole.InputStringModify((string)null, ref strInput);
		}

		public static bool InputStringModify([Optional] ref string strInput,
			ЄConsoleInputOptions options)
		{
			return ЄConsole.InputStringModify((string)null, ref strInput, options);
		}

		public static bool InputStringModify([Optional] ref string strInput, 
			ЄConsoleInputValidationCallback validationCallback)
		{
			return ЄConsole.InputStringModify((string)null, ref strInput, validationCallback);
		}

		public static bool InputStringModify([Optional] ref string strInput,
			ЄConsoleInputOptions options,
			ЄConsoleInputValidationCallback validationCallback)
		{
			return ЄConsole.InputStringModify((string)null, ref strInput, options, validationCallback);
		}

		/// <summary>
		/// Overloads with a caption but no width forward a width of 0.
		/// </summary>
		public static bool InputStringModify([Optional] string strCaption, [Optional] ref string strInput)
		{
			return ЄConsole.InputStringModify(strCaption, 0, ref strInput);
		}

		public static bool InputStringModify([Optional] string strCaption, [Optional] ref string strInput,
			ЄConsoleInputOptions options)
		{
			return ЄConsole.InputStringModify(strCaption, 0, ref strInput, options);
		}

		public static bool InputStringModify([Optional] string strCaption, [Optional] ref string strInput, 
			[Optional] ЄConsoleInputValidationCallback validationCallback)
		{
			return ЄConsole.InputStringModify(strCaption, 0, ref strInput, validationCallback);
		}

		public static bool InputStringModify([Optional] string strCaption, [Optional] ref string strInput,
			ЄConsoleInputOptions options,
			[Optional] ЄConsoleInputValidationCallback validationCallback)
		{
			return ЄConsole.InputStringModify(strCaption, 0, ref strInput, 
				options, validationCallback);
		}

		public static bool InputStringModify([Optional] string strCaption, ConsoleColor? captionColor, 
			[Optional] ref string strInput)
		{
			return ЄConsole.InputStringModify(strCaption, captionColor, 0, ref strInput);
		}

		public static bool InputStringModify([Optional] string strCaption, ConsoleColor? captionColor, 
			[Optional] ref string strInput,
			ЄConsoleInputOptions options)
		{
			return ЄConsole.InputStringModify(strCaption, captionColor, 0, ref strInput, options);
		}

		public static bool InputStringModify([Optional] string strCaption, ConsoleColor? captionColor, 
			[Optional] ref string strInput,
			[Optional] ЄConsoleInputValidationCallback validationCallback)
		{
			return ЄConsole.InputStringModify(strCaption, captionColor, 0, ref strInput, validationCallback);
		}

		public static bool InputStringModify([Optional] string strCaption, ConsoleColor? captionColor, 
			[Optional] ref string strInput,
			ЄConsoleInputOptions options,
			[Optional] ЄConsoleInputValidationCallback validationCallback)
		{
			return ЄConsole.InputStringModify(strCaption, captionColor, 0, ref strInput, 
				options, validationCallback);
		}

		/// <summary>
		/// Forwards to InputStringModifyEx with no explicit foreground or background color, so the
		/// Input* defaults or the parent colors chosen by options apply.
		/// </summary>
		public static bool InputStringModify(string strCaption, [Optional] int nMaxCaptionLength, 
			[Optional] ref string strInput)
		{
			return ЄConsole.InputStringModifyEx(strCaption, null, nMaxCaptionLength, 
				ref strInput, null, null, 0, null);
		}

		public static bool InputStringModify(string strCaption, 
			[Optional] int nMaxCaptionLength, [Optional] ref string strInput,
			ЄConsoleInputOptions options)
		{
			return ЄConsole.InputStringModifyEx(strCaption, null, nMaxCaptionLength, 
				ref strInput, null, null, options, null);
		}

		public static bool InputStringModify(string strCaption, 
			[Optional] int nMaxCaptionLength, [Optional] ref string strInput, 
			[Optional] ЄConsoleInputValidationCallback validationCallback)
		{
			return ЄConsole.InputStringModifyEx(strCaption, null, nMaxCaptionLength, 
				ref strInput, null, null, 0, validationCallback);
		}

		public static bool InputStringModify(string strCaption, 
			[Optional] int nMaxCaptionLength, [Optional] ref string strInput,
			ЄConsoleInputOptions options,
			[Optional] ЄConsoleInputValidationCallback validationCallback)
		{
			return ЄConsole.InputStringModifyEx(strCaption, null, nMaxCaptionLength, 
				ref strInput, null, null, options, validationCallback);
		}

		public static bool InputStringModify(string strCaption, ConsoleColor? captionColor, 
			[Optional] int nMaxCaptionLength, [Optional] ref string strInput)
		{
			return ЄConsole.InputStringModifyEx(strCaption, captionColor, nMaxCaptionLength, 
				ref strInput, null, null, 0, null);
		}

		public static bool InputStringModify(string strCaption, ConsoleColor? captionColor, 
			[Optional] int nMaxCaptionLength, [Optional] ref string strInput,
			ЄConsoleInputOptions options)
		{
			return ЄConsole.InputStringModifyEx(strCaption, captionColor, nMaxCaptionLength, 
				ref strInput, null, null, options, null);
		}

		public static bool InputStringModify(string strCaption, ConsoleColor? captionColor, 
			[Optional] int nMaxCaptionLength, [Optional] ref string strInput, 
			[Optional] ЄConsoleInputValidationCallback validationCallback)
		{
			return ЄConsole.InputStringModifyEx(strCaption, captionColor, nMaxCaptionLength, 
				ref strInput, null, null, 0, validationCallback);
		}

		public static bool InputStringModify(string strCaption, ConsoleColor? captionColor, 
			[Optional] int nMaxCaptionLength, [Optional] ref string strInput,
			ЄConsoleInputOptions options,
			[Optional] ЄConsoleInputValidationCallback validationCallback)
		{
			return ЄConsole.InputStringModifyEx(strCaption, captionColor, nMaxCaptionLength, 
				ref strInput, null, null, options, validationCallback);
		}

		/// <summary>
		/// Core of all InputStringModify overloads. It returns true and updates strInput only when
		/// input is accepted. On false, strInput keeps its incoming value.
		/// </summary>
		public static bool	InputStringModifyEx([Optional] string strCaption, ConsoleColor? captionColor, 
			[Optional] int nMaxCaptionLength, [Optional] ref string strInput, 
			ConsoleColor? foregroundColor, ConsoleColor? backgroundColor, 
			ЄConsoleInputOptions options, 
			[Optional] ЄConsoleInputValidationCallback validationCallback)
		{
			ЄArgCheck.VerifyEnumValue(options);

			bool bResult = false;	// Our default assumption is that user just cancelled input

			// A null caption types no prompt, while an empty caption still types the bare input
			// arrow via TypeArrowAlignedInputPrompt.
			if(strCaption != null)
			{
				ЄConsole.TypeArrowAlignedInputPrompt(strCaption, 
					captionColor ?? InputCaptionColor, nMaxCaptionLength);	
			}	// if(strCaption != null)

			// The option merge, color setup, reading and the final Print all run under SyncObject,
			// so they are not interleaved with other code locking the same object.
			lock(SyncObject)
			{
				// If global stream options are not being ignored, we need to apply them now
				if((options & ЄConsoleInputOptions.IgnoreGlobals) == 0)
				{
					// Global InputOptions are OR-ed in, so they can add flags but never clear ones
					// the caller set. For example, options 0 with a global
					// UseParentForegroundColor makes this call use Console.ForegroundColor, and a
					// non-null foregroundColor argument then throws.
					options |= InputOptions;
				}	// if((options & ЄConsoleInputOptions.IgnoreGlobals) == 0)

				// ForegroundColor/BackgroundColor may be either retrieved from the parent
				// console stream, or taken from the function argument. Throws an ArgumentException
				// if both of them are provided.				
				if((options & ЄConsoleInputOptions.UseParentForegroundColor) != 0)
				{
					if(foregroundColor != null)
					{
						throw ЄArgCheck.ArgumentException();
					}
					foregroundColor = Console.ForegroundColor;
				}
				else
				{					
					// Without the parent flag, the explicit argument wins and InputForegroundColor
					// is used only for null.
					foregroundColor = foregroundColor ?? InputForegroundColor;
				}

				if((options & ЄConsoleInputOptions.UseParentBackgroungColor) != 0)
				{
					if(backgroundColor != null)
					{
						throw ЄArgCheck.ArgumentException();
					}
					backgroundColor = Console.BackgroundColor;
				}
				else
				{
					// Background follows the same rule, keyed on the UseParentBackgroungColor
					// flag.
					backgroundColor = backgroundColor ?? InputBackgroundColor;
				}

				// Now the caller may receive the expected result
				using(ЄConsoleColorRetention colorRetention =
					new ЄConsoleColorRetention(foregroundColor, backgroundColor))
				{
					// The retention object is passed in so the routine works with the colors set
					// up above. A null return is treated as cancellation.
					string	strTmpInput = InputRoutine(colorRetention, strInput, 
						options, validationCallback);

					if(strTmpInput != null)
					{
						// Any non-null result, an empty string included, replaces strInput and
						// counts as success.
						strInput = strTmpInput;
						bResult = true;
					}
				}	// using(colorRetention)

				// Runs after the retention object is disposed and before the lock is released, on
				// success and on cancel alike. An exception from InputRoutine skips it.
				ЄConsole.Print();
				return bResult;
			}
		}
		#endregion

		#region Printing Methods
		/// <summary>
		/// Every PrintNumberedList overload forwards to PrintNumberedListEx, passing null for each
		/// style it does not take.
		/// </summary>
		public static void	PrintNumberedList(string[] astrItems)
		{
			ЄConsole.PrintNumberedListEx(null, null, null, astrItems, null);
		}

		public static void	PrintNumberedList(ConsoleColor? numberColor, string[] astrItems)
		{
			ЄConsole.PrintNumberedListEx(numberColor, null, null, astrItems, null);
		}

		/// <summary>
		/// The plain char widens to the nullable terminator-character parameter of
		/// PrintNumberedListEx.
		/// </summary>
		public static void	PrintNumberedList(char numberTerminatorChar, string[] astrItems)
		{
			ЄConsole.PrintNumberedListEx(null, numberTerminatorChar, null, astrItems, null);
		}

		public static void	PrintNumberedList(ConsoleColor? numberColor, 
			char numberTerminatorChar, string[] astrItems)
		{
			ЄConsole.PrintNumberedListEx(numberColor, numberTerminatorChar, null, 
				astrItems, null);
		}

		/// <summary>
		/// Sets the terminator color but leaves the terminator character null.
		/// </summary>
		public static void	PrintNumberedList(ConsoleColor? numberColor, 
			ConsoleColor? numberTerminatorColor, string[] astrItems)
		{
			ЄConsole.PrintNumberedListEx(numberColor, null, numberTerminatorColor, 
				astrItems, null);
		}
		#endregion
	}	// public static partial class ЄConsole
}	// namespace ElementaryExtensions
