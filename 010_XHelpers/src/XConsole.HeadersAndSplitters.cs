/*
 * Draws console banners and full-width rule lines, and holds thread-locked accessors for the
 * characters and colors they use. Every public header or footer overload only fixes a style
 * (normal, shallow or title), a footer flag and optional blank lines. It then funnels into one
 * private PrintHeaderFooter, which picks the fill character and color, trims the caption and
 * writes all its lines while holding the lock on typeof(XConsole). Splitters follow the same
 * pattern through a private PrintSplitter. The aligned-list overloads add a leading false argument
 * and forward to other overloads of the same names, and the properties share that same lock.
 */
using System;
using System.Runtime.InteropServices;

namespace XHelpers
{
    public static partial class XConsole
    {
        #region DEFINE PUBLIC METHODS : print shallow header/footer
        /// <summary>
        /// Shallow footer: the caption line in the shallow char and color, then one full-width
        /// rule, with no rule before it as a header would have.
        /// </summary>
        public static void PrintShallowFooter(string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, true, false, false, caption);
        }

        /// <summary>
        /// This overload formats the caption. A call with only a string argument binds to the
        /// plain-caption overload instead, because C# prefers a method whose normal form fits over
        /// the expanded params form, so braces in such a caption print as they are.
        /// </summary>
        public static void PrintShallowFooter(string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, true, false, false, captionFmt, parameters);
        }

        /// <summary>
        /// The bool comes first, so a call like PrintShallowFooter(true, "x") lands here rather
        /// than in the format overload; the blank line is written before the footer, inside the
        /// same lock.
        /// </summary>
        public static void PrintShallowFooter(bool insertPrecedingBlankLine, string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, true, insertPrecedingBlankLine, false, caption);
        }

        public static void PrintShallowFooter(bool insertPrecedingBlankLine, string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, true, insertPrecedingBlankLine, false, captionFmt, parameters);
        }

        /// <summary>
        /// insertPosteriorBlankLinestring is the trailing-blank-line flag: an empty line is printed
        /// after the closing rule.
        /// </summary>
        public static void PrintShallowFooter(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, true, insertPrecedingBlankLine, insertPosteriorBlankLinestring, caption);
        }

        public static void PrintShallowFooter(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, true, insertPrecedingBlankLine, insertPosteriorBlankLinestring, captionFmt, parameters);
        }
        #endregion

        #region DEFINE PUBLIC METHODS : print title footer
        /// <summary>
        /// Title footer: for the Title style with footer set, PrintHeaderFooter draws the caption
        /// line and then a single rule, the same shape as any footer, but in the title char and
        /// color.
        /// </summary>
        public static void PrintTitleFooter(string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Title, true, false, false, caption);
        }

        /// <summary>
        /// Same as the plain overload, except that String.Format runs on the caption before any
        /// line is printed.
        /// </summary>
        public static void PrintTitleFooter(string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Title, true, false, false, captionFmt, parameters);
        }

        public static void PrintTitleFooter(bool insertPrecedingBlankLine, string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Title, true, insertPrecedingBlankLine, false, caption);
        }

        public static void PrintTitleFooter(bool insertPrecedingBlankLine, string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Title, true, insertPrecedingBlankLine, false, captionFmt, parameters);
        }

        public static void PrintTitleFooter(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Title, true, insertPrecedingBlankLine, insertPosteriorBlankLinestring, caption);
        }

        public static void PrintTitleFooter(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Title, true, insertPrecedingBlankLine, insertPosteriorBlankLinestring, captionFmt, parameters);
        }
        #endregion

        #region DEFINE PUBLIC METHODS : print header
        /// <summary>
        /// Normal header: a full-width rule in HeaderFooterChar and HeaderFooterColor, then the
        /// caption line, with no closing rule.
        /// </summary>
        public static void PrintHeader(string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Normal, false, false, false, caption);
        }

        public static void PrintHeader(string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Normal, false, false, false, captionFmt, parameters);
        }

        public static void PrintHeader(bool insertPrecedingBlankLine, string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Normal, false, insertPrecedingBlankLine, false, caption);
        }

        public static void PrintHeader(bool insertPrecedingBlankLine, string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Normal, false, insertPrecedingBlankLine, false, captionFmt, parameters);
        }

        public static void PrintHeader(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Normal, false, insertPrecedingBlankLine, insertPosteriorBlankLinestring, caption);
        }

        public static void PrintHeader(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Normal, false, insertPrecedingBlankLine, insertPosteriorBlankLinestring, captionFmt, parameters);
        }

        /// <summary>
        /// Shallow header: a rule and then the caption line, the same shape as PrintHeader, in the
        /// shallow char and color.
        /// </summary>
        public static void PrintShallowHeader(string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, false, false, false, caption);
        }

        public static void PrintShallowHeader(string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, false, false, false, captionFmt, parameters);
        }

        public static void PrintShallowHeader(bool insertPrecedingBlankLine, string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, false, insertPrecedingBlankLine, false, caption);
        }

        public static void PrintShallowHeader(bool insertPrecedingBlankLine, string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, false, insertPrecedingBlankLine, false, captionFmt, parameters);
        }

        public static void PrintShallowHeader(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, false, insertPrecedingBlankLine, insertPosteriorBlankLinestring, caption);
        }

        public static void PrintShallowHeader(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Shallow, false, insertPrecedingBlankLine, insertPosteriorBlankLinestring, captionFmt, parameters);
        }
        #endregion

        #region DEFINE PUBLIC METHODS : print title header
        /// <summary>
        /// Title header: the only variant that encloses the caption in rules on both sides, because
        /// PrintHeaderFooter adds the closing rule for Title even when footer is false.
        /// </summary>
        public static void PrintTitleHeader(string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Title, false, false, false, caption);
        }

        public static void PrintTitleHeader(string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Title, false, false, false, captionFmt, parameters);
        }

        public static void PrintTitleHeader(bool insertPrecedingBlankLine, string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Title, false, insertPrecedingBlankLine, false, caption);
        }

        public static void PrintTitleHeader(bool insertPrecedingBlankLine, string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Title, false, insertPrecedingBlankLine, false, captionFmt, parameters);
        }

        public static void PrintTitleHeader(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string caption)
        {
            PrintHeaderFooter(HeaderFooterType.Title, false, insertPrecedingBlankLine, insertPosteriorBlankLinestring, caption);
        }

        public static void PrintTitleHeader(bool insertPrecedingBlankLine, bool insertPosteriorBlankLinestring, string captionFmt, params object[] parameters)
        {
            PrintHeaderFooter(HeaderFooterType.Title, false, insertPrecedingBlankLine, insertPosteriorBlankLinestring, captionFmt, parameters);
        }
        #endregion

        #region DEFINE PRIVATE METHODS : print header footer
        /// <summary>
        /// Composes one banner. A header puts a rule above the caption line and a footer puts one
        /// below it. A title header gets both, and a title footer gets only the one below. Every
        /// rule and the caption line aim at Width characters.
        /// </summary>
        private static void PrintHeaderFooter(
            HeaderFooterType headerFooterType,
            bool footer,
            bool insertPrecedingBlankLine,
            bool insertPosteriorBlankLine,
            string caption)
        {
            // Normal keeps these defaults, since the switch has no case for it; any value the
            // switch does not name also falls through to them.
            ConsoleColor? color = HeaderFooterColor;
            char headerFooterChar = HeaderFooterChar;
            switch (headerFooterType)
            {
                case HeaderFooterType.Shallow:
                    color = ShallowHeaderFooterColor;
                    headerFooterChar = ShallowHeaderFooterChar;
                    break;
                case HeaderFooterType.Title:
                    color = TitleHeaderFooterColor;
                    headerFooterChar = TitleHeaderFooterChar;
                    break;
            }
            // Room left for the caption once both padding runs and their separating spaces are
            // subtracted. Example: Width 80 and HeaderFooterPaddingWidth 3 give 80 - (3 + 1) * 2 =
            // 72.
            int width = Width - ((HeaderFooterPaddingWidth + 1) * 2);
            // Length counts UTF-16 code units, not screen columns, so wide or combining characters
            // can still make the line differ from Width on screen after trimming. A null caption
            // throws at this point, before anything is printed.
            if (caption.Length > width) // 文字は整然としない可能性あり
                caption = caption.Substring(0, XArith.ConfinePositive(width));
            // Holding the type lock keeps the blank lines, rules and caption line of one banner
            // together against other code that locks typeof(XConsole), such as PrintSplitter and
            // the property accessors. The char and color were read before the lock, so the banner
            // uses the values seen at that moment even if a setter runs in between.
            lock (typeof(XConsole))
            {
                if (insertPrecedingBlankLine)
                    Print();
                // a plain header line
                if (!footer)
                    Print(color, new string(headerFooterChar, Width));
                // The caption line is a leading run, a space, the caption, a space and a trailing
                // run. With Width 80, padding 3 and caption "Build" (5), the trailing run is 80 -
                // 5 - 3 - 2 = 70, and 3 + 1 + 5 + 1 + 70 = 80. Math.Max keeps the trailing run at
                // least as long as the padding. For a caption trimmed to 72 the formula gives
                // exactly 3, so both runs are even.
                Print(
                    color,
                    "{1} {0} {2}",
                    new object[] {
                        caption,
                        new string(headerFooterChar, HeaderFooterPaddingWidth),
                        new string(
                            headerFooterChar,
                            Math.Max(Width - caption.Length - HeaderFooterPaddingWidth - 2, HeaderFooterPaddingWidth)
                        )
                    }
                );
                // a plain footer line
                if (footer || (headerFooterType == HeaderFooterType.Title))
                    Print(color, new string(headerFooterChar, Width));
                // The trailing blank line still sits inside the lock, after any closing rule.
                if (insertPosteriorBlankLine)
                    Print();
            }
        }

        /// <summary>
        /// String.Format runs before anything is printed. A null format throws
        /// ArgumentNullException, and too few parameters for the placeholders throw
        /// FormatException, so no partial banner appears on screen. Trimming applies to the
        /// formatted text, not to the format string.
        /// </summary>
        private static void PrintHeaderFooter(
            HeaderFooterType headerFooterType,
            bool footer,
            bool insertPrecedingBlankLine,
            bool insertPosteriorBlankLine,
            string captionFmt,
            object[] parameters)
        {
            // The last argument is a string, not an object[], so this resolves to the
            // plain-caption overload rather than back to itself.
            PrintHeaderFooter(
                headerFooterType,
                footer,
                insertPrecedingBlankLine,
                insertPosteriorBlankLine,
                String.Format(captionFmt, parameters)
            );
        }
        #endregion

        #region DEFINE PUBLIC METHODS : print splitter
        /// <summary>
        /// Plain splitter: one full-width line of SplitterChar in SplitterColor.
        /// </summary>
        public static void PrintSplitter()
        {
            PrintSplitter(false, false, false, false);
        }

        /// <summary>
        /// A leading blank line only; it is printed under the same lock as the rule.
        /// </summary>
        public static void PrintSplitter(bool insertPrecedingBlankLine)
        {
            PrintSplitter(false, false, insertPrecedingBlankLine, false);
        }

        public static void PrintSplitter(bool insertPrecedingBlankLine, bool insertPosteriorBlankLine)
        {
            PrintSplitter(false, false, insertPrecedingBlankLine, insertPosteriorBlankLine);
        }

        /// <summary>
        /// Double variants change only the character. Color depends solely on the shallow flag, so
        /// a double splitter shares SplitterColor with the single one.
        /// </summary>
        public static void PrintDoubleSplitter()
        {
            PrintSplitter(false, true, false, false);
        }

        public static void PrintDoubleSplitter(bool insertPrecedingBlankLine)
        {
            PrintSplitter(false, true, insertPrecedingBlankLine, false);
        }

        public static void PrintDoubleSplitter(bool insertPrecedingBlankLine, bool insertPosteriorBlankLine)
        {
            PrintSplitter(false, true, insertPrecedingBlankLine, insertPosteriorBlankLine);
        }

        /// <summary>
        /// Shallow variants use ShallowSplitterChar and ShallowSplitterColor.
        /// </summary>
        public static void PrintShallowSplitter()
        {
            PrintSplitter(true, false, false, false);
        }

        public static void PrintShallowSplitter(bool insertPrecedingBlankLine)
        {
            PrintSplitter(true, false, insertPrecedingBlankLine, false);
        }

        public static void PrintShallowSplitter(bool insertPrecedingBlankLine, bool insertPosteriorBlankLine)
        {
            PrintSplitter(true, false, insertPrecedingBlankLine, insertPosteriorBlankLine);
        }

        /// <summary>
        /// Shallow double splitter: ShallowDoubleSplitterChar, still colored by
        /// ShallowSplitterColor.
        /// </summary>
        public static void PrintShallowDoubleSplitter()
        {
            PrintSplitter(true, true, false, false);
        }

        public static void PrintShallowDoubleSplitter(bool insertPrecedingBlankLine)
        {
            PrintSplitter(true, true, insertPrecedingBlankLine, false);
        }

        public static void PrintShallowDoubleSplitter(bool insertPrecedingBlankLine, bool insertPosteriorBlankLine)
        {
            PrintSplitter(true, true, insertPrecedingBlankLine, insertPosteriorBlankLine);
        }

        /// <summary>
        /// Picks one of four characters from the two flags and writes a single line of Width of
        /// them, optionally wrapped in blank lines.
        /// </summary>
        private static void PrintSplitter(
            bool isShallow,
            bool isDouble,
            bool insertPrecedingBlankLine,
            bool insertPosteriorBlankLine)
        {
            // Normal single gives SplitterChar, normal double gives DoubleSplitterChar, shallow
            // single gives ShallowSplitterChar, and shallow double gives
            // ShallowDoubleSplitterChar.
            char splitterChar =
                isShallow
                ? (isDouble ? ShallowDoubleSplitterChar : ShallowSplitterChar)
                : (isDouble ? DoubleSplitterChar : SplitterChar);
            // This is the same lock the banners hold, so a splitter and its blank lines are not
            // interleaved with a banner drawn by another thread.
            lock (typeof(XConsole))
            {
                if (insertPrecedingBlankLine)
                    Print();
                // The color is chosen by isShallow alone; isDouble has no effect on it.
                Print(
                    (isShallow ? ShallowSplitterColor : SplitterColor),
                    new string(splitterChar, Width)
                );
                if (insertPosteriorBlankLine)
                    Print();
            }
        }
        #endregion

        #region DEFINE PUBLIC METHODS (PRINT ALIGNED LIST) : 引数の配置を整える
        /// <summary>
        /// Every aligned-list overload inserts false as a new first argument and forwards the
        /// remaining arguments in the same order. [Optional] here is the attribute from
        /// System.Runtime.InteropServices, which is why that using is present.
        /// </summary>
        public static void PrintAlignedList(
            [Optional]string caption,
            string[] captions,
            string[] values)
        {
            PrintAlignedList(
                false,
                caption,
                captions,
                values
            );
        }

        /// <summary>
        /// A two-argument call binds here, not to the overload with the optional pairLigament,
        /// because C# ranks a candidate that omits no optional arguments higher.
        /// </summary>
        public static void PrintAlignedList(
            string[] captions,
            string[] values)
        {
            PrintAlignedList(
                false,
                captions,
                values
            );
        }

        /// <summary>
        /// pairLigament is forwarded as received; no value is substituted for it here.
        /// </summary>
        public static void PrintAlignedList(
            string[] captions,
            string[] values,
            [Optional]string pairLigament)
        {
            PrintAlignedList(
                false,
                captions,
                values,
                pairLigament
            );
        }

        /// <summary>
        /// captionColor sits between the two arrays, while valueColor follows values, so the
        /// position of the ConsoleColor? argument decides which of the two colors a caller sets.
        /// </summary>
        public static void PrintAlignedList(
            string[] captions,
            ConsoleColor? captionColor,
            string[] values)
        {
            PrintAlignedList(
                false,
                captions,
                captionColor,
                values
            );
        }

        public static void PrintAlignedList(
            string[] captions,
            ConsoleColor? captionColor,
            string[] values,
            [Optional]string pairLigament)
        {
            PrintAlignedList(
                false,
                captions,
                captionColor,
                values,
                pairLigament
            );
        }

        /// <summary>
        /// Value-color form: the ConsoleColor? comes after values, the mirror of the captionColor
        /// overload above.
        /// </summary>
        public static void PrintAlignedList(
            string[] captions,
            string[] values,
            ConsoleColor? valueColor)
        {
            PrintAlignedList(
                false,
                captions,
                values,
                valueColor
            );
        }

        public static void PrintAlignedList(
            string[] captions,
            string[] values,
            ConsoleColor? valueColor,
            [Optional]string pairLigament)
        {
            PrintAlignedList(
                false,
                captions,
                values,
                valueColor,
                pairLigament
            );
        }

        public static void PrintAlignedList(
            string[] captions,
            ConsoleColor? captionColor,
            string[] values,
            ConsoleColor? valueColor)
        {
            PrintAlignedList(
                false,
                captions,
                captionColor,
                values,
                valueColor
            );
        }

        public static void PrintAlignedList(
            string[] captions,
            ConsoleColor? captionColor,
            string[] values,
            ConsoleColor? valueColor,
            [Optional]string pairLigament)
        {
            PrintAlignedList(
                false,
                captions,
                captionColor,
                values,
                valueColor,
                pairLigament
            );
        }

        /// <summary>
        /// In the fullest form, the bullet character and color plus pairLigament and its color all
        /// pass through unchanged after the inserted false.
        /// </summary>
        public static void PrintAlignedList(
            string[] captions,
            ConsoleColor? captionColor,
            string[] values,
            ConsoleColor? valueColor,
            char? bulletChar,
            ConsoleColor? bulletColor,
            [Optional]string pairLigament,
            ConsoleColor? pairLigamentColor)
        {
            PrintAlignedList(
                false,
                captions,
                captionColor,
                values,
                valueColor,
                bulletChar,
                bulletColor,
                pairLigament,
                pairLigamentColor
            );
        }
        #endregion

        #region DEFINE PUBLIC METHODS (PRINT DASH ALIGNED LIST) : 要素を  -- で区切る
        /// <summary>
        /// Dash variants mirror the aligned-list overloads: each adds false in front and forwards
        /// to another PrintDashAlignedList overload.
        /// </summary>
        public static void PrintDashAlignedList(
            [Optional]string caption,
            string[] captions,
            string[] values)
        {
            PrintDashAlignedList(
                false,
                caption,
                captions,
                values
            );
        }

        /// <summary>
        /// In the two-array dash form, only the leading false is added.
        /// </summary>
        public static void PrintDashAlignedList(
            string[] captions,
            string[] values)
        {
            PrintDashAlignedList(
                false,
                captions,
                values
            );
        }

        public static void PrintDashAlignedList(
            string[] captions,
            ConsoleColor? captionColor,
            string[] values)
        {
            PrintDashAlignedList(
                false,
                captions,
                captionColor,
                values
            );
        }

        public static void PrintDashAlignedList(
            string[] captions,
            string[] values,
            ConsoleColor? valueColor)
        {
            PrintDashAlignedList(
                false,
                captions,
                values,
                valueColor
            );
        }

        public static void PrintDashAlignedList(
            string[] captions,
            ConsoleColor? captionColor,
            string[] values,
            ConsoleColor? valueColor)
        {
            PrintDashAlignedList(
                false,
                captions,
                captionColor,
                values,
                valueColor
            );
        }

        /// <summary>
        /// Only this dash variant takes a dashColor, and none of the dash overloads takes a
        /// pairLigament.
        /// </summary>
        public static void PrintDashAlignedList(
            string[] captions,
            ConsoleColor? captionColor,
            string[] values,
            ConsoleColor? valueColor,
            ConsoleColor? dashColor)
        {
            PrintDashAlignedList(
                false,
                captions,
                captionColor,
                values,
                valueColor,
                dashColor
            );
        }
        #endregion

        #region DEFINE PUBLIC PROPERTIES : console visual representation
        /// <summary>
        /// Each property below reads and writes its backing field under the typeof(XConsole) lock.
        /// That is the lock the banner and splitter code holds while printing, so a change never
        /// lands while one of their locked blocks is writing lines.
        /// </summary>
        public static char BulletChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _BulletChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _BulletChar_ = value;
            }
        }
        public static char DashChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _DashChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _DashChar_ = value;
            }
        }
        public static char NonDisplayableSubstChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _NonDisplayableSubstChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _NonDisplayableSubstChar_ = value;
            }
        }
        public static char InformationCaptionChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _InformationCaptionChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _InformationCaptionChar_ = value;
            }
        }
        public static char ArrowedCaptionDashChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _ArrowedCaptionDashChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _ArrowedCaptionDashChar_ = value;
            }
        }
        public static char ArrowedCaptionPointerChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _ArrowedCaptionPointerChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _ArrowedCaptionPointerChar_ = value;
            }
        }
        public static char DialogCaptionChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _DialogCaptionChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _DialogCaptionChar_ = value;
            }
        }
        public static char ListItemBulletChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _ListItemBulletChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _ListItemBulletChar_ = value;
            }
        }
        public static char ListItemDashChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _ListItemDashChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _ListItemDashChar_ = value;
            }
        }
        /// <summary>
        /// Fill for the Normal style; PrintHeaderFooter reads it as its default before the switch.
        /// </summary>
        public static char HeaderFooterChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _HeaderFooterChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _HeaderFooterChar_ = value;
            }
        }
        /// <summary>
        /// Fill that PrintHeaderFooter switches to for the Shallow style, together with
        /// ShallowHeaderFooterColor.
        /// </summary>
        public static char ShallowHeaderFooterChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _ShallowHeaderFooterChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _ShallowHeaderFooterChar_ = value;
            }
        }
        /// <summary>
        /// Fill for the Title style; it is also used for the extra rule that only title headers
        /// get.
        /// </summary>
        public static char TitleHeaderFooterChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _TitleHeaderFooterChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _TitleHeaderFooterChar_ = value;
            }
        }
        /// <summary>
        /// PrintSplitter reads this for a non-shallow, single splitter; the next three properties
        /// cover the other combinations of the two flags.
        /// </summary>
        public static char SplitterChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _SplitterChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _SplitterChar_ = value;
            }
        }
        public static char DoubleSplitterChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _DoubleSplitterChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _DoubleSplitterChar_ = value;
            }
        }
        public static char ShallowSplitterChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _ShallowSplitterChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _ShallowSplitterChar_ = value;
            }
        }
        public static char ShallowDoubleSplitterChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _ShallowDoubleSplitterChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _ShallowDoubleSplitterChar_ = value;
            }
        }
        public static char InputArrowDashChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _InputArrowDashChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _InputArrowDashChar_ = value;
            }
        }
        public static char InputArrowPointerChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _InputArrowPointerChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _InputArrowPointerChar_ = value;
            }
        }
        public static char InputPasswordChar
        {
            get
            {
                lock (typeof(XConsole))
                    return _InputPasswordChar_;
            }
            set
            {
                lock (typeof(XConsole))
                    _InputPasswordChar_ = value;
            }
        }
        #endregion

        #region DEFINE PUBLIC PROPERTIES : console colors
        /// <summary>
        /// The color properties are nullable, and their setters store null as given, with no
        /// substitution.
        /// </summary>
        public static ConsoleColor? NormalColor
        {
            get
            {
                lock (typeof(XConsole))
                    return _NormalColor_;
            }
            set
            {
                lock (typeof(XConsole))
                    _NormalColor_ = value;
            }
        }
        public static ConsoleColor? FaintColor
        {
            get
            {
                lock (typeof(XConsole))
                    return _FaintColor_;
            }
            set
            {
                lock (typeof(XConsole))
                    _FaintColor_ = value;
            }
        }
        public static ConsoleColor? IntensiveColor
        {
            get
            {
                lock (typeof(XConsole))
                    return _IntensiveColor_;
            }
            set
            {
                lock (typeof(XConsole))
                    _IntensiveColor_ = value;
            }
        }
        public static ConsoleColor? ImportantColor
        {
            get
            {
                lock (typeof(XConsole))
                    return _ImportantColor_;
            }
            set
            {
                lock (typeof(XConsole))
                    _ImportantColor_ = value;
            }
        }
        public static ConsoleColor? ExpressiveColor
        {
            get
            {
                lock (typeof(XConsole))
                    return _ExpressiveColor_;
            }
            set
            {
                lock (typeof(XConsole))
                    _ExpressiveColor_ = value;
            }
        }
        public static ConsoleColor? ExclamationColor
        {
            get
            {
                lock (typeof(XConsole))
                    return _ExclamationColor_;
            }
            set
            {
                lock (typeof(XConsole))
                    _ExclamationColor_ = value;
            }
        }
        public static ConsoleColor? InformationColor
        {
            get
            {
                lock (typeof(XConsole))
                    return _InformationColor_;
            }
            set
            {
                lock (typeof(XConsole))
                    _InformationColor_ = value;
            }
        }
        #endregion
    }
}
