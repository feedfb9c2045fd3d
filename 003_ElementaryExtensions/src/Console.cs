/*
 * A static console facade that sends colored text, decorated headers and footers, key names and
 * key-prompt dialogs through System.Console. Text output goes through Output, which splits the
 * text on line feeds and hands each line to PerformOutput. PerformOutput makes the characters
 * printable with StringToPrintable and skips the line feed when the text has already wrapped at
 * the buffer edge. Header, footer, dialog, clear and output operations take the shared SyncObject
 * lock, so their multi-line output does not interleave with other threads. Decoration characters,
 * colors and captions come from static properties that CustomizeForAsciiAppearance can overwrite,
 * and an optional Ctrl+C handler prints a termination notice.
 */
#region Using Directives

using System;
using System.Runtime.InteropServices;

using ElementaryExtensions.Internal;
using ElementaryExtensions.Properties;

#endregion

namespace ElementaryExtensions
{

#region ЄConsole (partial class)

/// <summary>
/// Provides wrapping over system <see cref="System.Console"/> class and
/// extends it in number of various operations.
/// </summary>
public static partial class ЄConsole
{
#region Private Data

private static ЄSimpleCallback s_InputIdlePollingCallback;
private static int s_InputIdlePollingInterval;

/// <summary>
/// Read-only statics are assigned only in the class initializer, so these references stay the same
/// for the process lifetime.
/// </summary>
private static readonly ЄRuntimeParametersContainer<RuntimeParameters> sr_Settings;
private static readonly object sr_SyncObject;

/// <summary>
/// KeyToString checks these arrays to find keys whose enum name ends in the digit that should be
/// shown.
/// </summary>
private static readonly ConsoleKey[] sr_DigitalKeys;
private static readonly ConsoleKey[] sr_NumPadKeys;

#endregion

#region Cancel Event

#region Private Data, Properties And Methods

/// <summary>
/// Records whether CancelEventHandler is currently subscribed, so repeated attach or detach
/// requests do not add or remove it twice.
/// </summary>
private static bool   s_bCancelEventHandlerAttached;

#endregion

#region Internal Methods

/// <summary>
/// The method is idempotent in both directions. Attaching twice subscribes once, and detaching when
/// not attached does nothing. Without the flag, a second attach would make the notice print twice
/// on one Ctrl+C.
/// </summary>
internal static void AttachCancelEventHandler(bool bAttach)
{
   if (bAttach && !s_bCancelEventHandlerAttached)
   {
      System.Console.CancelKeyPress +=
         new ConsoleCancelEventHandler(CancelEventHandler);

      s_bCancelEventHandlerAttached = true;
   }
   else
   if (!bAttach && s_bCancelEventHandlerAttached)
   {
      // A fresh delegate instance still unsubscribes the earlier one, because delegate equality
      // compares the target and the method, and CancelEventHandler is static.
      System.Console.CancelKeyPress -=
         new ConsoleCancelEventHandler(CancelEventHandler);

      s_bCancelEventHandlerAttached = false;
   }
}

#endregion

#region Public Methods

/// <summary>
/// The method can be called directly or from the Ctrl+C handler. It prints a colored termination
/// notice on its own line and then plays the configured beep.
/// </summary>
public static void ProcessCancelEvent()
{
   // Ctrl+C can arrive in the middle of colored output, so the colors are reset first and the
   // current partial line is ended before the notice is written.
   System.Console.ResetColor();
   System.Console.WriteLine();

   // A null CancelTerminationColor means the notice keeps the default foreground color that
   // ResetColor just restored.
   if (CancelTerminationColor != null)
      System.Console.ForegroundColor =
        CancelTerminationColor.Value;

   System.Console.WriteLine(
      string.Format(OperationFormatString, CancelTerminationMessage));

   // The colors are reset again so that output after the notice does not inherit
   // CancelTerminationColor.
   System.Console.ResetColor();

   ЄBeeper.BeepEx(
      true, true,
      Properties.RConsole.Int32_CancelTerminationBeepFrequency,
      Properties.RConsole.Int32_CancelTerminationBeepDuration);
}

#endregion

#region Internal/Private Methods

/// <summary>
/// The handler leaves e.Cancel unset, so the runtime's default Ctrl+C termination goes ahead after
/// the notice is printed.
/// </summary>
private static void CancelEventHandler(
   object sender, ConsoleCancelEventArgs e)
{
   ProcessCancelEvent();
}

#endregion

#endregion // Cancel Event

#region Appearance

#region Non-Simplified Mode Settings

/// <summary>
/// Each assignment overwrites the current decoration setting with a plain ASCII character or
/// format. The previous values are not saved, so restoring them takes explicit assignments.
/// </summary>
public static void CustomizeForAsciiAppearance()
{
   DashChar  = '-';

   LeftPointerChar  = '<';
   RightPointerChar = '>';

   PasswordChar  = '*';

   KeyModifierConcatenatorChar = '+';

   ListItemDashChar   = '-';
   ListItemBulletChar = '*';

   ArrowedCaptionDashChar   = '-';
   ArrowedCaptionPointerChar = '>';

   InputArrowDashChar    = '=';
   InputArrowPointerChar = '>';

   InfoCaptionUnderlineChar = '-';

   DialogArrowDashChar       = '-';
   DialogArrowPointerChar    = '>';
   DialogCaptionUnderlineChar = '=';

   // The dialog prompt format wraps the caption with spaced ASCII dots. The caption goes into the
   // {0} placeholder.
   DialogEllipsisFmt_PressKeyTo = "{0} . . . ";

   HeaderFooterChar        = '*';
   ShallowHeaderFooterChar = '*';
   TitleHeaderFooterChar   = '*';

   SplitterChar        = '-';
   DoubleSplitterChar  = '=';
   ShallowSplitterChar = '-';
   ShallowDoubleSplitterChar = '=';
}

#endregion

#endregion // Appearance

#region Operations

#region Graphic Decorations

/// <summary>
/// Displays header with the normal decoration.
/// </summary>
public static void PrintHeader(string strCaption)
{
   // Every header and footer overload forwards to PrintHeaderFooterEx. The overloads differ only
   // in the decoration type, the footer flag (false here, true for footers) and the two blank-line
   // flags.
   PrintHeaderFooterEx(
      HeaderFooterType.Normal,
      false,
      false,
      false,
      strCaption);
}

/// <summary>
/// Displays header with the normal decoration.
/// </summary>
public static void PrintHeader(
   string strCaptionFmt,
   params object[] aobParams)
{
   // Formatted overloads reach the params overload of PrintHeaderFooterEx, which runs
   // string.Format once before the caption is measured.
   PrintHeaderFooterEx(
      HeaderFooterType.Normal,
      false,
      false,
      false,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays header with the normal decoration.
/// </summary>
public static void PrintHeader(
   bool bInsertPrecedingBlankLine,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Normal,
      false,
      bInsertPrecedingBlankLine,
      false,
      strCaption);
}

/// <summary>
/// Displays header with the normal decoration.
/// </summary>
public static void PrintHeader(
   bool bInsertPrecedingBlankLine,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Normal,
      false,
      bInsertPrecedingBlankLine,
      false,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays header with the normal decoration.
/// </summary>
public static void PrintHeader(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Normal,
      false,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaption);
}

/// <summary>
/// Displays header with the normal decoration.
/// </summary>
public static void PrintHeader(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Normal,
      false,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays footer with the normal decoration.
/// </summary>
public static void PrintFooter(string strCaption)
{
   // A footer prints the caption line first and then a full-width rule below it, which is the
   // reverse of a normal header.
   PrintHeaderFooterEx(
      HeaderFooterType.Normal, 
      true, 
      false, 
      false, 
      strCaption);
}

/// <summary>
/// Displays footer with the normal decoration.
/// </summary>
public static void PrintFooter(
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Normal, 
      true, 
      false, 
      false, 
      strCaptionFmt, 
      aobParams);
}

/// <summary>
/// Displays footer with the normal decoration.
/// </summary>
public static void PrintFooter(
   bool bInsertPrecedingBlankLine,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Normal,
      true,
      bInsertPrecedingBlankLine,
      false,
      strCaption);
}

/// <summary>
/// Displays footer with the normal decoration.
/// </summary>
public static void PrintFooter(
   bool bInsertPrecedingBlankLine,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Normal, 
      true, 
      bInsertPrecedingBlankLine, 
      false, 
      strCaptionFmt, 
      aobParams);
}

/// <summary>
/// Displays footer with the normal decoration.
/// </summary>
public static void PrintFooter(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Normal,
      true,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaption);
}

/// <summary>
/// Displays footer with the normal decoration.
/// </summary>
public static void PrintFooter(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Normal, 
      true, 
      bInsertPrecedingBlankLine, 
      bInsertPosteriorBlankLinestring, 
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays header with the shallow decoration.
/// </summary>
public static void PrintShallowHeader(string strCaption)
{
   // The shallow variants use ShallowHeaderFooterColor and ShallowHeaderFooterChar instead of the
   // normal ones. The layout is the same.
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow, 
      false, 
      false, 
      false, 
      strCaption);
}

/// <summary>
/// Displays header with the shallow decoration.
/// </summary>
public static void PrintShallowHeader(
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      false,
      false,
      false,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays header with the shallow decoration.
/// </summary>
public static void PrintShallowHeader(
   bool bInsertPrecedingBlankLine,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      false,
      bInsertPrecedingBlankLine,
      false,
      strCaption);
}

/// <summary>
/// Displays header with the shallow decoration.
/// </summary>
public static void PrintShallowHeader(
   bool bInsertPrecedingBlankLine,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      false,
      bInsertPrecedingBlankLine,
      false,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays header with the shallow decoration.
/// </summary>
public static void PrintShallowHeader(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      false,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaption);
}

/// <summary>
/// Displays header with the shallow decoration.
/// </summary>
public static void PrintShallowHeader(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      false,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays footer with the shallow decoration.
/// </summary>
public static void PrintShallowFooter(string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      true,
      false,
      false,
      strCaption);
}

/// <summary>
/// Displays footer with the shallow decoration.
/// </summary>
public static void PrintShallowFooter(
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      true,
      false,
      false,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays footer with the shallow decoration.
/// </summary>
public static void PrintShallowFooter(
   bool bInsertPrecedingBlankLine,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      true,
      bInsertPrecedingBlankLine,
      false,
      strCaption);
}

/// <summary>
/// Displays footer with the shallow decoration.
/// </summary>
public static void PrintShallowFooter(
   bool bInsertPrecedingBlankLine,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      true,
      bInsertPrecedingBlankLine,
      false,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays footer with the shallow decoration.
/// </summary>
public static void PrintShallowFooter(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      true,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaption);
}

/// <summary>
/// Displays footer with the shallow decoration.
/// </summary>
public static void PrintShallowFooter(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Shallow,
      true,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays header with underlined caption.
/// </summary>
public static void PrintTitleHeader(string strCaption)
{
   // A title header gets a rule both above and below its caption, because PrintHeaderFooterEx also
   // draws the closing rule for the Title type.
   PrintHeaderFooterEx(
      HeaderFooterType.Title, false, false, false, strCaption);
}

/// <summary>
/// Displays header with underlined caption.
/// </summary>
public static void PrintTitleHeader(
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      false,
      false,
      false,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays header with underlined caption.
/// </summary>
public static void PrintTitleHeader(
   bool bInsertPrecedingBlankLine,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      false,
      bInsertPrecedingBlankLine,
      false,
      strCaption);
}

/// <summary>
/// Displays header with underlined caption.
/// </summary>
public static void PrintTitleHeader(
   bool bInsertPrecedingBlankLine,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      false,
      bInsertPrecedingBlankLine,
      false,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays header with underlined caption.
/// </summary>
public static void PrintTitleHeader(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      false,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaption);
}

/// <summary>
/// Displays header with underlined caption.
/// </summary>
public static void PrintTitleHeader(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      false,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays footer with underlined caption.
/// </summary>
public static void PrintTitleFooter(string strCaption)
{
   // A title footer has no top rule: bFooter suppresses it, and the Title type adds only the rule
   // below the caption.
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      true,
      false,
      false,
      strCaption);
}

/// <summary>
/// Displays footer with underlined caption.
/// </summary>
public static void PrintTitleFooter(
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      true,
      false,
      false,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays footer with underlined caption.
/// </summary>
public static void PrintTitleFooter(
   bool bInsertPrecedingBlankLine,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      true,
      bInsertPrecedingBlankLine,
      false,
      strCaption);
}

/// <summary>
/// Displays footer with underlined caption.
/// </summary>
public static void PrintTitleFooter(
   bool bInsertPrecedingBlankLine,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      true,
      bInsertPrecedingBlankLine,
      false,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// Displays footer with underlined caption.
/// </summary>
public static void PrintTitleFooter(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaption)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      true,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaption);
}

/// <summary>
/// Displays footer with underlined caption.
/// </summary>
public static void PrintTitleFooter(
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLinestring,
   string strCaptionFmt,
   params object[] aobParams)
{
   PrintHeaderFooterEx(
      HeaderFooterType.Title,
      true,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLinestring,
      strCaptionFmt,
      aobParams);
}

/// <summary>
/// The method builds all the lines of one decoration. It picks a color and fill character by type,
/// trims the caption to fit WideDecoratorWidthLimit, and writes the top rule, the caption line and
/// the bottom rule under a single lock.
/// </summary>
private static void PrintHeaderFooterEx(
   HeaderFooterType headerFooterType,
   bool bFooter,
   bool bInsertPrecedingBlankLine,
   bool bInsertPosteriorBlankLine,
   string strCaption)
{
   // The normal color and character are loaded first, so the Normal case and any other enum value
   // keep them. Only Shallow and Title replace them.
   ConsoleColor? consoleColorRenew =
      HeaderFooterColor;

   char chHeaderFooter =
      HeaderFooterChar;

   switch (headerFooterType)
   {
      case HeaderFooterType.Normal :
         break;
      case HeaderFooterType.Shallow :

         consoleColorRenew =
            ShallowHeaderFooterColor;

         chHeaderFooter =
            ShallowHeaderFooterChar;
         break;
      case HeaderFooterType.Title :

         consoleColorRenew =
            TitleHeaderFooterColor;

         chHeaderFooter =
            TitleHeaderFooterChar;
         break;
   }
      // Default is the normal graphic decoration.

   int nMaxCaptionLength =
      WideDecoratorWidthLimit - (HeaderFooterMarginFillWidth + 1) * 2; // Margins with their separating spaces.

   // A null caption throws NullReferenceException here. Example: with a width limit of 80 and a
   // margin fill of 3, the maximum is 80 - (3 + 1) * 2 = 72 characters, and any longer caption is
   // cut.
   if (strCaption.Length > nMaxCaptionLength)
      strCaption =
         strCaption.Substring(0, ЄArith.ConfinePositive(nMaxCaptionLength));

   // Holding SyncObject keeps the blank lines and rules of one decoration together. Monitor locks
   // are reentrant, so nested calls that take the same lock on this thread do not deadlock.
   lock (SyncObject)
   {
      if (bInsertPrecedingBlankLine)
         Print();

      // Only headers get the opening rule. Footers start directly with the caption line.
      if (!bFooter)
      {
         Print(
            consoleColorRenew,
            new string(chHeaderFooter, WideDecoratorWidthLimit));
      }

      // The caption is placed as {0} between the left fill {1} and the right fill {2}. Example:
      // width 80, margin 3, caption "Setup": 3 + 1 + 5 + 1 + 70 = 80 characters. The right fill
      // never drops below the margin width.
      Print(
         consoleColorRenew,
         "{1} {0} {2}",
            strCaption,
            new string(chHeaderFooter, HeaderFooterMarginFillWidth),
            new string(
               chHeaderFooter,
               Math.Max(
                  WideDecoratorWidthLimit
                   - strCaption.Length - HeaderFooterMarginFillWidth - 2,
                     HeaderFooterMarginFillWidth)));

      // The closing rule is drawn for every footer and for title headers.
      if (bFooter || headerFooterType == HeaderFooterType.Title)
      {
         Print(
            consoleColorRenew,
            new string(chHeaderFooter, WideDecoratorWidthLimit));
      }

      if (bInsertPosteriorBlankLine)
         Print();
   }
}

private static void PrintHeaderFooterEx(
   HeaderFooterType headerFooterType,
   bool bFooter, 
   bool bInsertPrecedingBlankLine, 
   bool bInsertPosteriorBlankLine, 
   string strCaptionFmt, 
   params object[] aobParams)
{
   // string.Format throws if strCaptionFmt is null or if its placeholders reference more arguments
   // than aobParams supplies.
   PrintHeaderFooterEx(
      headerFooterType,
      bFooter,
      bInsertPrecedingBlankLine,
      bInsertPosteriorBlankLine,
      string.Format(strCaptionFmt, aobParams));
}

#endregion

#region  Keys

#region Key To String Conversion

/// <summary>
/// Passing 0 as the modifiers means no Shift, Alt or Control prefix.
/// </summary>
public static string KeyToString(ConsoleKey key)
{
   return KeyToString(
      key,
      0);
}

/// <summary>
/// The method turns a key and its modifiers into display text. A custom KeyToStringCallback fully
/// replaces the default formatting. Otherwise the key name is shortened for digit keys, modifier
/// prefixes are added and the result is wrapped with KeyBracketsFormatString.
/// </summary>
public static string KeyToString(
   ConsoleKey key,
   [Optional]ConsoleModifiers modifiers)
{
   ЄArgCheck.VerifyEnumValues(key, modifiers);

   // When the callback is set, the bracket format and concatenator character are not applied, so
   // the callback must produce the complete text itself.
   if (KeyToStringCallback != null)
      return KeyToStringCallback(key, modifiers);


   string   strKey = key.ToString();

   // For digit keys such as D7 or NumPad7, the enum name ends with the digit, and only that last
   // character is kept.
   if (
      Array.IndexOf(sr_DigitalKeys, key) >= 0
      ||
      Array.IndexOf(sr_NumPadKeys, key) >= 0)
   {
      strKey = strKey[strKey.Length - 1].ToString();
   }

   // Each modifier is prepended in turn, so the final order is Ctrl, Alt, Shift, key. Example:
   // Control and Shift with key S and '+' as the concatenator give "Ctrl+Shift+S".
   if ((modifiers & ConsoleModifiers.Shift) != 0)
   {
      strKey = "Shift" + KeyModifierConcatenatorChar + strKey;
   }

   if ((modifiers & ConsoleModifiers.Alt) != 0)
   {
      strKey = "Alt" + KeyModifierConcatenatorChar + strKey;
   }

   if ((modifiers & ConsoleModifiers.Control) != 0)
   {
      strKey = "Ctrl" + KeyModifierConcatenatorChar + strKey;
   }

   return string.Format(KeyBracketsFormatString, strKey);
}

#endregion

#endregion

#region Printable Character Determination, Translation And Conversion

/// <summary>
/// This character replaces any character that CharToPrintable cannot display.
/// </summary>
private const char c_chNondisplayableSubst = '?';

public static bool IsCharDisplayable(char ch)
{
   return ElementaryExtensions.Internal.Console.IsCharDisplayable(ch);
}

public static char CharToPrintable(char ch)
{
   return CharToPrintable(ch, false);
}

/// <summary>
/// The method maps typographic quotes, dashes, guillemets and bullets to ASCII look-alikes first.
/// Other characters are kept when displayable and otherwise replaced with the substitute character.
/// </summary>
public static char CharToPrintable(
   char ch, bool bPreserveCRLF)
{
   switch (ch)
   {
      case '«' : return '<';
      case '»' : return '>';

      case '•' : return '*';

      case '—' : return '-';
      case '–' : return '-';

      case '‘' : return '\'';
      case '’' : return '\'';
      case '“' : return '"';
      case '”' : return '"';

      case '‹' : return '<';
      case '›' : return '>';
   }

   // The mapped characters above return early and never reach the displayability check.
   if (!IsCharDisplayable(ch))
   {
      // CR and LF survive only when bPreserveCRLF is true. Otherwise a non-displayable '\n'
      // becomes '?' like any other such character.
      if (
         (ch != '\r' && ch != '\n')
         ||
         !bPreserveCRLF)
      {
         return c_chNondisplayableSubst;
      }
   }

   return ch;
}

public static string StringToPrintable(string str)
{
   return StringToPrintable(str, false);
}

/// <summary>
/// The result has exactly one output character per input character, so its length equals
/// str.Length. A null str throws when the loop starts.
/// </summary>
public static string StringToPrintable(
   string str, bool bPreserveCRLF)
{
   var strBuilder =
      new System.Text.StringBuilder();

   foreach (char ch in str)
   {
      strBuilder.Append(
         CharToPrintable(ch, bPreserveCRLF));
   }

   return strBuilder.ToString();
}

public static bool TryTranslateKeyCharToUnicode(char keyChar, out char chUnicode)
{
   return ElementaryExtensions.Internal.Console.TryTranslateKeyCharToUnicode(keyChar, out chUnicode);
}

#endregion

#region Clear screen

/// <summary>
/// Clearing under the lock keeps the clear from landing in the middle of another thread's locked
/// output sequence.
/// </summary>
public static void Clear()
{
   lock (SyncObject)
   {
      System.Console.Clear();
   }
}

#endregion

#region PerformSound Signalization, Output Methods, KeyToString Conversion

public static void Beep()
{
   ЄBeeper.PerformSoundSignal(BeepFrequency, BeepDuration);
}

/// <summary>
/// The object is converted with its own ToString, and the string overload then applies the same
/// line splitting and color handling.
/// </summary>
public static void Output(
   ConsoleColor? color, object obj, bool bFeedLine)
{
   ЄArgCheck.VerifyNotNull(obj);

   Output(color, obj.ToString(), bFeedLine);
}

/// <summary>
/// The method writes str in the given color, or in the current color when color is null. Each
/// line-feed-separated piece is written through PerformOutput with its own line feed, and bFeedLine
/// applies only to the final piece.
/// </summary>
public static void Output(
   ConsoleColor? color, string str, bool bFeedLine)
{
   // Once a fatal error has been recorded, the method calls ЄThread.Hang before any argument check
   // or output takes place.
   if (ЄFatalError.ErrorOccured)
      ЄThread.Hang();

   ЄArgCheck.VerifyNotNull(str);

   // A null colorRetention is allowed in a using statement; nothing is disposed for it. When a
   // color is given, the retention object is disposed as the block ends, after the last piece is
   // written.
   lock (SyncObject)
   using
   (
      var colorRetention =
         (color == null) ? null : new ЄConsoleColorRetention(color.Value)
   )
   {
      // The output is split on line feeds,
      //   a carriage return preceding a line feed being dropped,
      //   so that each line is printed separately.
      var   strBuilder =
         new System.Text.StringBuilder();

      // chPrev remembers the last appended character so that a CR directly before an LF can be
      // removed. A lone CR elsewhere stays in the text.
      char? chPrev = null;
      foreach (char ch in str)
      {
         if (ch == '\n')
         {
            // Example: "a\r\nb" writes "a" with a line feed, and then "b" is written by the final
            // call.
            if (chPrev == '\r')
            {
               // Dropping the carriage return
               //   preceding the line feed.
               strBuilder.Length--;
            }

            PerformOutput(strBuilder.ToString(), true);

            strBuilder.Length = 0;

            // The previous character is reset after each line break, so a CR at the start of the
            // next piece is never mistaken for one that precedes an LF.
            chPrev = null;
         }
         else
         {
            chPrev = ch;

            strBuilder.Append(ch);
         }
      }

      // If str ends with "\n", this final piece is empty. With bFeedLine true, that produces one
      // more line break after the last line.
      PerformOutput(
         strBuilder.ToString(), bFeedLine);
   }
}

/// <summary>
/// Format errors from string.Format propagate to the caller after the null checks on strFormat and
/// aobParams.
/// </summary>
public static void Output(
   ConsoleColor? color,
   string strFormat,
   object[] aobParams,
   bool bFeedLine)
{
   ЄArgCheck.VerifyNotNulls(strFormat, aobParams);

   Output(color, string.Format(strFormat, aobParams), bFeedLine);
}

/// <summary>
/// The text is written after making it printable. The trailing line feed is dropped when the text
/// ends exactly at the right edge of the buffer.
/// </summary>
private static void PerformOutput(string str, bool bFeedLine)
{
   // When the output ends exactly at the buffer's right edge,
   //   the cursor has already moved to the next line.
   if (IsInVisualMode && str != "" && ((System.Console.CursorLeft + str.Length) % System.Console.BufferWidth) == 0)
      bFeedLine = false;

   // StringToPrintable keeps the length unchanged, so the wrap test above, based on the raw
   // length, matches what is actually written.
   System.Console.Write(StringToPrintable(str));

   if (bFeedLine)
      System.Console.WriteLine();
}

#endregion

#region Dialog

// Basic dialogs.

public static bool OkCancelDialog(
   bool bInsertBlankLine, string strCaption)
{
   // The lock spans the optional blank line and the whole dialog, so no other locked output can
   // appear between them.
   lock (SyncObject)
   {
      if (bInsertBlankLine)
         Print();

      // OK is the only listed item, bound to Enter. The method returns true only when Dialog
      // reports index 0.
      return
         Dialog(
            strCaption,
            new string[] { DialogItem_Ok },
            new ConsoleKey[] { ConsoleKey.Enter },
            null,
            DialogItem_Cancel) == 0;
   }
}

public static bool YesNoDialog(bool bInsertBlankLine, string strCaption)
{
   lock (SyncObject)
   {
      if (bInsertBlankLine)
         Print();

      // Yes is index 0 and bound to Y, and No is bound to N, so the method returns true only for
      // Yes.
      return
         Dialog(
            strCaption,
            new string[] { DialogItem_Yes, DialogItem_No },
            new ConsoleKey[] { ConsoleKey.Y, ConsoleKey.N },
            null) == 0;
   }
}

/// <summary>
/// The raw index from Dialog is returned: 0 for Yes and 1 for No. Any other result comes from
/// Dialog's handling of the cancel item.
/// </summary>
public static int YesNoCancelDialog(bool bInsertBlankLine, string strCaption)
{
   lock (SyncObject)
   {
      if (bInsertBlankLine)
         Print();

      return
         Dialog(
            strCaption,
            new string[] { DialogItem_Yes, DialogItem_No },
            new ConsoleKey[] { ConsoleKey.Y, ConsoleKey.N },
            null,
            DialogItem_Cancel);
   }
}

// The following dialogs make use of basic dialogs.

public static bool ConfirmRefusalDialog(bool bInsertBlankLine)
{
   // The method reuses OkCancelDialog with the configured refusal caption, so true means the
   // refusal was confirmed with Enter.
   return OkCancelDialog(
      bInsertBlankLine, DialogCaption_ConfirmRefusal);
}

#region "Press key to ..." Dialogs

// "Press ... to ..." dialogs.

// One key case.

public static void PressKeyToDialog(
   bool bInsertBlankLine,
   string strCaptionFmt,
   ConsoleKey key)
{
   // The method forwards with no modifiers, so only the bare key is accepted and shown.
   PressKeyToDialog(
      bInsertBlankLine,
      strCaptionFmt,
      key,
      0);
}

// Two keys case.

public static void PressKeyToDialog_2(
   bool bInsertBlankLine,
   string strCaptionFmt,
   ConsoleKey key_1,
   ConsoleKey key_2)
{
   // Both keys are forwarded without modifiers. The caption format must have placeholders {0} and
   // {1} for the two key names.
   PressKeyToDialog_2(
      bInsertBlankLine,
      strCaptionFmt,
      key_1, 0,
      key_2, 0);
}

// Differentiated keys and modificators case ("Press key...").

public static void PressKeyToDialog(
   bool bInsertBlankLine,
   string strCaptionFmt,
   ConsoleKey key,
   [Optional]ConsoleModifiers modifiers)
{
   // strCaptionFmt must contain {0}, which is filled with the KeyToString text of the expected
   // key. The result is then placed inside DialogEllipsisFmt_PressKeyTo.
   ЄArgCheck.VerifyNotNull(strCaptionFmt);

   lock (SyncObject)
   {
      if (bInsertBlankLine)
         Print();

      Type(
         DialogCaptionColor,
         DialogEllipsisFmt_PressKeyTo,
         string.Format(strCaptionFmt, KeyToString(key, modifiers)));

      try
      {
         // AcceptKey blocks until the expected key arrives, subject to DialogKeyAcceptanceOptions.
         AcceptKey(key, modifiers, DialogKeyAcceptanceOptions);
      }
      catch (ЄConsoleInputPollingEscapeException)
      {
         // Before the escape exception is rethrown, a line feed ends the prompt line so that later
         // output starts on a fresh line. A bare throw keeps the original stack trace.
         Print();
         throw;
      }

      // On normal acceptance, the prompt line is ended the same way.
      Print();
   }
}

// Differentiated keys and modificators case ("Press keys...").

public static void PressKeyToDialog_2(
   bool bInsertBlankLine,
   string strCaptionFmt,
   ConsoleKey key_1,
   [Optional]ConsoleModifiers modifiers_1,
   ConsoleKey key_2,
   [Optional]ConsoleModifiers modifiers_2)
{
   ЄArgCheck.VerifyNotNull(strCaptionFmt);

   lock (SyncObject)
   {
      if (bInsertBlankLine)
         Print();

      Type(
         DialogCaptionColor,
         DialogEllipsisFmt_PressKeyTo,
         string.Format(strCaptionFmt, KeyToString(key_1, modifiers_1), KeyToString(key_2, modifiers_2)));

      try
      {
         // The two keys and their modifiers are passed as parallel arrays. Entry i of the
         // modifiers array belongs to entry i of the keys array.
         AcceptKey(
            new ConsoleKey[] { key_1, key_2 },
            new ConsoleModifiers[] { modifiers_1, modifiers_2 },
            DialogKeyAcceptanceOptions);
      }
      catch (ЄConsoleInputPollingEscapeException)
      {
         Print();
         throw;
      }

      Print();
   }
}

// Specialized "Press key..." dialogs.

public static void PressKeyToContinueDialog(
   bool bInsertBlankLine, ConsoleKey key)
{
   PressKeyToDialog(
      bInsertBlankLine, DialogCaptionFmt_PressKeyToContinue, key);
}

public static void PressKeyToReturnDialog(
   bool bInsertBlankLine, ConsoleKey key)
{
   PressKeyToDialog(
      bInsertBlankLine, DialogCaptionFmt_PressKeyToReturn, key);
}

public static void PressKeyToExitDialog(
   bool bInsertBlankLine, ConsoleKey key)
{
   PressKeyToDialog(
      bInsertBlankLine, DialogCaptionFmt_PressKeyToExit, key);
}

public static void PressKeyToContinueDialog(
   bool bInsertBlankLine, ConsoleKey key, [Optional]ConsoleModifiers modifiers)
{
   PressKeyToDialog(
      bInsertBlankLine, DialogCaptionFmt_PressKeyToContinue, key, modifiers);
}

public static void PressKeyToReturnDialog(
   bool bInsertBlankLine, ConsoleKey key, [Optional]ConsoleModifiers modifiers)
{
   PressKeyToDialog(
      bInsertBlankLine, DialogCaptionFmt_PressKeyToReturn, key, modifiers);
}

public static void PressKeyToExitDialog(
   bool bInsertBlankLine, ConsoleKey key, [Optional]ConsoleModifiers modifiers)
{
   PressKeyToDialog(
      bInsertBlankLine, DialogCaptionFmt_PressKeyToExit, key, modifiers);
}

public static void PressEnterToContinueDialog(bool bInsertBlankLine)
{
   // Enter without modifiers is the only key that continues.
   PressKeyToDialog(
      bInsertBlankLine,
      DialogCaptionFmt_PressKeyToContinue, ConsoleKey.Enter);
}

public static void PressEnterOrEscapeToContinueDialog(
   bool bInsertBlankLine)
{
   // Either Enter or Escape is accepted. The _2 caption format names both keys.
   PressKeyToDialog_2(
      bInsertBlankLine,
      DialogCaptionFmt_PressKeyToContinue_2,
      ConsoleKey.Enter,
      ConsoleKey.Escape);
}

public static void PressEscapeToReturnDialog(bool bInsertBlankLine)
{
   PressKeyToDialog(
      bInsertBlankLine,
      DialogCaptionFmt_PressKeyToReturn, ConsoleKey.Escape);
}

public static void PressEnterOrEscapeToReturnDialog(bool bInsertBlankLine)
{
   PressKeyToDialog_2(
      bInsertBlankLine,
      DialogCaptionFmt_PressKeyToReturn_2,
      ConsoleKey.Enter,
      ConsoleKey.Escape);
}

public static void PressEnterOrEscapeToExitDialog(bool bInsertBlankLine)
{
   PressKeyToDialog_2(
      bInsertBlankLine,
      DialogCaptionFmt_PressKeyToExit_2,
      ConsoleKey.Enter,
      ConsoleKey.Escape);
}

#endregion

#endregion

#region Display Formatting Implementations

#region List Items Formatting

/// <summary>
/// Each TypeAlignedListItemCaption overload forwards to TypeAlignedListItemCaptionEx and passes
/// null for every option it does not expose.
/// </summary>
public static void TypeAlignedListItemCaption(
   string strCaption, int nMaxCaptionLength)
{
   TypeAlignedListItemCaptionEx(
      null,
      null,
      strCaption,
      null,
      nMaxCaptionLength,
      null,
      null);
}

public static void TypeAlignedListItemCaption(
   bool bWithBullet,
   string strCaption, int nMaxCaptionLength)
{
   // With bWithBullet false, the bullet argument is null rather than a character, so the two cases
   // reach TypeAlignedListItemCaptionEx differently.
   TypeAlignedListItemCaptionEx(
      bWithBullet ? ListItemBulletChar : (char?)null,
      null,
      strCaption,
      null,
      nMaxCaptionLength,
      null,
      null);
}

public static void TypeAlignedListItemCaption(
   char bulletChar,
   string strCaption, int nMaxCaptionLength)
{
   TypeAlignedListItemCaptionEx(
      bulletChar,
      null,
      strCaption,
      null,
      nMaxCaptionLength,
      null,
      null);
}

public static void TypeAlignedListItemCaption(
   string strCaption, int nMaxCaptionLength,
   [Optional]string strPairLigament)
{
   // strPairLigament is marked Optional. When the caller omits it, the default for a string is
   // null, and that null is forwarded unchanged.
   TypeAlignedListItemCaptionEx(
      null,
      null,
      strCaption,
      null,
      nMaxCaptionLength,
      strPairLigament,
      null);
}

public static void TypeAlignedListItemCaption(
   bool bWithBullet,
   string strCaption, int nMaxCaptionLength,
   [Optional]string strPairLigament)
{
   TypeAlignedListItemCaptionEx(
      bWithBullet ? ListItemBulletChar : (char?)null,
      null,
      strCaption,
      null,
      nMaxCaptionLength,
      strPairLigament,
      null);
}

public static void TypeAlignedListItemCaption(
   char bulletChar,
   string strCaption, int nMaxCaptionLength,
   [Optional]string strPairLigament)
{
   TypeAlignedListItemCaptionEx(
      bulletChar,
      null,
      strCaption,
      null,
      nMaxCaptionLength,
      strPairLigament,
      null);
}

public static void TypeAlignedListItemCaption(
   string strCaption,
   ConsoleColor? captionColor, int nMaxCaptionLength)
{
   // captionColor may be null, and that null is forwarded unchanged to
   // TypeAlignedListItemCaptionEx.
   TypeAlignedListItemCaptionEx(
      null,
      null,
      strCaption,
      captionColor,
      nMaxCaptionLength,
      null,
      null);
}

public static void TypeAlignedListItemCaption(
   string strCaption,
   ConsoleColor? captionColor, int nMaxCaptionLength,
   [Optional]string strPairLigament)
{
   TypeAlignedListItemCaptionEx(
      null,
      null,
      strCaption,
      captionColor,
      nMaxCaptionLength,
      strPairLigament,
      null);
}

#endregion

#endregion // Display Formatting Implementations

#endregion // Operations

} // public static partial class ЄConsole

#endregion // ЄConsole (partial class)

} // namespace ElementaryExtensions
