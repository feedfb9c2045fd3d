/*
 * Writes two-column lists to the console, one row per caption and value, with the captions padded
 * so that every separator and value starts in the same column. The short overloads only fill in
 * arguments and hand off to the Ex methods. In the Ex methods, null means "use the class default"
 * and a bullet of '\0' means "no bullet". PrintAlignedListEx and PrintDashAlignedListEx check the
 * two arrays, measure the widest caption once, and then write every row while holding SyncObject.
 * Each row's caption part comes from the matching Type...CaptionEx method, and the value is
 * written with Print. A lock-guarded static callback property is also kept here.
 */
using System;
using System.Runtime.InteropServices;

namespace ElementaryExtensions
{
    public static partial class ЄConsole
    {
        #region TypeAlignedListItemCaption method overloads

        /// <summary>
        /// With true the bullet is the default ListItemBulletChar. False becomes '\0', which the Ex
        /// method reads as an explicit "no bullet" that overrides ListBulletedByDefault. Bullet
        /// color and ligament are left null, so their class defaults apply.
        /// </summary>
        public static void TypeAlignedListItemCaption(
            bool bWithBullet, string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength)
        {
            TypeAlignedListItemCaptionEx(
                bWithBullet ? ListItemBulletChar : '\0', null,
                strCaption, captionColor, nMaxCaptionLength, null, null);
        }

        /// <summary>
        /// Any non-'\0' character is typed as the bullet even when ListBulletedByDefault is off.
        /// Passing '\0' suppresses the bullet.
        /// </summary>
        public static void TypeAlignedListItemCaption(
            char bulletChar, string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength)
        {
            TypeAlignedListItemCaptionEx(
                bulletChar, null, strCaption, captionColor, nMaxCaptionLength, null, null);
        }

        /// <summary>
        /// Same as the bool overload above, plus a ligament. A null ligament falls back to
        /// ListItemPairLigament. A call that leaves out the ligament argument binds to the
        /// four-parameter overload, because C# prefers the candidate that needs no omitted optional
        /// arguments.
        /// </summary>
        public static void TypeAlignedListItemCaption(
            bool bWithBullet, string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength,
            [Optional] string strPairLigament)
        {
            TypeAlignedListItemCaptionEx(
                bWithBullet ? ListItemBulletChar : '\0', null,
                strCaption, captionColor, nMaxCaptionLength, strPairLigament, null);
        }

        /// <summary>
        /// Char-bullet form with a ligament. The ligament's color is always left to
        /// ListItemPairLigamentColor.
        /// </summary>
        public static void TypeAlignedListItemCaption(
            char bulletChar, string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength,
            [Optional] string strPairLigament)
        {
            TypeAlignedListItemCaptionEx(
                bulletChar, null, strCaption, captionColor, nMaxCaptionLength, strPairLigament, null);
        }

        #endregion

        /// <summary>
        /// Writes only the left part of a row: bullet, caption, padding and ligament. No line break
        /// is written, so the caller writes the value right after it on the same line. Bullet rule:
        /// a null bulletChar defers to ListBulletedByDefault, '\0' means none, and any other char
        /// is used. strCaption must not be null because its Length is read for the padding.
        /// </summary>
        public static void TypeAlignedListItemCaptionEx(
            char? bulletChar, ConsoleColor? bulletColor,
            string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength,
            [Optional] string strPairLigament, ConsoleColor? pairLigamentColor)
        {
            // Keeps the pieces of one caption together against other code that locks SyncObject.
            // C# lock is reentrant, so PrintAlignedListEx can call this while it already holds the
            // same lock.
            lock (SyncObject)
            {
                // Three cases. A real char prints that char. '\0' prints nothing. Null prints
                // ListItemBulletChar only when ListBulletedByDefault is true.
                if ((bulletChar != null && bulletChar != '\0') || (bulletChar == null && ListBulletedByDefault))
                {
                    // The bullet is followed by one space. When bulletChar is null here, the
                    // default bullet char is the one typed.
                    Type(
                        bulletColor ?? ListItemBulletColor,
                        "{0} ",
                        bulletChar ?? ListItemBulletChar);
                }

                Type(captionColor ?? ListItemCaptionColor, strCaption);
                
                // Padding is the gap up to nMaxCaptionLength. For example, width 7 and caption
                // "Id" give 5 spaces. A caption longer than the width gets 0 spaces, because
                // Math.Max keeps the count from going negative, and that row's ligament is pushed
                // right.
                Type(new string(' ', System.Math.Max(nMaxCaptionLength - strCaption.Length, 0)));

                // Because it comes straight after the padding, the ligament starts in the same
                // column on every row whose caption fits the width.
                Type(pairLigamentColor ?? ListItemPairLigamentColor, strPairLigament ?? ListItemPairLigament);
            }
        }

        #region PrintAlignedList method overloads

        /// <summary>
        /// Every overload in this region passes null for bullet color and ligament color. Where a
        /// color argument appears, its position tells which column it colors: after the captions it
        /// is the caption color, after the values it is the value color. With no bullet argument
        /// the bullet is left to ListBulletedByDefault.
        /// </summary>
        public static void PrintAlignedList(string[] astrCaptions, string[] astrValues)
        {
            PrintAlignedListEx(
                null, null, astrCaptions, null, astrValues, null, null, null);
        }

        /// <summary>
        /// False maps to '\0' and turns bullets off for every row, whatever ListBulletedByDefault
        /// says.
        /// </summary>
        public static void PrintAlignedList(
            bool bBulleted, string[] astrCaptions, string[] astrValues)
        {
            PrintAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, null, astrValues, null, null, null);
        }

        /// <summary>
        /// The given char is used as the bullet on every row. '\0' disables bullets.
        /// </summary>
        public static void PrintAlignedList(
            char bulletChar, string[] astrCaptions, string[] astrValues)
        {
            PrintAlignedListEx(
                bulletChar, null, astrCaptions, null, astrValues, null, null, null);
        }

        /// <summary>
        /// Null here and in the ligament overloads below means each row uses ListItemPairLigament.
        /// </summary>
        public static void PrintAlignedList(
            string[] astrCaptions, string[] astrValues, [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                null, null, astrCaptions, null, astrValues, null, strPairLigament, null);
        }

        public static void PrintAlignedList(
            bool bBulleted, string[] astrCaptions, string[] astrValues, [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, null, astrValues, null, strPairLigament, null);
        }

        public static void PrintAlignedList(
            char bulletChar, string[] astrCaptions, string[] astrValues, [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                bulletChar, null, astrCaptions, null, astrValues, null, strPairLigament, null);
        }

        /// <summary>
        /// The caption color applies to all captions. Null falls back to ListItemCaptionColor.
        /// </summary>
        public static void PrintAlignedList(
            string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues)
        {
            PrintAlignedListEx(
                null, null, astrCaptions, captionColor, astrValues, null, null, null);
        }

        public static void PrintAlignedList(
            bool bBulleted, string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues)
        {
            PrintAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, captionColor, astrValues, null, null, null);
        }

        public static void PrintAlignedList(
            char bulletChar, string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues)
        {
            PrintAlignedListEx(
                bulletChar, null, astrCaptions, captionColor, astrValues, null, null, null);
        }

        public static void PrintAlignedList(
            string[] astrCaptions, ConsoleColor? captionColor,
            string[] astrValues, [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                null, null, astrCaptions, captionColor, astrValues, null, strPairLigament, null);
        }

        public static void PrintAlignedList(
            bool bBulleted, string[] astrCaptions, ConsoleColor? captionColor,
            string[] astrValues, [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, captionColor, astrValues, null, strPairLigament, null);
        }

        public static void PrintAlignedList(
            char bulletChar, string[] astrCaptions, ConsoleColor? captionColor,
            string[] astrValues, [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                bulletChar, null, astrCaptions, captionColor, astrValues, null, strPairLigament, null);
        }

        /// <summary>
        /// The value color applies to all values. Null falls back to ListItemValueColor.
        /// </summary>
        public static void PrintAlignedList(
            string[] astrCaptions, string[] astrValues, ConsoleColor? valueColor)
        {
            PrintAlignedListEx(
                null, null, astrCaptions, null, astrValues, valueColor, null, null);
        }

        public static void PrintAlignedList(
            bool bBulleted, string[] astrCaptions, string[] astrValues, ConsoleColor? valueColor)
        {
            PrintAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, null, astrValues, valueColor, null, null);
        }

        public static void PrintAlignedList(
            char bulletChar, string[] astrCaptions, string[] astrValues, ConsoleColor? valueColor)
        {
            PrintAlignedListEx(
                bulletChar, null, astrCaptions, null, astrValues, valueColor, null, null);
        }

        public static void PrintAlignedList(
            string[] astrCaptions, string[] astrValues, ConsoleColor? valueColor, [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                null, null, astrCaptions, null, astrValues, valueColor, strPairLigament, null);
        }

        public static void PrintAlignedList(
            bool bBulleted, string[] astrCaptions, string[] astrValues, ConsoleColor? valueColor,
            [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, null, astrValues, valueColor, strPairLigament, null);
        }

        public static void PrintAlignedList(
            char bulletChar, string[] astrCaptions, string[] astrValues, ConsoleColor? valueColor,
            [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                bulletChar, null, astrCaptions, null, astrValues, valueColor, strPairLigament, null);
        }

        /// <summary>
        /// Both column colors given, bullets left to the default setting.
        /// </summary>
        public static void PrintAlignedList(
            string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues, ConsoleColor? valueColor)
        {
            PrintAlignedListEx(
                null, null, astrCaptions, captionColor, astrValues, valueColor, null, null);
        }

        public static void PrintAlignedList(
            bool bBulleted, string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues,
            ConsoleColor? valueColor)
        {
            PrintAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, captionColor, astrValues, valueColor, null, null);
        }

        public static void PrintAlignedList(
            char bulletChar, string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues,
            ConsoleColor? valueColor)
        {
            PrintAlignedListEx(
                bulletChar, null, astrCaptions, captionColor, astrValues, valueColor, null, null);
        }

        public static void PrintAlignedList(
            string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues, ConsoleColor? valueColor,
            [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                null, null, astrCaptions, captionColor, astrValues, valueColor, strPairLigament, null);
        }

        public static void PrintAlignedList(
            bool bBulleted, string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues,
            ConsoleColor? valueColor, [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, captionColor, astrValues, valueColor, strPairLigament, null);
        }

        /// <summary>
        /// The fullest short form. Only bullet color and ligament color stay at their defaults.
        /// </summary>
        public static void PrintAlignedList(
            char bulletChar, string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues,
            ConsoleColor? valueColor, [Optional] string strPairLigament)
        {
            PrintAlignedListEx(
                bulletChar, null, astrCaptions, captionColor, astrValues, valueColor, strPairLigament, null);
        }

        #endregion

        /// <summary>
        /// Order matters. The null checks and the length check all run before anything is written,
        /// so a bad argument throws without printing a partial list. The widest caption is measured
        /// once across all captions and passed to every row, which is what lines the rows up.
        /// </summary>
        public static void PrintAlignedListEx(
            char? bulletChar, ConsoleColor? bulletColor, string[] astrCaptions, ConsoleColor? captionColor,
            string[] astrValues, ConsoleColor? valueColor, [Optional] string strPairLigament,
            ConsoleColor? pairLigamentColor)
        {
            // Both arrays must be non-null before their elements or lengths are looked at.
            ЄArgCheck.VerifyNotNulls(astrCaptions, astrValues);
            // Passing the arrays cast to object[] supplies their elements as the values to verify.
            // A null caption would otherwise fail later on its Length.
            ЄArgCheck.VerifyNotNulls((object[])astrCaptions);
            ЄArgCheck.VerifyNotNulls((object[])astrValues);

            // Captions and values are paired by index, so the two arrays must have equal length.
            // Otherwise an ArgumentException is thrown before any output.
            if (astrCaptions.Length != astrValues.Length)
            {
                throw ЄArgCheck.ArgumentException();
            }

            // For example, captions {"Id", "Name", "Address"} give 7. "Id" then gets 5 spaces of
            // padding, "Name" gets 3 and "Address" gets none.
            int nCaptionMaxLength = ЄString.MaxLength(astrCaptions);

            // The lock is held across the whole loop, not per row, so code locking SyncObject
            // cannot write between rows of one list. With empty arrays the loop body never runs.
            lock (SyncObject)
            {
                for (int nIndex = 0; nIndex < astrCaptions.Length; ++nIndex)
                {
                    // The same bullet, colors and ligament are passed to every row. Only the
                    // caption changes with nIndex.
                    TypeAlignedListItemCaptionEx(
                        bulletChar, bulletColor,
                        astrCaptions.GetElement(nIndex), captionColor, nCaptionMaxLength,
                        strPairLigament, pairLigamentColor);
                    
                    // The value goes right after the row's ligament. A null valueColor falls back
                    // to ListItemValueColor.
                    Print(valueColor ?? ListItemValueColor, astrValues.GetElement(nIndex));
                }
            }
        }

        #region TypeArrowedCaption method overloads

        /// <summary>
        /// Writes the caption followed by an arrow, with caption color, dash char, pointer char and
        /// arrow color all left to their defaults.
        /// </summary>
        public static void TypeArrowedCaption(string strCaption)
        {
            TypeArrowedCaptionEx(strCaption, null, null, null, null);
        }

        public static void TypeArrowedCaption(string strCaption, ConsoleColor? captionColor)
        {
            TypeArrowedCaptionEx(strCaption, captionColor, null, null, null);
        }

        /// <summary>
        /// Only the dash character of the arrow is chosen here. The pointer char and arrow color
        /// keep their defaults.
        /// </summary>
        public static void TypeArrowedCaption(string strCaption, char dashChar)
        {
            TypeArrowedCaptionEx(strCaption, null, dashChar, null, null);
        }

        public static void TypeArrowedCaption(string strCaption, ConsoleColor? captionColor, char dashChar)
        {
            TypeArrowedCaptionEx(strCaption, captionColor, dashChar, null, null);
        }

        #endregion

        /// <summary>
        /// Passes 0 as the width argument of the aligned variant, which makes this the unaligned
        /// form. All other arguments go through unchanged, nulls included.
        /// </summary>
        public static void TypeArrowedCaptionEx(
            string strCaption, ConsoleColor? captionColor, char? dashChar, char? pointerChar, ConsoleColor? arrowColor)
        {
            TypeArrowAlignedCaptionEx(strCaption, captionColor, 0, dashChar, pointerChar, arrowColor);
        }

        #region TypeDashAlignedListItemCaption method overloads

        /// <summary>
        /// In every overload of this region, the bullet color, dash char and dash color are null,
        /// so ListItemDashChar and ListItemDashColor are used. With no bullet argument the bullet
        /// follows ListBulletedByDefault.
        /// </summary>
        public static void TypeDashAlignedListItemCaption(string strCaption, int nMaxCaptionLength)
        {
            TypeDashAlignedListItemCaptionEx(
                null, null, strCaption, null, nMaxCaptionLength, null, null);
        }

        /// <summary>
        /// False becomes '\0', so no bullet is typed even when bullets are on by default.
        /// </summary>
        public static void TypeDashAlignedListItemCaption(
            bool bWithBullet, string strCaption, int nMaxCaptionLength)
        {
            TypeDashAlignedListItemCaptionEx(
                bWithBullet ? ListItemBulletChar : '\0', null,
                strCaption, null, nMaxCaptionLength, null, null);
        }

        public static void TypeDashAlignedListItemCaption(
            char bulletChar, string strCaption, int nMaxCaptionLength)
        {
            TypeDashAlignedListItemCaptionEx(
                bulletChar, null, strCaption, null, nMaxCaptionLength, null, null);
        }

        /// <summary>
        /// The caption color applies to this caption only. Null falls back to ListItemCaptionColor.
        /// </summary>
        public static void TypeDashAlignedListItemCaption(
            string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength)
        {
            TypeDashAlignedListItemCaptionEx(
                null, null, strCaption, captionColor, nMaxCaptionLength, null, null);
        }

        public static void TypeDashAlignedListItemCaption(
            bool bWithBullet, string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength)
        {
            TypeDashAlignedListItemCaptionEx(
                bWithBullet ? ListItemBulletChar : '\0', null,
                strCaption, captionColor, nMaxCaptionLength, null, null);
        }

        public static void TypeDashAlignedListItemCaption(
            char bulletChar, string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength)
        {
            TypeDashAlignedListItemCaptionEx(
                bulletChar, null, strCaption, captionColor, nMaxCaptionLength, null, null);
        }

        #endregion

        /// <summary>
        /// Like TypeAlignedListItemCaptionEx, but the gap is filled with a run of dash characters
        /// instead of spaces followed by a ligament. No line break is written, and strCaption must
        /// not be null.
        /// </summary>
        public static void TypeDashAlignedListItemCaptionEx(
            char? bulletChar, ConsoleColor? bulletColor, string strCaption, ConsoleColor? captionColor, int nMaxCaptionLength,
            char? dashChar, ConsoleColor? dashColor)
        {
            // Keeps the bullet, caption and dash run together against other code locking
            // SyncObject. This is reentrant under PrintDashAlignedListEx.
            lock (SyncObject)
            {
                // Same bullet rule as the ligament form. '\0' means none, null defers to
                // ListBulletedByDefault, and any other char is typed.
                if ((bulletChar != null && bulletChar != '\0') || (bulletChar == null && ListBulletedByDefault))
                {
                    Type(
                        bulletColor ?? ListItemBulletColor,
                        "{0} ",
                        bulletChar ?? ListItemBulletChar);
                }

                Type(captionColor ?? ListItemCaptionColor, strCaption);

                // The run is 2 dashes plus the padding, with one space on each side. With width 7,
                // "Id" gives " ------- " (7 dashes) and "Address" gives " -- ". Every run
                // therefore ends in the same column, and even the longest caption keeps at least
                // two dashes.
                Type(
                    dashColor ?? ListItemDashColor,
                    " {0} ", new string(dashChar ?? ListItemDashChar,
                    2 + System.Math.Max(nMaxCaptionLength - strCaption.Length, 0)));
            }
        }

        #region PrintDashAlignedList method overloads

        /// <summary>
        /// Every overload here passes null for bullet color, dash char and dash color. Only the
        /// bullet, caption color and value color can be chosen, and their position shows which
        /// column a color applies to.
        /// </summary>
        public static void PrintDashAlignedList(string[] astrCaptions, string[] astrValues)
        {
            PrintDashAlignedListEx(
                null, null, astrCaptions, null, astrValues, null, null, null);
        }

        /// <summary>
        /// True uses ListItemBulletChar on every row. False suppresses bullets entirely.
        /// </summary>
        public static void PrintDashAlignedList(
            bool bBulleted, string[] astrCaptions, string[] astrValues)
        {
            PrintDashAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, null, astrValues, null, null, null);
        }

        public static void PrintDashAlignedList(
            char bulletChar, string[] astrCaptions, string[] astrValues)
        {
            PrintDashAlignedListEx(
                bulletChar, null, astrCaptions, null, astrValues, null, null, null);
        }

        /// <summary>
        /// Colors all captions. The value color stays at ListItemValueColor.
        /// </summary>
        public static void PrintDashAlignedList(
            string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues)
        {
            PrintDashAlignedListEx(
                null, null, astrCaptions, captionColor, astrValues, null, null, null);
        }

        public static void PrintDashAlignedList(
            bool bBulleted, string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues)
        {
            PrintDashAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, captionColor, astrValues, null, null, null);
        }

        public static void PrintDashAlignedList(
            char bulletChar, string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues)
        {
            PrintDashAlignedListEx(
                bulletChar, null, astrCaptions, captionColor, astrValues, null, null, null);
        }

        /// <summary>
        /// Colors all values. The caption color stays at ListItemCaptionColor.
        /// </summary>
        public static void PrintDashAlignedList(
            string[] astrCaptions, string[] astrValues, ConsoleColor? valueColor)
        {
            PrintDashAlignedListEx(
                null, null, astrCaptions, null, astrValues, valueColor, null, null);
        }

        public static void PrintDashAlignedList(
            bool bBulleted, string[] astrCaptions, string[] astrValues, ConsoleColor? valueColor)
        {
            PrintDashAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, null, astrValues, valueColor, null, null);
        }

        public static void PrintDashAlignedList(
            char bulletChar, string[] astrCaptions, string[] astrValues, ConsoleColor? valueColor)
        {
            PrintDashAlignedListEx(
                bulletChar, null, astrCaptions, null, astrValues, valueColor, null, null);
        }

        public static void PrintDashAlignedList(
            string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues, ConsoleColor? valueColor)
        {
            PrintDashAlignedListEx(
                null, null, astrCaptions, captionColor, astrValues, valueColor, null, null);
        }

        public static void PrintDashAlignedList(
            bool bBulleted, string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues,
            ConsoleColor? valueColor)
        {
            PrintDashAlignedListEx(
                bBulleted ? ListItemBulletChar : '\0', null,
                astrCaptions, captionColor, astrValues, valueColor, null, null);
        }

        /// <summary>
        /// The fullest short form of the dash list, with the dash char and dash color still at
        /// their defaults.
        /// </summary>
        public static void PrintDashAlignedList(
            char bulletChar, string[] astrCaptions, ConsoleColor? captionColor, string[] astrValues,
            ConsoleColor? valueColor)
        {
            PrintDashAlignedListEx(
                bulletChar, null, astrCaptions, captionColor, astrValues, valueColor, null, null);
        }

        #endregion

        /// <summary>
        /// Same checks and flow as PrintAlignedListEx, but each row's caption part comes from
        /// TypeDashAlignedListItemCaptionEx, with dashChar and dashColor passed to every row. All
        /// validation happens before any output.
        /// </summary>
        public static void PrintDashAlignedListEx(
            char? bulletChar, ConsoleColor? bulletColor, string[] astrCaptions, ConsoleColor? captionColor,
            string[] astrValues, ConsoleColor? valueColor, char? dashChar, ConsoleColor? dashColor)
        {
            // Both arrays must exist before their elements or lengths are used.
            ЄArgCheck.VerifyNotNulls(astrCaptions, astrValues);
            // The elements of both arrays are verified too. A null caption would fail on its
            // Length, and a null value would reach Print.
            ЄArgCheck.VerifyNotNulls((object[])astrCaptions);
            ЄArgCheck.VerifyNotNulls((object[])astrValues);

            // Rows pair captions and values by index, so unequal lengths throw before anything is
            // written.
            if (astrCaptions.Length != astrValues.Length)
            {
                throw ЄArgCheck.ArgumentException();
            }

            // One width for the whole list. It sets each row's dash count, as worked out in
            // TypeDashAlignedListItemCaptionEx.
            int nCaptionMaxLength = ЄString.MaxLength(astrCaptions);

            // Holding the lock for the whole loop keeps the list's rows contiguous with respect to
            // other SyncObject users.
            lock (SyncObject)
            {
                for (int nIndex = 0; nIndex < astrCaptions.Length; ++nIndex)
                {
                    TypeDashAlignedListItemCaptionEx(
                        bulletChar, bulletColor, astrCaptions.GetElement(nIndex), captionColor, nCaptionMaxLength,
                        dashChar, dashColor);
                    // The value is written after the dash run. Null valueColor falls back to
                    // ListItemValueColor.
                    Print(valueColor ?? ListItemValueColor, astrValues.GetElement(nIndex));
                }
            }
        }

        #region Property: InputIdlePollingCallback

        /// <summary>
        /// Stores a callback of type ЄSimpleCallback in s_InputIdlePollingCallback. Both the getter
        /// and the setter take SyncObject, so an assignment and a read on different threads are
        /// ordered with each other and with the console writes that use the same lock. Null can be
        /// stored, because the setter does no check.
        /// </summary>
        public static ЄSimpleCallback InputIdlePollingCallback
        {
            get
            {
                lock (SyncObject)
                {
                    return s_InputIdlePollingCallback;
                }
            }
            set
            {
                lock (SyncObject)
                {
                    s_InputIdlePollingCallback = value;
                }
            }
        }

        #endregion
    }
}
