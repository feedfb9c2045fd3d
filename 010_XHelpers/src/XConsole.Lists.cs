/*
 * Prints two-column lists to the console, pairing each caption with the value at the same index
 * and lining the values up in one column by padding every caption to the length of the longest
 * one. Most overloads only fill in defaults and pass the call on. All calls end in one of two
 * workers: PrintAlignedList, which pads with spaces and then writes a separator string, or
 * PrintDashAlignedList, which writes a run of dash characters that grows as the caption gets
 * shorter. Equation lists are aligned lists that use the fixed ListItemEquationLigament separator,
 * and bulleted lists pass ListItemBulletChar. Any colour, glyph or separator left null falls back
 * to a ListItem* default. Each worker checks its arguments, may print a blank line, measures the
 * captions and then prints every row while holding the lock on typeof(XConsole).
 */
using System;
using System.Runtime.InteropServices;

namespace XHelpers
{
    /// <summary>
    /// Provides a set of convenient members that combine a printing process with additional visual effects in bulked operation scenarios.
    /// </summary>
    public static partial class XConsole
    {
        /// <summary>
        /// The value is read and written under _CancellationSyncObject_. The setter calls
        /// XBeeper.VerifyDuration before it takes the lock, so if validation throws, the stored
        /// duration is left unchanged.
        /// </summary>
        public static int CancellationBeepDuration
        {
            get
            {
                lock (_CancellationSyncObject_)
                    return _CancellationBeepDuration_;
            }
            set
            {
                XBeeper.VerifyDuration(value);
                lock (_CancellationSyncObject_)
                    _CancellationBeepDuration_ = value;
            }
        }

        /// <summary>
        /// Prints the optional list heading through PrintListCaption and then the rows. It passes
        /// false on to the list call, so a requested blank line appears once, above the heading,
        /// and never between the heading and the first row. A null caption leaves only the blank
        /// line.
        /// </summary>
        public static void PrintAlignedBulletedList(bool insertBlankLine, [Optional] string caption, string[] captions, string[] values)
        {
            PrintListCaption(insertBlankLine, caption);
            PrintAlignedBulletedList(false, captions, values);
        }
        public static void PrintAlignedBulletedList(bool insertBlankLine, string[] captions, string[] values)
        {
            // All of the optional slots are passed as null (caption colour, value colour,
            // separator and separator colour), so each one falls back to its ListItem* default
            // further down the chain.
            PrintAlignedBulletedList(insertBlankLine, captions, null, values, null, null, null);
        }
        /// <summary>
        /// A non-null pairLigament replaces the ListItemPairLigament text. Its colour still comes
        /// from ListItemPairLigamentColor, because pairLigamentColor is passed as null.
        /// </summary>
        public static void PrintAlignedBulletedList(bool insertBlankLine, string[] captions, string[] values, [Optional] string pairLigament)
        {
            PrintAlignedBulletedList(insertBlankLine, captions, null, values, null, pairLigament, null);
        }
        /// <summary>
        /// Overloads are told apart by where the colour sits: a colour right after captions is the
        /// caption colour, and a colour right after values is the value colour.
        /// </summary>
        public static void PrintAlignedBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values)
        {
            PrintAlignedBulletedList(insertBlankLine, captions, captionColor, values, null, null, null);
        }
        public static void PrintAlignedBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, [Optional] string pairLigament)
        {
            PrintAlignedBulletedList(insertBlankLine, captions, captionColor, values, null, pairLigament, null);
        }
        public static void PrintAlignedBulletedList(bool insertBlankLine, string[] captions, string[] values, ConsoleColor? valueColor)
        {
            PrintAlignedBulletedList(insertBlankLine, captions, null, values, valueColor, null, null);
        }
        public static void PrintAlignedBulletedList(bool insertBlankLine, string[] captions, string[] values, ConsoleColor? valueColor, [Optional] string pairLigament)
        {
            PrintAlignedBulletedList(insertBlankLine, captions, null, values, valueColor, pairLigament, null);
        }
        public static void PrintAlignedBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor)
        {
            PrintAlignedBulletedList(insertBlankLine, captions, captionColor, values, valueColor, null, null);
        }
        public static void PrintAlignedBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, [Optional] string pairLigament)
        {
            PrintAlignedBulletedList(insertBlankLine, captions, captionColor, values, valueColor, pairLigament, null);
        }
        /// <summary>
        /// The complete bulleted overload. It fixes the bullet to ListItemBulletChar and passes a
        /// null bullet colour, so OutputAlignedListItemCaption draws the bullet in
        /// ListItemBulletColor.
        /// </summary>
        public static void PrintAlignedBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, [Optional] string pairLigament, ConsoleColor? pairLigamentColor)
        {
            PrintAlignedList(insertBlankLine, captions, captionColor, values, valueColor, ListItemBulletChar, null, pairLigament, pairLigamentColor);
        }

        /// <summary>
        /// Writes the heading first, then the bulleted equation rows with false, so the blank line
        /// is printed only before the heading.
        /// </summary>
        public static void PrintEquationBulletedList(bool insertBlankLine, [Optional] string caption, string[] captions, string[] values)
        {
            PrintListCaption(insertBlankLine, caption);
            PrintEquationBulletedList(false, captions, values);
        }
        public static void PrintEquationBulletedList(bool insertBlankLine, string[] captions, string[] values)
        {
            PrintEquationBulletedList(insertBlankLine, captions, null, values, null, null);
        }
        public static void PrintEquationBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values)
        {
            PrintEquationBulletedList(insertBlankLine, captions, captionColor, values, null, null);
        }
        public static void PrintEquationBulletedList(bool insertBlankLine, string[] captions, string[] values, ConsoleColor? valueColor)
        {
            PrintEquationBulletedList(insertBlankLine, captions, null, values, valueColor, null);
        }
        public static void PrintEquationBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor)
        {
            PrintEquationBulletedList(insertBlankLine, captions, captionColor, values, valueColor, null);
        }
        public static void PrintEquationBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, ConsoleColor? equationLigamentColor)
        {
            // The separator colour is defaulted to ListItemEquationLigamentColor here, before the
            // call goes on. The bullet is always ListItemBulletChar, and its colour is left to the
            // default.
            PrintEquationList(insertBlankLine, captions, captionColor, values, valueColor, ListItemBulletChar, null, equationLigamentColor ?? ListItemEquationLigamentColor);
        }

        /// <summary>
        /// Writes the heading and then the rows. The blank line goes before the heading only.
        /// </summary>
        public static void PrintEquationList(bool insertBlankLine, [Optional] string caption, string[] captions, string[] values)
        {
            PrintListCaption(insertBlankLine, caption);
            PrintEquationList(false, captions, values);
        }
        public static void PrintEquationList(bool insertBlankLine, string[] captions, string[] values)
        {
            PrintEquationList(insertBlankLine, captions, null, values, null, null);
        }
        public static void PrintEquationList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values)
        {
            PrintEquationList(insertBlankLine, captions, captionColor, values, null, null);
        }
        public static void PrintEquationList(bool insertBlankLine, string[] captions, string[] values, ConsoleColor? valueColor)
        {
            PrintEquationList(insertBlankLine, captions, null, values, valueColor, null);
        }
        public static void PrintEquationList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor)
        {
            PrintEquationList(insertBlankLine, captions, captionColor, values, valueColor, null);
        }
        public static void PrintEquationList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, ConsoleColor? equationLigamentColor)
        {
            // Passes null for both bulletChar and bulletColor. OutputAlignedListItemCaption writes
            // a bullet only when bulletChar is non-null, so these rows have no bullet.
            PrintEquationList(insertBlankLine, captions, captionColor, values, valueColor, null, null, equationLigamentColor);
        }
        public static void PrintEquationList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, char? bulletChar, ConsoleColor? bulletColor, ConsoleColor? equationLigamentColor)
        {
            // An equation list is an aligned list whose separator text is always
            // ListItemEquationLigament. Callers of this family can change only the separator's
            // colour, never its text.
            PrintAlignedList(insertBlankLine, captions, captionColor, values, valueColor, bulletChar, bulletColor, ListItemEquationLigament, equationLigamentColor ?? ListItemEquationLigamentColor);
        }


        /// <summary>
        /// Writes the heading and then the rows, passing false so the blank line is not printed a
        /// second time.
        /// </summary>
        public static void PrintAlignedList(bool insertBlankLine, [Optional] string caption, string[] captions, string[] values)
        {
            PrintListCaption(insertBlankLine, caption);
            PrintAlignedList(false, captions, values);
        }
        public static void PrintAlignedList(bool insertBlankLine, string[] captions, string[] values)
        {
            // Every optional slot is null: no bullet, default colours, and ListItemPairLigament as
            // the separator.
            PrintAlignedList(insertBlankLine, captions, null, values, null, null, null, null, null);
        }
        public static void PrintAlignedList(bool insertBlankLine, string[] captions, string[] values, [Optional] string pairLigament)
        {
            // pairLigament replaces the default separator text for every row. The bullet stays
            // off.
            PrintAlignedList(insertBlankLine, captions, null, values, null, null, null, pairLigament, null);
        }
        public static void PrintAlignedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values)
        {
            PrintAlignedList(insertBlankLine, captions, captionColor, values, null, null, null, null, null);
        }
        public static void PrintAlignedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, [Optional] string pairLigament)
        {
            PrintAlignedList(insertBlankLine, captions, captionColor, values, null, null, null, pairLigament, null);
        }
        public static void PrintAlignedList(bool insertBlankLine, string[] captions, string[] values, ConsoleColor? valueColor)
        {
            PrintAlignedList(insertBlankLine, captions, null, values, valueColor, null, null, null, null);
        }
        public static void PrintAlignedList(bool insertBlankLine, string[] captions, string[] values, ConsoleColor? valueColor, [Optional] string pairLigament)
        {
            PrintAlignedList(insertBlankLine, captions, null, values, valueColor, null, null, pairLigament, null);
        }
        public static void PrintAlignedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor)
        {
            PrintAlignedList(insertBlankLine, captions, captionColor, values, valueColor, null, null, null, null);
        }
        public static void PrintAlignedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, [Optional] string pairLigament)
        {
            PrintAlignedList(insertBlankLine, captions, captionColor, values, valueColor, null, null, pairLigament, null);
        }
        /// <summary>
        /// Core worker for every aligned and equation list in this file. It validates the arrays,
        /// optionally prints a blank line, computes the shared caption width, and then writes one
        /// row per index. Each row is the caption segment from OutputAlignedListItemCaption
        /// followed by the value.
        /// </summary>
        public static void PrintAlignedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, char? bulletChar, ConsoleColor? bulletColor, [Optional] string pairLigament, ConsoleColor? pairLigamentColor)
        {
            // Every argument check runs before anything is printed, so a rejected call writes
            // nothing.
            XArgCheck.VerifyNotNulls(captions, values);
            XArgCheck.VerifyNotNulls(captions);
            XArgCheck.VerifyNotNulls(values);
            // The captions and values must pair up one to one. For example, three captions with
            // two values throws XArgCheck.ArgumentException_IncorrectArguments.
            if (captions.Length != values.Length)
                throw XArgCheck.ArgumentException_IncorrectArguments;

            // The blank line is printed before the width is measured and before the lock is taken.
            if(insertBlankLine)
                Print();

            // The width shared by all rows. For captions "Id", "Name" and "Address" it is 7, so
            // "Id" gets 5 padding spaces and "Name" gets 3, and every value starts in the same
            // column.
            int maxCaptionLength = XString.MaxLength(captions);
            // Synchronize the printing of the following list
            lock (typeof(XConsole))
            {
                // OutputAlignedListItemCaption takes this same typeof(XConsole) lock again.
                // Monitor locks are reentrant, so the nested lock does not deadlock. Holding the
                // outer lock across the whole loop keeps this list's rows together against other
                // code that locks the same object.
                for (int i = 0; i < captions.Length; i++)
                {
                    // Writes the bullet, the caption, the padding and the separator for index i.
                    // The values element at the same index follows.
                    OutputAlignedListItemCaption(bulletChar, bulletColor, XArray.GetAtZeroBasedIndex(captions, i), captionColor, maxCaptionLength, pairLigament, pairLigamentColor);
                    // A null valueColor falls back to ListItemValueColor for every value in the
                    // list.
                    Print(valueColor ?? ListItemValueColor, XArray.GetAtZeroBasedIndex(values, i));
                }
            }
        }


        /// <summary>
        /// Writes the heading and then the dash-aligned bulleted rows, with the blank line only
        /// before the heading.
        /// </summary>
        public static void PrintDashAlignedBulletedList(bool insertBlankLine, [Optional] string caption, string[] captions, string[] values)
        {
            PrintListCaption(insertBlankLine, caption);
            PrintDashAlignedBulletedList(false, captions, values);
        }
        public static void PrintDashAlignedBulletedList(bool insertBlankLine, string[] captions, string[] values)
        {
            // The dash character, the dash colour and both text colours are null, so the ListItem*
            // defaults apply.
            PrintDashAlignedBulletedList(insertBlankLine, captions, null, values, null, null, null);
        }
        public static void PrintDashAlignedBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values)
        {
            PrintDashAlignedBulletedList(insertBlankLine, captions, captionColor, values, null, null, null);
        }
        public static void PrintDashAlignedBulletedList(bool insertBlankLine, string[] captions, string[] values, ConsoleColor? valueColor)
        {
            PrintDashAlignedBulletedList(insertBlankLine, captions, null, values, valueColor, null, null);
        }
        public static void PrintDashAlignedBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor)
        {
            PrintDashAlignedBulletedList(insertBlankLine, captions, captionColor, values, valueColor, null, null);
        }
        public static void PrintDashAlignedBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, ConsoleColor? dashColor)
        {
            // Only the dash colour is given. A null dashChar lets ListItemDashChar be used.
            PrintDashAlignedBulletedList(insertBlankLine, captions, captionColor, values, valueColor, null, dashColor);
        }
        public static void PrintDashAlignedBulletedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, char? dashChar, ConsoleColor? dashColor)
        {
            // Fixes the bullet to ListItemBulletChar with the default bullet colour, then hands
            // the dash settings to the dash worker.
            PrintDashAlignedList(insertBlankLine, captions, captionColor, values, valueColor, ListItemBulletChar, null, dashChar, dashColor);
        }

        /// <summary>
        /// Writes the heading and then the dash-aligned rows without a bullet, with the blank line
        /// only before the heading.
        /// </summary>
        public static void PrintDashAlignedList(bool insertBlankLine, [Optional] string caption, string[] captions, string[] values)
        {
            PrintListCaption(insertBlankLine, caption);
            PrintDashAlignedList(false, captions, values);
        }
        public static void PrintDashAlignedList(bool insertBlankLine, string[] captions, string[] values)
        {
            // No bullet, default colours and the default dash character.
            PrintDashAlignedList(insertBlankLine, captions, null, values, null, null, null, null, null);
        }
        public static void PrintDashAlignedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values)
        {
            PrintDashAlignedList(insertBlankLine, captions, captionColor, values, null, null, null, null, null);
        }
        public static void PrintDashAlignedList(bool insertBlankLine, string[] captions, string[] values, ConsoleColor? valueColor)
        {
            PrintDashAlignedList(insertBlankLine, captions, null, values, valueColor, null, null, null, null);
        }
        public static void PrintDashAlignedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor)
        {
            PrintDashAlignedList(insertBlankLine, captions, captionColor, values, valueColor, null, null, null, null);
        }
        public static void PrintDashAlignedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, ConsoleColor? dashColor)
        {
            PrintDashAlignedList(insertBlankLine, captions, captionColor, values, valueColor, null, null, null, dashColor);
        }
        /// <summary>
        /// Dash-aligned counterpart of PrintAlignedList. It has the same validation, blank-line
        /// handling, width computation and locking. The only difference is that each caption
        /// segment comes from OutputDashAlignedListItemCaption, which fills the gap with dashes
        /// instead of spaces and a separator.
        /// </summary>
        public static void PrintDashAlignedList(bool insertBlankLine, string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, char? bulletChar, ConsoleColor? bulletColor, char? dashChar, ConsoleColor? dashColor)
        {
            XArgCheck.VerifyNotNulls(captions, values);
            XArgCheck.VerifyNotNulls(captions);
            XArgCheck.VerifyNotNulls(values);
            // The lengths must match, just as in the aligned worker. Unequal arrays throw before
            // any output.
            if (captions.Length != values.Length)
                throw XArgCheck.ArgumentException_IncorrectArguments;

            if (insertBlankLine)
                Print();

            // The longest caption sets the dash-run lengths. With "Id" and "Name" the width is 4,
            // so "Id" gets LongDashLength + 2 dashes and "Name" gets LongDashLength dashes.
            int maxCaptionLength = XString.MaxLength(captions);
            // Synchronize the printing of the following list
            lock (typeof(XConsole))
            {
                // The dash caption writer takes this same lock inside the loop. The reentrant
                // Monitor lock lets that nesting succeed while the whole list stays one unit.
                for (int i = 0; i < captions.Length; i++)
                {
                    OutputDashAlignedListItemCaption(bulletChar, bulletColor, XArray.GetAtZeroBasedIndex(captions, i), captionColor, maxCaptionLength, dashChar, dashColor);
                    // The value is written after the dash run, in valueColor or
                    // ListItemValueColor.
                    Print(valueColor ?? ListItemValueColor, XArray.GetAtZeroBasedIndex(values, i));
                }
            }
        }


        /// <summary>
        /// Overloads without insertBlankLine pass false, so no blank line is printed before the
        /// heading or rows.
        /// </summary>
        public static void PrintEquationBulletedList([Optional] string caption, string[] captions, string[] values)
        {
            PrintEquationBulletedList(false, caption, captions, values);
        }
        /// <summary>
        /// Forwards with false for the blank line. Everything else is left to the defaults.
        /// </summary>
        public static void PrintEquationBulletedList(string[] captions, string[] values)
        {
            PrintEquationBulletedList(false, captions, values);
        }
        public static void PrintEquationBulletedList(string[] captions, ConsoleColor? captionColor, string[] values)
        {
            PrintEquationBulletedList(false, captions, captionColor, values);
        }
        public static void PrintEquationBulletedList(string[] captions, string[] values, ConsoleColor? valueColor)
        {
            PrintEquationBulletedList(false, captions, values, valueColor);
        }
        public static void PrintEquationBulletedList(string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor)
        {
            PrintEquationBulletedList(false, captions, captionColor, values, valueColor);
        }
        /// <summary>
        /// Forwards all colours with false for the blank line. A null separator colour still
        /// becomes ListItemEquationLigamentColor further down the chain.
        /// </summary>
        public static void PrintEquationBulletedList(string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, ConsoleColor? equationLigamentColor)
        {
            PrintEquationBulletedList(false, captions, captionColor, values, valueColor, equationLigamentColor);
        }

        /// <summary>
        /// The blank line and the heading are independent. A null caption skips only the heading,
        /// and any non-null caption, including a short or blank one, goes to
        /// PrintInformationCaption.
        /// </summary>
        public static void PrintListCaption(bool insertBlankLine, [Optional] string caption)
        {
            if (insertBlankLine)
                Print();
            if (caption != null)
                PrintInformationCaption(caption);
        }

          
        /// <summary>
        /// Writes the caption half of one aligned row. The bullet is optional; the caption is
        /// followed by enough spaces to reach maxCaptionLength and then by the separator. Because
        /// caption.Length is read, the caption must not be null.
        /// </summary>
        public static void OutputAlignedListItemCaption(char? bulletChar, ConsoleColor? bulletColor, string caption, ConsoleColor? captionColor, int maxCaptionLength, [Optional] string pairLigament, ConsoleColor? pairLigamentColor)
        {
            // Synchronize the printing of the caption
            lock (typeof(XConsole))
            {
                // The bullet is written with a trailing space through the "{0} " format, in
                // bulletColor or ListItemBulletColor.
                if (bulletChar != null)
                    Output(bulletColor ?? ListItemBulletColor, "{0} ", bulletChar);
                Output(captionColor ?? ListItemCaptionColor, caption);
                // Pads the caption up to the shared width. The workers pass the longest caption's
                // length, so the difference is never negative there. For example, "Id" with a
                // width of 7 gets 5 spaces.
                Output(new String(' ', XArith.ConfinePositive(maxCaptionLength - caption.Length)));
                // Each null falls back separately: the text to ListItemPairLigament and the colour
                // to ListItemPairLigamentColor.
                Output(pairLigamentColor ?? ListItemPairLigamentColor, pairLigament ?? ListItemPairLigament);
            }
        }
        /// <summary>
        /// Writes the caption half of one dash-aligned row: an optional bullet, the caption, then a
        /// space, a run of dashes and another space. The dash run is LongDashLength plus however
        /// many characters the caption is short of maxCaptionLength.
        /// </summary>
        public static void OutputDashAlignedListItemCaption(char? bulletChar, ConsoleColor? bulletColor, string caption, ConsoleColor? captionColor, int maxCaptionLength, char? dashChar, ConsoleColor? dashColor)
        {
            // Synchronize the printing of the caption
            lock (typeof(XConsole))
            {
                if (bulletChar != null)
                    Output(bulletColor ?? ListItemBulletColor, "{0} ", bulletChar);
                Output(captionColor ?? ListItemCaptionColor, caption);
                // The extra dashes make up for short captions. "Id" with a width of 4 gets
                // LongDashLength + 2 dashes, and "Name" gets LongDashLength, so both segments are
                // 6 + LongDashLength characters wide and the values line up.
                Output(dashColor ?? ListItemDashColor, " {0} ", new String(dashChar ?? ListItemDashChar, LongDashLength + XArith.ConfinePositive(maxCaptionLength - caption.Length)));
            }
        }
        
        
        /// <summary>
        /// Same as the heading overload above, with false for the blank line.
        /// </summary>
        public static void PrintAlignedBulletedList([Optional] string caption, string[] captions, string[] values)
        {
            PrintAlignedBulletedList(false, caption, captions, values);
        }
        public static void PrintAlignedBulletedList(string[] captions, string[] values)
        {
            PrintAlignedBulletedList(false, captions, values);
        }
        /// <summary>
        /// Passes the custom separator through with no blank line and the default bullet.
        /// </summary>
        public static void PrintAlignedBulletedList(string[] captions, string[] values, [Optional] string pairLigament)
        {
            PrintAlignedBulletedList(false, captions, values, pairLigament);
        }
        public static void PrintAlignedBulletedList(string[] captions, ConsoleColor? captionColor, string[] values)
        {
            PrintAlignedBulletedList(false, captions, captionColor, values);
        }
        public static void PrintAlignedBulletedList(string[] captions, ConsoleColor? captionColor, string[] values, [Optional] string pairLigament)
        {
            PrintAlignedBulletedList(false, captions, captionColor, values, pairLigament);
        }
        public static void PrintAlignedBulletedList(string[] captions, string[] values, ConsoleColor? valueColor)
        {
            PrintAlignedBulletedList(false, captions, values, valueColor);
        }
        public static void PrintAlignedBulletedList(string[] captions, string[] values, ConsoleColor? valueColor, [Optional] string pairLigament)
        {
            PrintAlignedBulletedList(false, captions, values, valueColor, pairLigament);
        }
        public static void PrintAlignedBulletedList(string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor)
        {
            PrintAlignedBulletedList(false, captions, captionColor, values, valueColor);
        }
        /// <summary>
        /// Passes both colours and the separator through with false for the blank line. The
        /// separator colour stays at its default.
        /// </summary>
        public static void PrintAlignedBulletedList(string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, [Optional] string pairLigament)
        {
            PrintAlignedBulletedList(false, captions, captionColor, values, valueColor, pairLigament);
        }


        /// <summary>
        /// Forwards with false for the blank line, so the heading, if any, is printed directly
        /// before the equation rows.
        /// </summary>
        public static void PrintEquationList([Optional] string caption, string[] captions, string[] values)
        {
            PrintEquationList(false, caption, captions, values);
        }
        public static void PrintEquationList(string[] captions, string[] values)
        {
            PrintEquationList(false, captions, values);
        }
        public static void PrintEquationList(string[] captions, ConsoleColor? captionColor, string[] values)
        {
            PrintEquationList(false, captions, captionColor, values);
        }
        public static void PrintEquationList(string[] captions, string[] values, ConsoleColor? valueColor)
        {
            PrintEquationList(false, captions, values, valueColor);
        }
        public static void PrintEquationList(string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor)
        {
            PrintEquationList(false, captions, captionColor, values, valueColor);
        }
        public static void PrintEquationList(string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, ConsoleColor? equationLigamentColor)
        {
            PrintEquationList(false, captions, captionColor, values, valueColor, equationLigamentColor);
        }
        /// <summary>
        /// The only overload without insertBlankLine that can set a bullet on an equation list. It
        /// forwards everything with false.
        /// </summary>
        public static void PrintEquationList(string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, char? bulletChar, ConsoleColor? bulletColor, ConsoleColor? equationLigamentColor)
        {
            PrintEquationList(false, captions, captionColor, values, valueColor, bulletChar, bulletColor, equationLigamentColor);
        }


        /// <summary>
        /// Forwards with false for the blank line, then writes the heading and the dash-aligned
        /// bulleted rows.
        /// </summary>
        public static void PrintDashAlignedBulletedList([Optional] string caption, string[] captions, string[] values)
        {
            PrintDashAlignedBulletedList(false, caption, captions, values);
        }
        public static void PrintDashAlignedBulletedList(string[] captions, string[] values)
        {
            PrintDashAlignedBulletedList(false, captions, values);
        }
        public static void PrintDashAlignedBulletedList(string[] captions, ConsoleColor? captionColor, string[] values)
        {
            PrintDashAlignedBulletedList(false, captions, captionColor, values);
        }
        public static void PrintDashAlignedBulletedList(string[] captions, string[] values, ConsoleColor? valueColor)
        {
            PrintDashAlignedBulletedList(false, captions, values, valueColor);
        }
        public static void PrintDashAlignedBulletedList(string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor)
        {
            PrintDashAlignedBulletedList(false, captions, captionColor, values, valueColor);
        }
        /// <summary>
        /// Forwards the dash colour with false for the blank line. The dash character stays at
        /// ListItemDashChar.
        /// </summary>
        public static void PrintDashAlignedBulletedList(string[] captions, ConsoleColor? captionColor, string[] values, ConsoleColor? valueColor, ConsoleColor? dashColor)
        {
            PrintDashAlignedBulletedList(false, captions, captionColor, values, valueColor, dashColor);
        }


        /// <summary>
        /// Shorthand overloads that pass null for every remaining argument of the five-argument
        /// OutputArrowedCaption.
        /// </summary>
        public static void OutputArrowedCaption([Optional] string caption) => OutputArrowedCaption(caption, null, null, null, null);
        public static void OutputArrowedCaption(string caption, ConsoleColor? captionColor) => OutputArrowedCaption(caption, captionColor, null, null, null);
    }
}
