/*
 * A partial static console class that prints numbered lists, exposes the console's runtime display
 * parameters, sets up shared state in its static constructor, and offers DialogX overloads that
 * forward to DialogEx. The PrintNumberedList overloads all end in PrintNumberedListEx, which fills
 * any null argument from the NumberedList* parameters. Each parameter property reads
 * sr_Settings.Current while holding ЄRuntimeParametersAltering.SyncObject, and writes by passing a
 * lambda that assigns sr_Settings.Altering to sr_Settings.SetterWrapper. The static constructor
 * creates sr_SyncObject before anything reads SyncObject, and it registers
 * ParametersCommittedTrigger with the settings container.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using ElementaryExtensions.Internal;

namespace ElementaryExtensions {
    public static partial class ЄConsole {



        /// <summary>
        /// Each PrintNumberedList overload forwards to PrintNumberedListEx and passes null for
        /// every argument it does not take. A null there means the matching NumberedList* parameter
        /// is used at print time, so the defaults are read when the list is printed, not when the
        /// overload is chosen.
        /// </summary>
        public static void PrintNumberedList(char numberTerminatorChar, ConsoleColor? numberTerminatorColor, string[] astrItems) {
            PrintNumberedListEx(null, numberTerminatorChar, numberTerminatorColor, astrItems, null);
            }

        public static void PrintNumberedList(ConsoleColor? numberColor, char numberTerminatorChar, ConsoleColor? numberTerminatorColor, string[] astrItems) {
            PrintNumberedListEx(numberColor, numberTerminatorChar, numberTerminatorColor, astrItems, null);
            }

        /// <summary>
        /// With all three number arguments null, the number, terminator and their colors all come
        /// from the current parameters, and only the item color is given.
        /// </summary>
        public static void PrintNumberedList(string[] astrItems, ConsoleColor? itemColor) {
            PrintNumberedListEx(null, null, null, astrItems, itemColor);
            }

        public static void PrintNumberedList(ConsoleColor? numberColor, string[] astrItems, ConsoleColor? itemColor) {
            PrintNumberedListEx(numberColor, null, null, astrItems, itemColor);
            }

        public static void PrintNumberedList(char numberTerminatorChar, string[] astrItems, ConsoleColor? itemColor) {
            PrintNumberedListEx(null, numberTerminatorChar, null, astrItems, itemColor);
            }

        public static void PrintNumberedList(ConsoleColor? numberColor, char numberTerminatorChar, string[] astrItems, ConsoleColor? itemColor) {
            PrintNumberedListEx(numberColor, numberTerminatorChar, null, astrItems, itemColor);
            }

        public static void PrintNumberedList(ConsoleColor? numberColor, ConsoleColor? numberTerminatorColor, string[] astrItems, ConsoleColor? itemColor) {
            PrintNumberedListEx(numberColor, null, numberTerminatorColor, astrItems, itemColor);
            }

        public static void PrintNumberedList(char numberTerminatorChar, ConsoleColor? numberTerminatorColor, string[] astrItems, ConsoleColor? itemColor) {
            PrintNumberedListEx(null, numberTerminatorChar, numberTerminatorColor, astrItems, itemColor);
            }

        /// <summary>
        /// The full overload passes a non-null char, which converts to char?, so a '\0' given here
        /// suppresses the terminator inside PrintNumberedListEx.
        /// </summary>
        public static void PrintNumberedList(ConsoleColor? numberColor, char numberTerminatorChar, ConsoleColor? numberTerminatorColor, string[] astrItems, ConsoleColor? itemColor) {
            PrintNumberedListEx(numberColor, numberTerminatorChar, numberTerminatorColor, astrItems, itemColor);
            }

        /// <summary>
        /// Null arguments fall back to the NumberedList* parameters. A null array or any null
        /// element is rejected by ЄArgCheck before anything is written, so a bad input never leaves
        /// a half-printed list.
        /// </summary>
        public static void PrintNumberedListEx(ConsoleColor? numberColor, char? numberTerminatorChar, ConsoleColor? numberTerminatorColor, string[] astrItems, ConsoleColor? itemColor) {
            ЄArgCheck.VerifyNotNull(astrItems);
            ЄArgCheck.VerifyNotNulls(astrItems);
            // The numbers are right-aligned to the width of the largest number, which is the item
            // count. For 12 items, "12" has length 2, so item 3 prints as " 3". An empty array
            // gives "0", width 1, and the loop prints nothing. The invariant format keeps the
            // digits fixed whatever the current culture is.
            int iNumberMaxLength = astrItems.Length.ToString(NumberFormatInfo.InvariantInfo).Length;
            // The whole list is written under SyncObject, so other code that locks the same object
            // cannot write between one item's number, terminator and text.
            lock (SyncObject)
                for (int i = 0; i < astrItems.Length; i++) {
                    // Numbers are 1-based: index i prints as i + 1.
                    Type(numberColor ?? NumberedListNumberColor, (i + 1).ToString(NumberFormatInfo.InvariantInfo).PadLeft(iNumberMaxLength));
                    // An explicit '\0' terminator skips the terminator entirely. A null terminator
                    // always prints NumberedListNumberTerminatorChar, because the check only looks
                    // at a value that was supplied.
                    if (!numberTerminatorChar.HasValue || numberTerminatorChar.GetValueOrDefault() != '\0')
                        Type(numberTerminatorColor ?? NumberedListNumberTerminatorColor, numberTerminatorChar ?? NumberedListNumberTerminatorChar);
                    // The item text follows the terminator after one space, and it uses its own
                    // color, separate from the number's.
                    Print(itemColor ?? NumberedListItemColor, " {0}", astrItems.GetElement(i));
                    }
            }



        /// <summary>
        /// This is the pattern every parameter property in this file follows. The getter returns
        /// the committed value from sr_Settings.Current under
        /// ЄRuntimeParametersAltering.SyncObject. The setter does not write Current directly: it
        /// assigns the pending sr_Settings.Altering copy inside SetterWrapper, and the container
        /// handles the rest. A read can therefore return the old value until the container moves
        /// Altering into Current.
        /// </summary>
        public static ConsoleColor? ArrowedCaptionColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ArrowedCaptionColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ArrowedCaptionColor = value);
                }
            }

        /// <summary>
        /// It pairs with ArrowedCaptionColor, so the arrow part of an arrowed caption can be
        /// colored apart from its text.
        /// </summary>
        public static ConsoleColor? ArrowedCaptionArrowColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ArrowedCaptionArrowColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ArrowedCaptionArrowColor = value);
                }
            }

        /// <summary>
        /// The dash and pointer characters below are plain chars, not nullable, so they always hold
        /// some character and have no "unset" state as the colors do.
        /// </summary>
        public static char ArrowedCaptionDashChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ArrowedCaptionDashChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ArrowedCaptionDashChar = value);
                }
            }

        public static char ArrowedCaptionPointerChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ArrowedCaptionPointerChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ArrowedCaptionPointerChar = value);
                }
            }




        /// <summary>
        /// Three color levels, plain, shallow and title, give header and footer decorations
        /// separate colors. A null color means the value is not set.
        /// </summary>
        public static ConsoleColor? HeaderFooterColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.HeaderFooterColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.HeaderFooterColor = value);
                }
            }

        public static ConsoleColor? ShallowHeaderFooterColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ShallowHeaderFooterColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ShallowHeaderFooterColor = value);
                }
            }

        public static ConsoleColor? TitleHeaderFooterColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.TitleHeaderFooterColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.TitleHeaderFooterColor = value);
                }
            }

        /// <summary>
        /// Each header and footer level also has its own fill character, following the same three
        /// levels as the colors.
        /// </summary>
        public static char HeaderFooterChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.HeaderFooterChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.HeaderFooterChar = value);
                }
            }

        public static char ShallowHeaderFooterChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ShallowHeaderFooterChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ShallowHeaderFooterChar = value);
                }
            }

        public static char TitleHeaderFooterChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.TitleHeaderFooterChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.TitleHeaderFooterChar = value);
                }
            }

        /// <summary>
        /// This is the only int among these parameters, and it is stored as given.
        /// </summary>
        public static int HeaderFooterMarginFillWidth {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.HeaderFooterMarginFillWidth;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.HeaderFooterMarginFillWidth = value);
                }
            }




        /// <summary>
        /// The splitter parameters provide a color for the normal and shallow styles, and single
        /// and double characters for each style.
        /// </summary>
        public static ConsoleColor? SplitterColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.SplitterColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.SplitterColor = value);
                }
            }

        public static ConsoleColor? ShallowSplitterColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ShallowSplitterColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ShallowSplitterColor = value);
                }
            }

        public static char SplitterChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.SplitterChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.SplitterChar = value);
                }
            }

        /// <summary>
        /// The double splitter characters sit beside the single ones, so a caller can pick either
        /// line style for either depth.
        /// </summary>
        public static char DoubleSplitterChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.DoubleSplitterChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.DoubleSplitterChar = value);
                }
            }

        public static char ShallowSplitterChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ShallowSplitterChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ShallowSplitterChar = value);
                }
            }

        public static char ShallowDoubleSplitterChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ShallowDoubleSplitterChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ShallowDoubleSplitterChar = value);
                }
            }




        /// <summary>
        /// The info caption has a color and an underline character, stored like the others.
        /// </summary>
        public static ConsoleColor? InfoCaptionColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.InfoCaptionColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.InfoCaptionColor = value);
                }
            }

        public static char InfoCaptionUnderlineChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.InfoCaptionUnderlineChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.InfoCaptionUnderlineChar = value);
                }
            }




        /// <summary>
        /// List items keep separate colors for caption, value, bullet, pair ligament and dash, so
        /// each part of a list line can be colored on its own.
        /// </summary>
        public static ConsoleColor? ListItemCaptionColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ListItemCaptionColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ListItemCaptionColor = value);
                }
            }

        public static ConsoleColor? ListItemValueColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ListItemValueColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ListItemValueColor = value);
                }
            }

        public static ConsoleColor? ListItemBulletColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ListItemBulletColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ListItemBulletColor = value);
                }
            }

        public static ConsoleColor? ListItemPairLigamentColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ListItemPairLigamentColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ListItemPairLigamentColor = value);
                }
            }

        public static ConsoleColor? ListItemDashColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ListItemDashColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ListItemDashColor = value);
                }
            }

        /// <summary>
        /// The ligament is a string, unlike the single-character bullet and dash, so the joiner
        /// between a pair can be longer than one character.
        /// </summary>
        public static string ListItemPairLigament {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ListItemPairLigament;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ListItemPairLigament = value);
                }
            }

        public static char ListItemBulletChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ListItemBulletChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ListItemBulletChar = value);
                }
            }

        public static char ListItemDashChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ListItemDashChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ListItemDashChar = value);
                }
            }

        /// <summary>
        /// This boolean default is read and written through the same container, so it is committed
        /// together with the other parameters.
        /// </summary>
        public static bool ListBulletedByDefault {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.ListBulletedByDefault;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.ListBulletedByDefault = value);
                }
            }




        /// <summary>
        /// PrintNumberedListEx reads the NumberedList* values below when its matching argument is
        /// null. Changing them affects later calls that leave that argument out.
        /// </summary>
        public static ConsoleColor? NumberedListNumberColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.NumberedListNumberColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.NumberedListNumberColor = value);
                }
            }

        public static ConsoleColor? NumberedListNumberTerminatorColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.NumberedListNumberTerminatorColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.NumberedListNumberTerminatorColor = value);
                }
            }

        public static ConsoleColor? NumberedListItemColor {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.NumberedListItemColor;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.NumberedListItemColor = value);
                }
            }

        /// <summary>
        /// This is the terminator used whenever PrintNumberedListEx gets a null terminator. Unlike
        /// an explicit argument, it is printed even when its value is '\0'.
        /// </summary>
        public static char NumberedListNumberTerminatorChar {
            get {
                lock (ЄRuntimeParametersAltering.SyncObject)
                    return sr_Settings.Current.NumberedListNumberTerminatorChar;
                }

            set {
                sr_Settings.SetterWrapper(() => sr_Settings.Altering.NumberedListNumberTerminatorChar = value);
                }
            }



        /// <summary>
        /// This is the console-wide output lock, used by PrintNumberedListEx and handed to
        /// ЄFatalError by the static constructor. It is a different object from
        /// ЄRuntimeParametersAltering.SyncObject, which guards the parameter reads.
        /// </summary>
        public static object SyncObject {
            get {
                return sr_SyncObject;
                }
            }

        public static bool IsInVisualMode {
            // The value is read from the internal Console class each time and is not cached here.
            get { return ElementaryExtensions.Internal.Console.IsInVisualMode; }
            }

        public static string LongDashString {
            // The string is two copies of DashChar. For '-' the result is "--", and a new string
            // is built on each read.
            get { return new string(DashChar, 2); }
            }



        /// <summary>
        /// The empty body is enough to use this as a touch point. Calling any static member runs
        /// the static constructor first, so this makes sure the class is set up.
        /// </summary>
        public static void Access() {}


        public static RuntimeParameters GetExpectedParameters() {
            // The call hands this class's settings container to ЄRuntimeParametersAltering, which
            // builds the returned RuntimeParameters.
            return ЄRuntimeParametersAltering.GetExpectedParameters(sr_Settings);
            }

        /// <summary>
        /// A null color means the console's current foreground color, read from System.Console at
        /// the time of the call. A non-null color is returned as it is.
        /// </summary>
        public static ConsoleColor GetActualForegroungColor(ConsoleColor? color) {
            return color ?? System.Console.ForegroundColor;
            }

        /// <summary>
        /// This mirrors the foreground version, falling back to the current System.Console
        /// background color.
        /// </summary>
        public static ConsoleColor GetActualBackgroundColor(ConsoleColor? color) {
            return color ?? System.Console.BackgroundColor;
            }




        /// <summary>
        /// The container calls this when parameters are committed, and each commit attaches
        /// HandleCancelEvent again through AttachCancelEventHandler.
        /// </summary>
        private static void ParametersCommittedTrigger() {
            AttachCancelEventHandler(HandleCancelEvent);
            }




        /// <summary>
        /// The order matters. sr_SyncObject must exist before SyncObject is read for ЄFatalError,
        /// and sr_Settings must exist before InitialProperties.Access and ResetInputIdlePolling run
        /// after it.
        /// </summary>
        static ЄConsole() {
            sr_SyncObject = new object();
            // Index i of each array holds the key for digit i, top-row keys here and keypad keys
            // on the next line, so a digit can be looked up by position.
            sr_DigitalKeys    = new ConsoleKey[] { ConsoleKey.D0, ConsoleKey.D1, ConsoleKey.D2, ConsoleKey.D3, ConsoleKey.D4, ConsoleKey.D5, ConsoleKey.D6, ConsoleKey.D7, ConsoleKey.D8, ConsoleKey.D9 };
            sr_NumPadKeys     = new ConsoleKey[] { ConsoleKey.NumPad0, ConsoleKey.NumPad1, ConsoleKey.NumPad2, ConsoleKey.NumPad3, ConsoleKey.NumPad4, ConsoleKey.NumPad5, ConsoleKey.NumPad6, ConsoleKey.NumPad7, ConsoleKey.NumPad8, ConsoleKey.NumPad9 };
            // Library.Access runs before the settings container is created, so whatever it sets up
            // is already done when sr_Settings is built.
            Library.Access();
            ЄFatalError.ConsoleSyncObject = SyncObject;
            // The container receives ParametersCommittedTrigger as its commit callback, which is
            // how a parameter commit reaches the cancel handler.
            sr_Settings = new ЄRuntimeParametersContainer<RuntimeParameters>(ParametersCommittedTrigger);

            InitialProperties.Access();
            ResetInputIdlePolling();
            }

        /// <summary>
        /// The limit is the buffer width, reduced to WideDecoratorMaxWidth when that is set. A max
        /// of 200 with a buffer of 120 gives 120, a max of 80 gives 80, and null gives 120. It is
        /// read live on each access.
        /// </summary>
        private static int WideDecoratorWidthLimit {
            get { return WideDecoratorMaxWidth == null ? System.Console.BufferWidth : Math.Min(WideDecoratorMaxWidth.GetValueOrDefault(), System.Console.BufferWidth); }
            }




        /// <summary>
        /// The DialogX overloads forward to DialogEx. The third argument tells DialogEx whether a
        /// cancel option exists. The short form of DialogEx gets no cancel key, and the long form
        /// gets a cancel key, its modifiers and a cancel item text.
        /// </summary>
        public static int DialogX(ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, [Optional] bool[] abEnablingArray) {
            return DialogEx(null, null, false, keysArray, modifiersArray, abEnablingArray);
            }

        /// <summary>
        /// Passing a cancel key selects the long DialogEx form with the cancel flag set and a null
        /// cancel item text, so the cancel works by key only.
        /// </summary>
        public static int DialogX(ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers, [Optional] bool[] abEnablingArray) {
            return DialogEx(null, null, true, keysArray, modifiersArray, null, cancelKey, cancelKeyModifiers, abEnablingArray);
            }

        /// <summary>
        /// When false, no cancel option is offered. When true, the cancel key is Escape with no
        /// modifiers.
        /// </summary>
        public static int DialogX(ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, bool bEscapeCancellation, [Optional] bool[] abEnablingArray) {
            if (!bEscapeCancellation)
                return DialogX(keysArray, modifiersArray, abEnablingArray);
            return DialogX(keysArray, modifiersArray, ConsoleKey.Escape, default(ConsoleModifiers), abEnablingArray);
            }

        /// <summary>
        /// A caption is added, and the cancel flag stays false, so no cancel is offered.
        /// </summary>
        public static int DialogX([Optional] string strCaption, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, [Optional] bool[] abEnablingArray) {
            return DialogEx(strCaption, null, false, keysArray, modifiersArray, abEnablingArray);
            }

        public static int DialogX([Optional] string strCaption, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers, [Optional] bool[] abEnablingArray) {
            return DialogEx(strCaption, null, true, keysArray, modifiersArray, null, cancelKey, cancelKeyModifiers, abEnablingArray);
            }

        /// <summary>
        /// This is the captioned version of the Escape switch above: false means no cancel, and
        /// true means Escape with no modifiers.
        /// </summary>
        public static int DialogX([Optional] string strCaption, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, bool bEscapeCancellation, [Optional] bool[] abEnablingArray) {
            if (!bEscapeCancellation)
                return DialogX(strCaption, keysArray, modifiersArray, abEnablingArray);
            return DialogX(strCaption, keysArray, modifiersArray, ConsoleKey.Escape, default(ConsoleModifiers), abEnablingArray);
            }

        /// <summary>
        /// Items are passed through as they are, and the cancel flag is false.
        /// </summary>
        public static int DialogX([Optional] string strCaption, [Optional] string[] astrItems, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, [Optional] bool[] abEnablingArray) {
            return DialogEx(strCaption, astrItems, false, keysArray, modifiersArray, abEnablingArray);
            }

        /// <summary>
        /// The cancel flag comes from the caller, but the short DialogEx form is used, so no cancel
        /// key or cancel item text is supplied here.
        /// </summary>
        public static int DialogX([Optional] string strCaption, [Optional] string[] astrItems, bool bHasCancelItem, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, [Optional] bool[] abEnablingArray) {
            return DialogEx(strCaption, astrItems, bHasCancelItem, keysArray, modifiersArray, abEnablingArray);
            }

        /// <summary>
        /// Both a cancel item text and an explicit cancel key go to the long DialogEx form, with
        /// the cancel flag set.
        /// </summary>
        public static int DialogX([Optional] string strCaption, string[] astrItems, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, string strCancelItem, ConsoleKey cancelKey, [Optional] ConsoleModifiers cancelKeyModifiers, [Optional] bool[] abEnablingArray) {
            return DialogEx(strCaption, astrItems, true, keysArray, modifiersArray, strCancelItem, cancelKey, cancelKeyModifiers, abEnablingArray);
            }

        /// <summary>
        /// The cancel item text must not be null, because it is the only sign that a cancel option
        /// is wanted. After the check, the dialog cancels with Escape and no modifiers.
        /// </summary>
        public static int DialogX([Optional] string strCaption, string[] astrItems, ConsoleKey[] keysArray, [Optional] ConsoleModifiers[] modifiersArray, string strEscapeCancellationItem, [Optional] bool[] abEnablingArray) {
            ЄArgCheck.VerifyNotNull(strEscapeCancellationItem);
            return DialogX(strCaption, astrItems, keysArray, modifiersArray, strEscapeCancellationItem, ConsoleKey.Escape, default(ConsoleModifiers), abEnablingArray);
            }
        }
    }
