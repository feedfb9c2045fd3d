/*
 * Interactive console helpers: numbered lists, key-driven dialogs, a single-line text editor,
 * status reports with sounds, Ctrl+C handling and footers. Most public members are overload chains
 * that fill omitted arguments with defaults and forward step by step to one fullest overload or to
 * a helper elsewhere in the class, so behaviour lives in a few places. Text entry runs InputString
 * into InputStringModify, while InputRoutine turns keys from ReadInputKey into edits of a buffer
 * that it keeps matched to the echoed characters on one line. HandlesCancelEvent and
 * ExactDisplaying share a class-wide lock on the XConsole type, which cancel processing also tries
 * to take.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace XHelpers
{
    public static partial class XConsole
    {

        /// <summary>
        /// Each arrowed-caption overload forwards to the next with default for what it omits; the
        /// five-argument form hands everything to OutputArrowAlignedCaption, passing default as
        /// that call's third argument.
        /// </summary>
        public static void OutputArrowedCaption(string caption, char? dashChar) =>
            OutputArrowedCaption(caption, dashChar, default);

        public static void OutputArrowedCaption(string caption, char? dashChar, char? pointerChar) =>
            OutputArrowedCaption(caption, default, dashChar, pointerChar, default);

        public static void OutputArrowedCaption(string caption, ConsoleColor? captionColor, char? dashChar) =>
            OutputArrowedCaption(caption, captionColor, dashChar, default(char?));

        public static void OutputArrowedCaption(string caption, ConsoleColor? captionColor, char? dashChar, char? pointerChar) =>
            OutputArrowedCaption(caption, captionColor, dashChar, pointerChar, default);

        public static void OutputArrowedCaption([Optional] string caption, ConsoleColor? captionColor, char? dashChar, char? pointerChar, ConsoleColor? arrowColor) =>
             OutputArrowAlignedCaption(caption, captionColor, default, dashChar, pointerChar, arrowColor);

        /// <summary>
        /// The caption form keeps no blank line in front; pass insertBlankLine through the bool
        /// overloads to get one.
        /// </summary>
        public static void PrintNumberedList([Optional] string caption, string[] values) =>
            PrintNumberedList(false, caption, values);

        public static void PrintNumberedList(string[] values) =>
            PrintNumberedList(false, values);

        public static void PrintNumberedList(string[] values, [Optional] ConsoleColor? valueColor) =>
            PrintNumberedList(false, values, valueColor);

        public static void PrintNumberedList(string[] values, [Optional] ConsoleColor? valueColor, [Optional] ConsoleColor? numberColor) =>
            PrintNumberedList(false, values, valueColor, numberColor);

        public static void PrintNumberedList(string[] values, [Optional] ConsoleColor? valueColor, [Optional] ConsoleColor? numberColor, [Optional] string numberValueSeparator) =>
            PrintNumberedList(false, values, valueColor, numberColor, numberValueSeparator);

        public static void PrintNumberedList(string[] values, [Optional] ConsoleColor? valueColor, [Optional] ConsoleColor? numberColor, [Optional] string numberValueSeparator, [Optional] ConsoleColor? numberValueSeparatorColor) =>
            PrintNumberedList(false, values, valueColor, numberColor, numberValueSeparator, numberValueSeparatorColor);

        /// <summary>
        /// The caption gets the blank line, if requested, and the list follows it with none of its
        /// own.
        /// </summary>
        public static void PrintNumberedList(bool insertBlankLine, [Optional] string caption, string[] values)
        {

            PrintListCaption(insertBlankLine, caption);
            // False here keeps a second blank line from being printed between the caption and the
            // first item.
            PrintNumberedList(false, values);

        }

        public static void PrintNumberedList(bool insertBlankLine, string[] values) =>
            PrintNumberedList(insertBlankLine, values, default);

        public static void PrintNumberedList(bool insertBlankLine, string[] values, [Optional] ConsoleColor? valueColor) =>
            PrintNumberedList(insertBlankLine, values, valueColor, default);

        public static void PrintNumberedList(bool insertBlankLine, string[] values, [Optional] ConsoleColor? valueColor, [Optional] ConsoleColor? numberColor) =>
            PrintNumberedList(insertBlankLine, values, valueColor, numberColor, default(string));

        public static void PrintNumberedList(bool insertBlankLine, string[] values, [Optional] ConsoleColor? valueColor, [Optional] ConsoleColor? numberColor, [Optional] string numberValueSeparator) =>
            PrintNumberedList(insertBlankLine, values, valueColor, numberColor, numberValueSeparator, default);

        /// <summary>
        /// Builds the item numbers itself and hands numbers and values to PrintAlignedList as two
        /// aligned columns, replacing each omitted colour or separator with the class-wide ListItem
        /// settings.
        /// </summary>
        public static void PrintNumberedList(bool insertBlankLine, string[] values, [Optional] ConsoleColor? valueColor, [Optional] ConsoleColor? numberColor, [Optional] string numberValueSeparator, [Optional] ConsoleColor? numberValueSeparatorColor)
        {

            // A null or empty array is rejected before anything is written, so a caption printed
            // by the caller's overload is never followed by an empty list.
            XArgCheck.VerifyNotNulls(values);
            if (values.Length == 0) throw XArgCheck.ArgumentException_IncorrectArguments;

            var len = values.Length;
            var numbers = new string[len];
            // The widest number is the count itself, so its digit count sets the column width for
            // every number.
            var maxNumberLength = XInt32.ToNormalString(len).Length;
            // Numbers are one-based and left-padded to that width so values line up; for 12 values
            // the width is 2 and the numbers run " 1" through "12".
            for (var loop = 0; loop < len; loop++) numbers[loop] = XInt32.ToNormalString(checked(loop + 1)).PadLeft(maxNumberLength);

            // Resolved before the call because the separator colour falls back to this resolved
            // number colour when neither the argument nor ListItemNumberValueSeparatorColor is
            // set.
            numberColor = numberColor ?? ListItemNumberColor;

            PrintAlignedList(insertBlankLine,
                             numbers,
                             numberColor,
                             values,
                             valueColor ?? ListItemNumberedValueColor,
                             default,
                             default,
                             numberValueSeparator ?? ListItemNumberValueSeparator,
                             numberValueSeparatorColor ?? ListItemNumberValueSeparatorColor ?? numberColor);

        }

        /// <summary>
        /// Shows the exit prompt and waits for the user to dismiss it; the result of the key wait
        /// is ignored, so the method gives no way to tell Enter from Escape.
        /// </summary>
        public static void PerformExitionDialog(bool insertBlankLine)
        {

            if (insertBlankLine) Print();

            OutputDialogPrompt(ExitionDialogPromptMessage);
            // Enter and Escape are the keys passed as accepted answers.
            AcceptInputKey(ConsoleKey.Enter, ConsoleKey.Escape);

            // Ends the prompt's line so later output starts on a fresh line.
            Print();

        }

        /// <summary>
        /// Same flow as the exit dialog, with the continuation message as the prompt text.
        /// </summary>
        public static void PerformContinuationDialog(bool insertBlankLine)
        {

            if (insertBlankLine) Print();

            OutputDialogPrompt(ContinuationDialogPromptMessage);
            AcceptInputKey(ConsoleKey.Enter, ConsoleKey.Escape);

            Print();

        }

        /// <summary>
        /// Offers one action bound to Enter plus the cancel text; PerformDialog returns the index
        /// of the chosen action, so only index 0, the confirm action, yields true.
        /// </summary>
        public static bool PerformConfirmationDialog(bool insertBlankLine, string caption) =>
            PerformDialog(insertBlankLine, caption, new string[] { ConfirmationDialogActionText_Confirm }, new ConsoleKey[] { ConsoleKey.Enter }, ConfirmationDialogActionText_Cancel) == 0;

        /// <summary>
        /// The caption is formatted with string.Format before the dialog is shown, so braces in
        /// captionFmt must follow composite-format rules.
        /// </summary>
        public static bool PerformConfirmationDialog(bool insertBlankLine, string captionFmt, params string[] parameters) =>
            PerformConfirmationDialog(insertBlankLine, string.Format(captionFmt, parameters));

        public static int PerformDialog(string caption, string[] actions, ConsoleKey[] keysArray) =>
            PerformDialog(false, caption, actions, keysArray);

        public static int PerformDialog(string caption, string[] actions, ConsoleKey[] keysArray, [Optional] string cancelAction) =>
            PerformDialog(false, caption, actions, keysArray, cancelAction);

        /// <summary>
        /// The public order puts cancelKey before cancelAction, but the target overload takes
        /// cancelAction first, so the two are swapped when forwarded.
        /// </summary>
        public static int PerformDialog(string caption, string[] actions, ConsoleKey[] keysArray, [Optional] ConsoleKey cancelKey, [Optional] string cancelAction) =>
            PerformDialog(false, caption, actions, keysArray, cancelAction, cancelKey);

        /// <summary>
        /// Same reordering: cancelAction moves ahead of cancelKey and cancelModifiers to match the
        /// target signature.
        /// </summary>
        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, ConsoleKey[] keysArray, [Optional] ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelModifiers, [Optional] string cancelAction) =>
            PerformDialog(insertBlankLine, caption, actions, keysArray, cancelAction, cancelKey, cancelModifiers);

        public static int PerformDialog(string caption, string[] actions, bool isLastActionCancel, ConsoleKey[] keysArray) =>
            PerformDialog(false, caption, actions, isLastActionCancel, keysArray);

        public static int PerformDialog(string caption, string[] actions, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray) =>
            PerformDialog(false, caption, actions, keysArray, modifiersArray);

        public static int PerformDialog(string caption, string[] actions, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, string cancelAction) =>
            PerformDialog(false, caption, actions, keysArray, modifiersArray, cancelAction);

        public static int PerformDialog(string caption, string[] actions, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, [Optional] string cancelAction, [Optional] ConsoleKey cancelKey) =>
            PerformDialog(false, caption, actions, keysArray, modifiersArray, cancelAction, cancelKey);

        public static int PerformDialog(string caption, string[] actions, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, [Optional] string cancelAction, [Optional] ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelModifiers) =>
            PerformDialog(false, caption, actions, keysArray, modifiersArray, cancelAction, cancelKey, cancelModifiers);

        public static int PerformDialog(string caption, string[] actions, bool isLastActionCancel, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray) =>
            PerformDialog(false, caption, actions, isLastActionCancel, keysArray, modifiersArray);

        /// <summary>
        /// Every insertBlankLine overload passes a null bool[] into a fuller overload, and the
        /// isLastActionCancel variants pass their bool along with that null array.
        /// </summary>
        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, ConsoleKey[] keysArray) =>
            PerformDialog(insertBlankLine, caption, actions, default(bool[]), keysArray);

        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, ConsoleKey[] keysArray, [Optional] string cancelAction) =>
            PerformDialog(insertBlankLine, caption, actions, default(bool[]), keysArray, cancelAction);

        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, ConsoleKey[] keysArray, [Optional] string cancelAction, [Optional] ConsoleKey cancelKey) =>
            PerformDialog(insertBlankLine, caption, actions, default(bool[]), keysArray, cancelAction, cancelKey);

        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, ConsoleKey[] keysArray, [Optional] string cancelAction, [Optional] ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelModifiers) =>
            PerformDialog(insertBlankLine, caption, actions, default(bool[]), keysArray, cancelAction, cancelKey, cancelModifiers);

        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, bool isLastActionCancel, ConsoleKey[] keysArray) =>
            PerformDialog(insertBlankLine, caption, actions, isLastActionCancel, default(bool[]), keysArray);

        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray) =>
            PerformDialog(insertBlankLine, caption, actions, default(bool[]), keysArray, modifiersArray);

        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, [Optional] string cancelAction) =>
            PerformDialog(insertBlankLine, caption, actions, default(bool[]), keysArray, modifiersArray, cancelAction);

        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, [Optional] string cancelAction, [Optional] ConsoleKey cancelKey) =>
            PerformDialog(insertBlankLine, caption, actions, default(bool[]), keysArray, modifiersArray, cancelAction, cancelKey);

        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, [Optional] string cancelAction, [Optional] ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelModifiers) =>
            PerformDialog(insertBlankLine, caption, actions, default(bool[]), keysArray, modifiersArray, cancelAction, cancelKey, cancelModifiers);

        public static int PerformDialog(bool insertBlankLine, string caption, string[] actions, bool isLastActionCancel, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray) =>
            PerformDialog(insertBlankLine, caption, actions, isLastActionCancel, default(bool[]), keysArray, modifiersArray);


        /// <summary>
        /// The bare prompt writes DialogPromptString; the message overloads below write the message
        /// through DialogPromptFormatString instead.
        /// </summary>
        public static void OutputDialogPrompt() => Output(DialogPromptColor, DialogPromptString);

        public static void OutputDialogPrompt(string promptMessage) =>
            Output(DialogPromptColor, DialogPromptFormatString, promptMessage);

        /// <summary>
        /// Formats first and then uses the single-message overload, so the message is placed into
        /// DialogPromptFormatString after formatting.
        /// </summary>
        public static void OutputDialogPrompt(string promptMessageFmt, params object[] parameters) =>
            OutputDialogPrompt(string.Format(promptMessageFmt, parameters));

        public static void OutputInputArrow() => OutputInputArrow(default);

        public static void OutputInputArrow(char? dashChar) => OutputInputArrow(dashChar, default);

        public static void OutputInputArrow(char? dashChar, char? pointerChar) => OutputInputArrow(dashChar, pointerChar, default);

        /// <summary>
        /// Draws only the arrow: a null caption goes to OutputArrowAlignedInputPrompt, with default
        /// for the two following arguments.
        /// </summary>
        public static void OutputInputArrow(char? dashChar, char? pointerChar, ConsoleColor? arrowColor) =>
            OutputArrowAlignedInputPrompt(default(string), default, default, dashChar, pointerChar, arrowColor);

        /// <summary>
        /// Line editor that reads keys until the input is accepted or cancelled, echoing each
        /// character at the cursor and returning the text, or null on cancel. Editing stays on the
        /// current console line between the starting column and the last buffer column.
        /// colorRetention supplies the background colour used when characters are erased.
        /// </summary>
        private static string InputRoutine(XConsoleColorRetention colorRetention, [Optional] string initialString, XConsoleInputOptions options, [Optional] XValidateConsoleInputCallback validationCallback)
        {

            // Column where typing began; backspace and clear never move the cursor left of it.
            var startX = Console.CursorLeft;
            // The last buffer column is a hard stop: a character is refused once the cursor is
            // there, so input never wraps. With width 80 and a start at column 10, endX is 79 and
            // at most 69 characters fit.
            var endX = checked(Console.BufferWidth - 1);

            var bobuilder = new StringBuilder();

            // Prefilled text is cut to the room left on the line, made printable by
            // StringToPrintable, and echoed, either as it is or, with PasswordMasking, as one mask
            // character per character.
            if (initialString is not null)
            {

                // Cutting to endX - startX matches the limit for typed characters, so prefilled
                // and typed text share the same space.
                var prestr = StringToPrintable(initialString.Substring(0, Math.Min(initialString.Length, checked(endX - startX))));
                bobuilder.Append(prestr);
                OutputDefault((options & XConsoleInputOptions.PasswordMasking) == 0 ? prestr : new string(InputPasswordChar, prestr.Length));

            }

            // Done after echoing any prefilled text and before the first key read; the same call
            // follows every refused key.
            ResetInput();

            InputKey outputa;
            while (true)
            {

                // Any case that breaks out of this switch is a refused key: it sounds the disabled
                // tone, resets input and loops. Accepted edits use continue to skip that.
                switch (outputa = ReadInputKey(out var printableChar))
                {

                    case InputKey.PrintableChar:
                        // At the last column the character is refused rather than written, keeping
                        // one buffer character per echoed cell.
                        if (Console.CursorLeft == endX) break;
                        // The buffer always gets the real character; only the echo is masked when
                        // PasswordMasking is set.
                        OutputDefault((options & XConsoleInputOptions.PasswordMasking) != 0 ? InputPasswordChar : printableChar);
                        bobuilder.Append(printableChar);
                        continue;

                    case InputKey.Backspace:
                        // Nothing to delete at the start column, so the key is refused.
                        if (Console.CursorLeft == startX) break;
                        Console.CursorLeft = checked(Console.CursorLeft - 1);
                        // The erased cell is written with the background colour that was in effect
                        // before input began, restored by disposal right after the single space.
                        using (var eraseColorRetention = new XConsoleColorRetention(default, colorRetention.PreviousBackgroundColor)) OutputDefault(" ");
                        Console.CursorLeft = checked(Console.CursorLeft - 1);
                        // One character is removed from the buffer for each cell erased, keeping
                        // buffer length equal to cursor distance from startX.
                        bobuilder.Remove(checked(bobuilder.Length - 1), 1);
                        continue;

                    // Ctrl+Backspace blanks every typed cell from startX to the cursor, returns
                    // the cursor to startX and empties the buffer; on an empty line it is refused
                    // like any other useless key.
                    case InputKey.ClearInput:
                        if (Console.CursorLeft == startX) break;
                        var cursorX = Console.CursorLeft;
                        Console.CursorLeft = startX;
                        using (var eraseColorRetention = new XConsoleColorRetention(default, colorRetention.PreviousBackgroundColor)) OutputDefault(new string(' ', checked(cursorX - startX)));
                        Console.CursorLeft = startX;
                        bobuilder.Remove(0, bobuilder.Length);
                        continue;

                    case InputKey.AcceptInput:
                        // With Trim set, leading and trailing white space is removed from the
                        // returned text and from what the validator sees.
                        var preinputstr = (options & XConsoleInputOptions.Trim) != 0 ? bobuilder.ToString().Trim() : bobuilder.ToString();
                        // RequireNonEmpty is tested against the buffer before trimming; the
                        // validation callback, if any, can veto acceptance, and a veto is handled
                        // like any refused key, leaving the text in place for more editing.
                        if ((options.HasFlag(XConsoleInputOptions.RequireNonEmpty) && bobuilder.Length == 0) || (validationCallback is not null && !validationCallback(preinputstr))) break;
                        return preinputstr;

                    // Escape returns null unless DisallowCancellation is set, in which case it is
                    // refused and editing goes on.
                    case InputKey.CancelInput:
                        if ((options & XConsoleInputOptions.DisallowCancellation) != 0) break;
                        return null;

                }

                // Reached only through a break: either a refused edit or a key classified as
                // Other.
                PlayDisabledSound();
                ResetInput();

            }

        }

        /// <summary>
        /// Maps one key press to an edit action for InputRoutine. Special keys count only with the
        /// exact modifiers listed; anything else falls through to the printable-character test and,
        /// failing that, becomes Other.
        /// </summary>
        private static InputKey ReadInputKey(out char printableChar)
        {

            var readstr = ReadKey();
            var modifiers = readstr.Modifiers;

            // Cleared first so callers see the default char for every result except PrintableChar.
            printableChar = default;

            switch (readstr.Key)
            {
                // Plain Backspace deletes one character and Ctrl+Backspace clears the line; other
                // modifier combinations drop to the printable test below.
                case ConsoleKey.Backspace:
                    switch (modifiers)
                    {
                        case 0: return InputKey.Backspace;
                        case ConsoleModifiers.Control: return InputKey.ClearInput;
                    }
                    break;
                case ConsoleKey.Enter:
                    // Enter and Escape count only without modifiers, so Shift+Enter or Ctrl+Escape
                    // are not accept or cancel.
                    if (modifiers is 0) return InputKey.AcceptInput;
                    break;
                case ConsoleKey.Escape:
                    if (modifiers is 0) return InputKey.CancelInput;
                    break;
            }

            var keyChar = readstr.KeyChar;

            // Only no modifier or Shift alone may produce text, so Shift gives capitals and
            // symbols while Ctrl or Alt combinations become Other and are refused.
            if ((modifiers is 0 || modifiers == ConsoleModifiers.Shift) && IsCharPrintable(keyChar))
            {
                printableChar = keyChar;
                return InputKey.PrintableChar;
            }
            else return InputKey.Other;

        }

        /// <summary>
        /// Each InputString overload forwards with defaults until the seven-argument form; typed
        /// defaults such as default(string) and default(int) choose which overload is next.
        /// </summary>
        public static string InputString() =>
            InputString(default(string));

        public static string InputString(XConsoleInputOptions options) =>
            InputString(default(string), options);

        public static string InputString(XValidateConsoleInputCallback validationCallback) =>
            InputString(default(string), validationCallback);

        public static string InputString(XConsoleInputOptions options, XValidateConsoleInputCallback validationCallback) =>
            InputString(default(string), options, validationCallback);

        public static string InputString([Optional] string caption) =>
            InputString(caption, default(int));

        public static string InputString([Optional] string caption, XConsoleInputOptions options) =>
            InputString(caption, default(int), options);

        public static string InputString([Optional] string caption, [Optional] XValidateConsoleInputCallback validationCallback) =>
            InputString(caption, default(int), validationCallback);

        public static string InputString([Optional] string caption, XConsoleInputOptions options, [Optional] XValidateConsoleInputCallback validationCallback) =>
            InputString(caption, default(int), options, validationCallback);

        public static string InputString([Optional] string caption, ConsoleColor? captionColor) =>
            InputString(caption, captionColor, default(int));

        public static string InputString([Optional] string caption, ConsoleColor? captionColor, XConsoleInputOptions options) =>
            InputString(caption, captionColor, default, options);

        public static string InputString([Optional] string caption, ConsoleColor? captionColor, [Optional] XValidateConsoleInputCallback validationCallback) =>
            InputString(caption, captionColor, default(int), validationCallback);

        public static string InputString([Optional] string caption, ConsoleColor? captionColor, XConsoleInputOptions options, [Optional] XValidateConsoleInputCallback validationCallback) =>
            InputString(caption, captionColor, default, options, validationCallback);

        /// <summary>
        /// Passes null for the foreground and background colours and None for the options, so the
        /// fullest overload receives every argument explicitly.
        /// </summary>
        public static string InputString(string caption, [Optional] int maxCaptionLength) =>
            InputString(caption, default(ConsoleColor?), maxCaptionLength, default, default, XConsoleInputOptions.None, default);

        public static string InputString(string caption, [Optional] int maxCaptionLength, XConsoleInputOptions options) =>
            InputString(caption, default(ConsoleColor?), maxCaptionLength, default, default, options, default);

        public static string InputString(string caption, [Optional] int maxCaptionLength, [Optional] XValidateConsoleInputCallback validationCallback) =>
            InputString(caption, default(ConsoleColor?), maxCaptionLength, default, default, XConsoleInputOptions.None, validationCallback);

        public static string InputString(string caption, [Optional] int maxCaptionLength, XConsoleInputOptions options, [Optional] XValidateConsoleInputCallback validationCallback) =>
            InputString(caption, default(ConsoleColor?), maxCaptionLength, default, default, options, validationCallback);

        public static string InputString(string caption, ConsoleColor? captionColor, [Optional] int maxCaptionLength) =>
            InputString(caption, captionColor, maxCaptionLength, default, default, XConsoleInputOptions.None, default);

        public static string InputString(string caption, ConsoleColor? captionColor, [Optional] int maxCaptionLength, XConsoleInputOptions options) =>
            InputString(caption, captionColor, maxCaptionLength, default, default, options, default);

        public static string InputString(string caption, ConsoleColor? captionColor, [Optional] int maxCaptionLength, [Optional] XValidateConsoleInputCallback validationCallback) =>
            InputString(caption, captionColor, maxCaptionLength, default, default, XConsoleInputOptions.None, validationCallback);

        public static string InputString(string caption, ConsoleColor? captionColor, [Optional] int maxCaptionLength, XConsoleInputOptions options, [Optional] XValidateConsoleInputCallback validationCallback) =>
            InputString(caption, captionColor, maxCaptionLength, default, default, options, validationCallback);

        /// <summary>
        /// Wraps InputStringModify for callers that want a return value instead of a ref argument.
        /// </summary>
        public static string InputString([Optional] string caption, ConsoleColor? captionColor, [Optional] int maxCaptionLength, ConsoleColor? foregroundColor, ConsoleColor? backgroundColor, XConsoleInputOptions options, [Optional] XValidateConsoleInputCallback validationCallback)
        {

            string result = default;
            // result starts as null and is handed over by reference as the starting value;
            // whatever InputStringModify leaves in it is returned, null included.
            InputStringModify(caption, captionColor, maxCaptionLength, ref result, foregroundColor, backgroundColor, options, validationCallback);

            return result;

        }

        public static void PrintInformationCaption(string caption) =>
            PrintInformationCaption(false, caption);

        public static void PrintInformationCaption(string captionFmt, params object[] parameters) =>
            PrintInformationCaption(false, captionFmt, parameters);

        public static void PrintInformationCaption(bool insertBlankLine, string caption) =>
            PrintUnderbarCaption(insertBlankLine, InformationCaptionChar, InformationCaptionColor, caption);

        public static void PrintInformationCaption(bool insertBlankLine, string captionFmt, params object[] parameters) =>
            PrintInformationCaption(insertBlankLine, string.Format(captionFmt, parameters));

        public static void ReportError(string message) =>
            ReportError(false, message);

        public static void ReportError(string messageFmt, params object[] parameters) =>
            ReportError(false, messageFmt, parameters);

        public static void ReportError(Exception e) =>
            ReportError(false, e);

        public static void ReportSuccess(string message) =>
            ReportSuccess(false, message);

        public static void ReportSuccess(string messageFmt, params object[] parameters) =>
            ReportSuccess(false, messageFmt, parameters);

        /// <summary>
        /// Prints the error text first, then plays the error sound.
        /// </summary>
        public static void ReportError(bool insertBlankLine, string message)
        {
            PrintError(insertBlankLine, message);
            XSound.PlayError();
        }

        public static void ReportError(bool insertBlankLine, string messageFmt, params object[] parameters) =>
            ReportError(insertBlankLine, string.Format(messageFmt, parameters));

        /// <summary>
        /// The exception is turned into text by XException.GetErrorMessage and reported like any
        /// other error message.
        /// </summary>
        public static void ReportError(bool insertBlankLine, Exception e) =>
            ReportError(insertBlankLine, XException.GetErrorMessage(e));

        /// <summary>
        /// Prints the success text first, then plays the success sound.
        /// </summary>
        public static void ReportSuccess(bool insertBlankLine, string message)
        {
            PrintSuccess(insertBlankLine, message);
            XSound.PlaySuccess();
        }

        public static void ReportSuccess(bool insertBlankLine, string messageFmt, params object[] parameters) =>
            ReportSuccess(insertBlankLine, string.Format(messageFmt, parameters));

        /// <summary>
        /// Subscribing and unsubscribing happen under the class-wide lock and only when the value
        /// really changes, so repeated true assignments never attach the handler twice and a false
        /// assignment detaches it just once.
        /// </summary>
        [DefaultValue(default(bool))]
        public static bool HandlesCancelEvent { get { lock (typeof(XConsole)) return _HandlesCancelEvent_; }

            set { lock (typeof(XConsole))
                {

                    if (value && !_HandlesCancelEvent_) Console.CancelKeyPress += CancelEventHandler;
                    else if (!value && _HandlesCancelEvent_) Console.CancelKeyPress -= CancelEventHandler;

                    // The stored flag is updated after the event wiring, still inside the lock, so
                    // readers never see a flag that disagrees with the subscription.
                    _HandlesCancelEvent_ = value;

                    return;

                }

            }

        }

        /// <summary>
        /// Writes the cancellation notice straight through Console and beeps. The outer lock lets
        /// only one notice be written at a time, even if Ctrl+C arrives again while one is in
        /// progress.
        /// </summary>
        public static void ProcessCancelEvent()
        {

            lock (_CancellationSyncObject_)
            {

                // Waits up to 100 ms for the class-wide lock used by the properties, and goes on
                // whether or not it was taken, so a held lock cannot stop the notice.
                Monitor.TryEnter(typeof(XConsole), 100);

                // Colours are reset and a new line started so the notice does not continue
                // partial, coloured input on the current line.
                Console.ResetColor();
                Console.WriteLine();

                // With no CancellationColor the notice keeps the console's default colour after
                // the reset.
                if (CancellationColor.HasValue) Console.ForegroundColor = CancellationColor.Value;

                Console.WriteLine(CancellationFormatString, CancellationMessage);

                Console.ResetColor();
                // Colours are reset again before the beep so later output does not inherit the
                // notice colour.
                Console.Beep(CancellationBeepFrequency, CancellationBeepDuration);

            }

        }

        /// <summary>
        /// sender and the event arguments are ignored; every Ctrl+C press that reaches this handler
        /// writes the same notice.
        /// </summary>
        private static void CancelEventHandler(object sender, ConsoleCancelEventArgs e) => ProcessCancelEvent();

        /// <summary>
        /// Plain flag guarded by the same class-wide lock as HandlesCancelEvent; nothing in this
        /// part of the class reads it.
        /// </summary>
        [DefaultValue(default(bool))]
        public static bool ExactDisplaying { get { lock (typeof(XConsole)) return _ExactDisplaying_; } set { lock (typeof(XConsole)) _ExactDisplaying_ = value; } }

        /// <summary>
        /// Every footer overload calls PrintHeaderFooter with HeaderFooterType.Normal and true as
        /// its second argument; the overloads differ only in which blank-line flags they pass
        /// through.
        /// </summary>
        public static void PrintFooter(string caption) =>
            PrintHeaderFooter(HeaderFooterType.Normal, true, default(bool), default(bool), caption);

        public static void PrintFooter(string captionFmt, params object[] parameters) =>
            PrintHeaderFooter(HeaderFooterType.Normal, true, default(bool), default(bool), captionFmt, parameters);

        public static void PrintFooter(bool insertPrecedingBlankLine, string caption) =>
            PrintHeaderFooter(HeaderFooterType.Normal, true, insertPrecedingBlankLine, default(bool), caption);

        public static void PrintFooter(bool insertPrecedingBlankLine, string captionFmt, params object[] parameters) =>
            PrintHeaderFooter(HeaderFooterType.Normal, true, insertPrecedingBlankLine, default(bool), captionFmt, parameters);

        /// <summary>
        /// Here both blank-line flags come from the caller, the second under the name
        /// insertPosteriorBlankLinestring.
        /// </summary>
        public static void PrintFooter(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string caption) =>
            PrintHeaderFooter(HeaderFooterType.Normal, true, insertPrecedingBlankLine, insertPosteriorBlankLinestring, caption);

        public static void PrintFooter(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string captionFmt, params object[] parameters) =>
            PrintHeaderFooter(HeaderFooterType.Normal, true, insertPrecedingBlankLine, insertPosteriorBlankLinestring, captionFmt, parameters);

    }

}
