/*
 * Shows WPF modal message boxes paired with an XSound, choosing a caption, icon, default button
 * and sound from the kind of message asked for. Each public Show* overload fills in what the
 * caller left out (no owner, XSounds.Default, a localized caption, MessageBoxButton.OK, a default
 * result from the buttons) and ends in ShowMessage, which runs DoShowMessage inside
 * XDispatcher.Synchronize. DoShowMessage raises BeforeShowHandler, formats the title with
 * CaptionFormatString, maps a default sound from the icon, may set a wait cursor while the sound
 * starts, and shows the box. It then aborts the sound, restores the saved cursor and raises
 * AfterShowHandler. The two static settings and the two events are shared process-wide by every
 * caller.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace XHelpers
    {
    /// <summary>Imitates true <see cref="MessageBox"/> behaviour.
    /// <para>When sound must be played and window should be displayed this implementation plays the sound first.</para>
    /// <note>If <see cref="XSound.IsInitialized"/> is <c>false</c> then the busy loop will not happen, so 
    /// user won't be able to see mouse movements.</note>
    /// </summary>
    public static class XMessageBox
        {
        /// <summary>
        /// Backing store for CaptionFormatString. It starts null, so titles are the bare caption
        /// until a format is set. Volatile makes each single read or write visible across threads,
        /// but it coordinates nothing beyond that single access.
        /// </summary>
        private static volatile string _ApplicationTag_;
        /// <summary>
        /// Backing store for UseBeeperAccompaniment. It starts true, matching the DefaultValue
        /// attribute on the property, and DoShowMessage reads it only in the wait-cursor condition.
        /// </summary>
        private static volatile bool _UseBeeperAccompaniment_ = true;

        /// <summary>
        /// The static constructor runs once, before the first member of the class is used. As a
        /// result, Library.Access() is called before any caption is read or any box is shown.
        /// </summary>
        static XMessageBox()
            {
            Library.Access();
            }

        /// <summary>Default titles.</summary>
        public static string InformationCaption
            { get {  switch (XCultureInfo.CurrentUINeutralCulture.Name) { case "ru": return "Информация"; case "es": return "Información"; default: return "Information"; } } 
            }
        /// <summary>
        /// Caption used by the ShowError family when its caption argument is null. Like the other
        /// caption properties, it is recomputed on each read from the current UI neutral culture,
        /// so a culture switch applies to the next box. Any culture other than "ru" or "es" falls
        /// back to English, and the Spanish and English texts here are the same.
        /// </summary>
        public static string ErrorCaption
            {get { switch (XCultureInfo.CurrentUINeutralCulture.Name) { case "ru": return "Ошибка"; case "es": return "Error"; default: return "Error"; } }
            }
        /// <summary>
        /// Caption used by ShowWarning when its caption is null. ShowWarning still passes the
        /// Exclamation icon, so its box differs from a ShowExclamation box only by this caption.
        /// </summary>
        public static string WarningCaption
            { get { switch (XCultureInfo.CurrentUINeutralCulture.Name) { case "ru": return "Предупреждение"; case "es": return "Advertencia"; default: return "Warning"; } }
            }
        /// <summary>
        /// Caption used by ShowExclamation when its caption is null. For example, with a neutral UI
        /// culture of "es", a null caption becomes "Atención"; with "fr" it becomes "Attention".
        /// </summary>
        public static string ExclamationCaption
            { get { switch (XCultureInfo.CurrentUINeutralCulture.Name) { case "ru": return "Внимание"; case "es": return "Atención"; default: return "Attention"; } }
            }
        /// <summary>
        /// Caption used by ShowQuestion when its caption is null. The ShowQuestion shortcuts still
        /// default to MessageBoxButton.OK, so a Yes/No question needs an explicit button argument.
        /// </summary>
        public static string QuestionCaption
            { get { switch (XCultureInfo.CurrentUINeutralCulture.Name) { case "ru": return "Вопрос"; case "es": return "Pregunta"; default: return "Question"; } }
            }

        // =========
        // UNOVERLOADED
        // =========

        /// <summary>Shows the message box with default caption, icon and buttons.</summary>
        public static void ShowExclamation(XSound sound, string text) { ShowExclamation(sound, default(Window), text); }
        /// <inheritdoc cref="ShowExclamation(XSound, Window, string)"/>
        public static MessageBoxResult ShowExclamation(XSound sound, string text, MessageBoxButton button) { return ShowExclamation(sound, default(Window), text, button); }
        /// <inheritdoc cref="ShowExclamation(XSound, Window, string)"/>
        public static MessageBoxResult ShowExclamation(XSound sound, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowExclamation(sound, default(Window), text, button, defaultResult); }

        /// <inheritdoc cref="ShowExclamation(XSound, Window, string, string)"/>
        public static void ShowExclamation(XSound sound, string text, string caption) { ShowExclamation(sound, default(Window), text, caption); }
        /// <inheritdoc cref="ShowExclamation(XSound, Window, string, string)"/>
        public static MessageBoxResult ShowExclamation(XSound sound, string text, string caption, MessageBoxButton button) { return ShowExclamation(sound, default(Window), text, caption, button); }
        /// <inheritdoc cref="ShowExclamation(XSound, Window, string, string)"/>
        public static MessageBoxResult ShowExclamation(XSound sound, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowExclamation(sound, default(Window), text, caption, button, defaultResult); }
        
        /// <inheritdoc cref="ShowExclamation(XSound, Window, string)"/>
        public static void ShowExclamation(XSound sound, Window owner, string text) { ShowExclamation(sound, owner, text, default(string)); }
        /// <inheritdoc cref="ShowExclamation(XSound, Window, string)"/>
        public static MessageBoxResult ShowExclamation(XSound sound, Window owner, string text, MessageBoxButton button) { return ShowExclamation(sound, owner, text, default(string), button); }
        /// <inheritdoc cref="ShowExclamation(XSound, Window, string)"/>
        public static MessageBoxResult ShowExclamation(XSound sound, Window owner, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowExclamation(sound, owner, text, default(string), button, defaultResult); }

        /// <inheritdoc cref="ShowExclamation(XSound, Window, string)"/>
        public static void ShowExclamation(XSound sound, Window owner, string text, string caption) { ShowExclamation(sound, owner, text, caption, MessageBoxButton.OK); }
        /// <inheritdoc cref="ShowExclamation(XSound, Window, string)"/>
        public static MessageBoxResult ShowExclamation(XSound sound, Window owner, string text, string caption, MessageBoxButton button) { return ShowExclamation(sound, owner, text, caption, button, DefaultResultFromButton(button)); }
        /// <summary>Shows message box as modal dialog.</summary>
        public static MessageBoxResult ShowExclamation(XSound sound, Window owner, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult)
            { return ShowMessage(sound, owner, text, caption ?? ExclamationCaption, button, MessageBoxImage.Exclamation, defaultResult); }

        /// <inheritdoc cref="ShowMessage(XSound, Window, string, string, MessageBoxImage)"/>
        public static void ShowMessage(XSound sound, string text, string caption, MessageBoxImage icon) { ShowMessage(sound, default(Window), text, caption, icon); }
        /// <inheritdoc cref="ShowMessage(XSound, Window, string, string, MessageBoxImage)"/>
        public static MessageBoxResult ShowMessage(XSound sound, string text, string caption, MessageBoxButton button, MessageBoxImage icon) { return ShowMessage(sound, default(Window), text, caption, button, icon); }
        /// <inheritdoc cref="ShowMessage(XSound, Window, string, string, MessageBoxImage)"/>
        public static MessageBoxResult ShowMessage(XSound sound, string text, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult) { return ShowMessage(sound, default(Window), text, caption, button, icon, defaultResult); }

        /// <inheritdoc cref="ShowMessage(XSound, Window, string, string, MessageBoxImage)"/>
        public static void ShowMessage(XSound sound, Window owner, string text, string caption, MessageBoxImage icon) { ShowMessage(sound, owner, text, caption, MessageBoxButton.OK, icon); }
        /// <inheritdoc cref="ShowMessage(XSound, Window, string, string, MessageBoxImage)"/>
        public static MessageBoxResult ShowMessage(XSound sound, Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon) { return ShowMessage(sound, owner, text, caption, button, icon, DefaultResultFromButton(button)); }
        /// <summary>Shows message box as modal dialog.</summary>
        public static MessageBoxResult ShowMessage(XSound sound, Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
            { return XDispatcher.Synchronize(() => DoShowMessage(sound, owner, text, caption, button, icon, defaultResult)); }

        /// <inheritdoc cref="ShowQuestion(XSound, Window, string)"/>
        public static void ShowQuestion(XSound sound, string text) { ShowQuestion(sound, default(Window), text); }
        /// <inheritdoc cref="ShowQuestion(XSound, Window, string)"/>
        public static MessageBoxResult ShowQuestion(XSound sound, string text, MessageBoxButton button) { return ShowQuestion(sound, default(Window), text, button); }
        /// <inheritdoc cref="ShowQuestion(XSound, Window, string)"/>
        public static MessageBoxResult ShowQuestion(XSound sound, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowQuestion(sound, default(Window), text, button, defaultResult); }

        /// <inheritdoc cref="ShowQuestion(XSound, Window, string, string)"/>
        public static void ShowQuestion(XSound sound, string text, string caption) { ShowQuestion(sound, default(Window), text, caption); }
        /// <inheritdoc cref="ShowQuestion(XSound, Window, string, string)"/>
        public static MessageBoxResult ShowQuestion(XSound sound, string text, string caption, MessageBoxButton button) { return ShowQuestion(sound, default(Window), text, caption, button); }
        /// <inheritdoc cref="ShowQuestion(XSound, Window, string, string)"/>
        public static MessageBoxResult ShowQuestion(XSound sound, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowQuestion(sound, default(Window), text, caption, button, defaultResult); }
       
        /// <inheritdoc cref="ShowQuestion(XSound, Window, string)"/>
        public static void ShowQuestion(XSound sound, Window owner, string text) { ShowQuestion(sound, owner, text, default(string)); }
        /// <inheritdoc cref="ShowQuestion(XSound, Window, string)"/>
        public static MessageBoxResult ShowQuestion(XSound sound, Window owner, string text, MessageBoxButton button) { return ShowQuestion(sound, owner, text, default(string), button); }
        /// <inheritdoc cref="ShowQuestion(XSound, Window, string)"/>
        public static MessageBoxResult ShowQuestion(XSound sound, Window owner, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowQuestion(sound, owner, text, default(string), button, defaultResult); }

        /// <inheritdoc cref="ShowQuestion(XSound, Window, string, string)"/>
        public static void ShowQuestion(XSound sound, Window owner, string text, string caption) { ShowQuestion(sound, owner, text, caption, MessageBoxButton.OK); }
        /// <inheritdoc cref="ShowQuestion(XSound, Window, string, string)"/>
        public static MessageBoxResult ShowQuestion(XSound sound, Window owner, string text, string caption, MessageBoxButton button) { return ShowQuestion(sound, owner, text, caption, button, DefaultResultFromButton(button)); }
        /// <summary>Shows message box as modal dialog.</summary>
        public static MessageBoxResult ShowQuestion(XSound sound, Window owner, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult)
            { return ShowMessage(sound, owner, text, caption ?? QuestionCaption, button, MessageBoxImage.Question, defaultResult); }

        /// <inheritdoc cref="ShowWarning(XSound, Window, string)"/>
        public static void ShowWarning(XSound sound, string text) { ShowWarning(sound, default(Window), text); }
        /// <inheritdoc cref="ShowWarning(XSound, Window, string)"/>
        public static MessageBoxResult ShowWarning(XSound sound, string text, MessageBoxButton button) { return ShowWarning(sound, default(Window), text, button); }
        /// <inheritdoc cref="ShowWarning(XSound, Window, string)"/>
        public static MessageBoxResult ShowWarning(XSound sound, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowWarning(sound, default(Window), text, button, defaultResult); }

        /// <inheritdoc cref="ShowWarning(XSound, Window, string, string)"/>
        public static void ShowWarning(XSound sound, string text, string caption) { ShowWarning(sound, default(Window), text, caption); }
        /// <inheritdoc cref="ShowWarning(XSound, Window, string)"/>
        public static MessageBoxResult ShowWarning(XSound sound, string text, string caption, MessageBoxButton button) { return ShowWarning(sound, default(Window), text, caption, button); }
        /// <inheritdoc cref="ShowWarning(XSound, Window, string)"/>
        public static MessageBoxResult ShowWarning(XSound sound, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowWarning(sound, default(Window), text, caption, button, defaultResult); }

        /// <inheritdoc cref="ShowWarning(XSound, Window, string, string)"/>
        public static void ShowWarning(XSound sound, Window owner, string text) { ShowWarning(sound, owner, text, default(string)); }
        /// <inheritdoc cref="ShowWarning(XSound, Window, string)"/>
        public static MessageBoxResult ShowWarning(XSound sound, Window owner, string text, MessageBoxButton button) { return ShowWarning(sound, owner, text, default(string), button); }
        /// <inheritdoc cref="ShowWarning(XSound, Window, string)"/>
        public static MessageBoxResult ShowWarning(XSound sound, Window owner, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowWarning(sound, owner, text, default(string), button, defaultResult); }

        /// <inheritdoc cref="ShowWarning(XSound, Window, string)"/>
        public static void ShowWarning(XSound sound, Window owner, string text, string caption) { ShowWarning(sound, owner, text, caption, MessageBoxButton.OK); }
        /// <inheritdoc cref="ShowWarning(XSound, Window, string)"/>
        public static MessageBoxResult ShowWarning(XSound sound, Window owner, string text, string caption, MessageBoxButton button) { return ShowWarning(sound, owner, text, caption, button, DefaultResultFromButton(button)); }
        /// <summary>Shows message box as modal dialog.</summary>
        public static MessageBoxResult ShowWarning(XSound sound, Window owner, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult)
            { return ShowMessage(sound, owner, text, caption ?? WarningCaption, button, MessageBoxImage.Exclamation, defaultResult); }

        /// <summary>Raised immediately before modal is shown.
        /// <para><confio>Must be raised from UI thread.</confio>.</para></summary>
        public static event Action BeforeShowHandler;
        /// <summary>Raised immediately after modal becomes closed.
        /// <para><confio>Must be raised from UI thread.</confio>.</para></summary>
        public static event Action AfterShowHandler;

        /// <summary>Allows attaching a tag to <see cref="MessageBox.Show(string, string, MessageBoxButton, MessageBoxImage, MessageBoxResult)"/> 
        /// caption. For example, you may want to identify your application, use (<c>"MyApp - {0}"</c>).
        /// Use (<c>"{0}"</c>) or (<c>null</c>) in order to revert to default behaviour.
        /// <para>The property is not thread safe.</para>
        /// </summary>
        public static string CaptionFormatString
            {
            // Returns the stored format as is. Null tells DoShowMessage to use the caption
            // unchanged.
            get { return _ApplicationTag_; }
            // Nothing is checked on assignment. The string is first used by string.Format in
            // DoShowMessage, so a format that refers to an index other than {0}, or has unbalanced
            // braces, throws FormatException when the next box is shown, not here.
            set { _ApplicationTag_ = value; }
            }
        /// <summary>If <c>true</c> then in case when sound must be played and the window should be displayed, 
        /// the method pauses execution, <see cref="Library.DoEvents"/> and lets sound finish to playback.
        /// The special mouse pointer appears, like a busy signal.
        /// Then the console alert is played and message displayed.
        /// <para><note>If <see cref="XSound.IsInitialized"/> is <c>false</c> then the busy loop will not happen, so 
        /// user won't be able to see mouse movements.</note></para>
        /// </summary>
        [DefaultValue(true)]
        public static bool UseBeeperAccompaniment
            {
            get { return _UseBeeperAccompaniment_; }
            // The value is read only at show time, so a change affects the next box and not one
            // that is already open.
            set { _UseBeeperAccompaniment_ = value; }
            }

        /// <summary>
        /// Picks the preselected result when a caller gives none: OK for OK and OKCancel, Yes for
        /// YesNo and YesNoCancel. For example, ShowError(text, MessageBoxButton.YesNoCancel)
        /// reaches ShowMessage with defaultResult Yes. Overloads that take an explicit
        /// defaultResult skip this method.
        /// </summary>
        public static MessageBoxResult DefaultResultFromButton(MessageBoxButton button)
            {
            switch (button)
                {
                case MessageBoxButton.OK:
                    return MessageBoxResult.OK;
                case MessageBoxButton.OKCancel:
                    return MessageBoxResult.OK;
                case MessageBoxButton.YesNo:
                    return MessageBoxResult.Yes;
                case MessageBoxButton.YesNoCancel:
                    return MessageBoxResult.Yes;
                // Any value not listed above, such as one cast from an out-of-range integer,
                // yields MessageBoxResult.None.
                default:
                    return MessageBoxResult.None;
                }
            }
        /// <summary>
        /// Does the real work for every overload and is reached only through the lambda in
        /// ShowMessage. The steps run in a fixed order: owner substitution, BeforeShowHandler,
        /// title formatting, default-sound mapping, optional wait cursor, sound start, the blocking
        /// MessageBox.Show, sound abort, cursor restore and AfterShowHandler. The result is the
        /// value MessageBox.Show returns for the user's choice.
        /// </summary>
        private static MessageBoxResult DoShowMessage(XSound sound, Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult)
            {
            // owner is passed by ref together with XApplication.AnchorWindow, so this call may
            // replace it. The owner != null test further down still handles the case where it
            // stays null.
            XOps.NullSubstitution(ref owner, XApplication.AnchorWindow);
            // Raised before anything visible happens, including the sound and the cursor change.
            // The event field is read directly, so nothing is raised when there are no
            // subscribers.
            if (BeforeShowHandler != null) BeforeShowHandler();
            // Traced: with CaptionFormatString "MyApp - {0}" and caption "Error", the title is
            // "MyApp - Error". With a null format the title is "Error" unchanged, and the format
            // "{0}" gives the same text through string.Format. A null caption formats as empty,
            // which gives "MyApp - ".
            string title = CaptionFormatString != null ? string.Format(CaptionFormatString, caption) : caption;

            // Only XSounds.Default is remapped; any explicit sound, including XSounds.None, passes
            // through unchanged. The icon decides the sound: Asterisk gives Information, Hand
            // gives Error, Exclamation gives Warning, Question gives Question, and any other icon,
            // such as MessageBoxImage.None, gives no sound. MessageBoxImage.Information, Error,
            // Stop and Warning share values with Asterisk, Hand and Exclamation, so they map the
            // same way. Because ShowExclamation and ShowWarning both pass Exclamation, both get
            // XSounds.Warning here.
            if (sound == XSounds.Default)
                if (icon == MessageBoxImage.Asterisk) sound = XSounds.Information;
                else if (icon == MessageBoxImage.Hand) sound = XSounds.Error;
                else if (icon == MessageBoxImage.Exclamation) sound = XSounds.Warning;
                else if (icon == MessageBoxImage.Exclamation) sound = XSounds.Exclamation;
                else if (icon == MessageBoxImage.Question) sound = XSounds.Question;
                else sound = XSounds.None;

            // True only when a real sound was chosen and XSound is not muted. This flag gates both
            // the wait cursor and the later XSound.Abort, so a silent or muted box triggers
            // neither.
            bool soundWillSound = sound != XSounds.None && !XSound.IsMute;
            // obtain current cursor before it's replaced with wait cursor:
            var cursor = XCursor.Current;
            // Traced: when the sound will play, the wait cursor is set if XSound is not
            // initialized, or if UseBeeperAccompaniment is true and XBeeper reports active
            // playback. With XSound initialized and UseBeeperAccompaniment false, no wait cursor
            // appears. The current cursor was saved just before, so it can be put back after the
            // box closes.
            if (soundWillSound && (!XSound.IsInitialized || (UseBeeperAccompaniment && XBeeper.IsPlaybackActive))) XCursor.SetWait();
            // Play is called even when the sound is XSounds.None or XSound is muted; what happens
            // then is up to XSound. It comes before MessageBox.Show because Show blocks until the
            // user closes the box.
            XSound.Play(sound);
            // Reset runs every time, right after Play and before the box appears, whether or not
            // SetWait ran.
            XCursor.Reset();
            // With an owner, the box is shown through the owner overload; otherwise it is shown
            // unowned. Both calls block until the box closes and return the user's choice, which
            // becomes r.
            System.Windows.MessageBoxResult r = owner != null ? MessageBox.Show(owner, text, title, button, icon, defaultResult)
                                        : MessageBox.Show(text, title, button, icon, defaultResult);
            // Stops any sound still playing once the box has closed, so a long sound does not
            // outlast the dialog. Skipped when no sound was going to play.
            if (soundWillSound) XSound.Abort();
            // Puts back the cursor captured before SetWait, undoing both the wait cursor and the
            // Reset above. None of this sits in try/finally, so an exception from MessageBox.Show
            // or from BeforeShowHandler leaves this restore and AfterShowHandler unrun.
            XCursor.Override(cursor);
            // Raised last, after the sound is aborted and the cursor restored, so subscribers see
            // the state after the dialog has closed.
            if (AfterShowHandler != null) AfterShowHandler();
            return r;
            }

        #region Overloads
        // ========= ShowError
        public static void ShowError(string text) { ShowError(default(Window), text); }
        /// <summary>
        /// ShowError forms without a sound start with no owner and go through the Window-taking
        /// overloads, which add XSounds.Default. DoShowMessage then turns that into XSounds.Error
        /// because the icon is Hand. The void forms discard the result.
        /// </summary>
        public static MessageBoxResult ShowError(string text, MessageBoxButton button) { return ShowError(default(Window), text, button); }
        /// <summary>
        /// An explicit defaultResult skips DefaultResultFromButton. A pairing such as YesNo with
        /// defaultResult OK therefore reaches MessageBox.Show exactly as given.
        /// </summary>
        public static MessageBoxResult ShowError(string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(default(Window),  text, button, defaultResult); }

        /// <summary>
        /// Passing a null caption here still ends in ErrorCaption, because the final ShowError
        /// overload replaces null with it.
        /// </summary>
        public static void ShowError(string text, string caption) { ShowError(default(Window), text, caption); }
        public static MessageBoxResult ShowError(string text, string caption, MessageBoxButton button) { return ShowError(default(Window), text, caption, button); }
        public static MessageBoxResult ShowError(string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(default(Window),  text, caption, button, defaultResult); }

        /// <summary>
        /// Exception forms show the text from the GetErrorMessage extension on e instead of a
        /// caller string. The conversion happens only in the sound-and-owner overloads further
        /// down.
        /// </summary>
        public static void ShowError(Exception e) { ShowError(default(Window), e); }
        public static MessageBoxResult ShowError(Exception e, MessageBoxButton button) { return ShowError(default(Window), e, button); }
        public static MessageBoxResult ShowError(Exception e, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(default(Window), e, button, defaultResult); }

        public static void ShowError(Exception e, string caption) { ShowError(default(Window), e, caption); }
        public static MessageBoxResult ShowError(Exception e, string caption, MessageBoxButton button) { return ShowError(default(Window), e, caption, button); }
        public static MessageBoxResult ShowError(Exception e, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(default(Window), e, caption, button, defaultResult); }

        /// <summary>
        /// With an owner but no sound, XSounds.Default is supplied, so the Hand icon picks the
        /// error sound.
        /// </summary>
        public static void ShowError(Window owner, string text) { ShowError(XSounds.Default, owner, text); }
        public static MessageBoxResult ShowError(Window owner, string text, MessageBoxButton button) { return ShowError(XSounds.Default, owner, text, button); }
        public static MessageBoxResult ShowError(Window owner, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(XSounds.Default, owner, text, button, defaultResult); }

        public static void ShowError(Window owner, string text, string caption) { ShowError(XSounds.Default, owner, text, caption); }
        public static MessageBoxResult ShowError(Window owner, string text, string caption, MessageBoxButton button) { return ShowError(XSounds.Default, owner, text, caption, button); }
        public static MessageBoxResult ShowError(Window owner, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(XSounds.Default, owner, text, caption, button, defaultResult); }

        /// <summary>
        /// Exception plus owner: XSounds.Default is added and the call continues to the
        /// sound-taking exception overloads.
        /// </summary>
        public static void ShowError(Window owner, Exception e) { ShowError(XSounds.Default, owner, e); }
        public static MessageBoxResult ShowError(Window owner, Exception e, MessageBoxButton button) { return ShowError(XSounds.Default, owner, e, button); }
        public static MessageBoxResult ShowError(Window owner, Exception e, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(XSounds.Default, owner, e, button, defaultResult); }

        public static void ShowError(Window owner, Exception e, string caption) { ShowError(XSounds.Default, owner, e, caption); }
        public static MessageBoxResult ShowError(Window owner, Exception e, string caption, MessageBoxButton button) { return ShowError(XSounds.Default, owner, e, caption, button); }
        public static MessageBoxResult ShowError(Window owner, Exception e, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(XSounds.Default, owner, e, caption, button, defaultResult); }



        // ========= ShowError + XSound
        public static void ShowError(XSound sound, string text) { ShowError(sound, default(Window), text); }
        /// <summary>
        /// Sound-taking ShowError forms let the caller pick the sound. Passing XSounds.None gives a
        /// silent box, because only Default is remapped.
        /// </summary>
        public static MessageBoxResult ShowError(XSound sound, string text, MessageBoxButton button) { return ShowError(sound, default(Window), text, button); }
        public static MessageBoxResult ShowError(XSound sound, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(sound, default(Window), text, button, defaultResult); }

        public static void ShowError(XSound sound, string text, string caption) { ShowError(sound, default(Window), text, caption); }
        public static MessageBoxResult ShowError(XSound sound, string text, string caption, MessageBoxButton button) { return ShowError(sound, default(Window), text, caption, button); }
        public static MessageBoxResult ShowError(XSound sound, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(sound, default(Window), text, caption, button, defaultResult); }

        /// <summary>
        /// Exception with an explicit sound and no owner. The owner stays default(Window) until
        /// DoShowMessage substitutes it.
        /// </summary>
        public static void ShowError(XSound sound, Exception e) { ShowError(sound, default(Window), e); }
        public static MessageBoxResult ShowError(XSound sound, Exception e, MessageBoxButton button) { return ShowError(sound, default(Window), e, button); }
        public static MessageBoxResult ShowError(XSound sound, Exception e, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(sound, default(Window), e, button, defaultResult); }

        public static void ShowError(XSound sound, Exception e, string caption) { ShowError(sound, default(Window), e, caption); }
        public static MessageBoxResult ShowError(XSound sound, Exception e, string caption, MessageBoxButton button) { return ShowError(sound, default(Window), e, caption, button); }
        public static MessageBoxResult ShowError(XSound sound, Exception e, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(sound, default(Window), e, caption, button, defaultResult); }

        /// <summary>
        /// default(string) here is a null caption, not an empty one, and the final overload
        /// replaces it with the localized ErrorCaption.
        /// </summary>
        public static void ShowError(XSound sound, Window owner, string text) { ShowError(sound, owner, text, default(string)); }
        public static MessageBoxResult ShowError(XSound sound, Window owner, string text, MessageBoxButton button) { return ShowError(sound, owner, text, default(string), button); }
        public static MessageBoxResult ShowError(XSound sound, Window owner, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(sound, owner, text, default(string), button, defaultResult); }

        /// <summary>
        /// MessageBoxButton.OK becomes the button set, and DefaultResultFromButton then turns it
        /// into MessageBoxResult.OK.
        /// </summary>
        public static void ShowError(XSound sound, Window owner, string text, string caption) { ShowError(sound, owner, text, caption, MessageBoxButton.OK); }
        public static MessageBoxResult ShowError(XSound sound, Window owner, string text, string caption, MessageBoxButton button) { return ShowError(sound, owner, text, caption, button, DefaultResultFromButton(button)); }
        /// <summary>
        /// Terminal ShowError: uses ErrorCaption when caption is null, fixes the icon to Hand and
        /// hands off to ShowMessage. The ?? keeps an empty caption as empty, so only null is
        /// replaced.
        /// </summary>
        public static MessageBoxResult ShowError(XSound sound, Window owner, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowMessage(sound, owner, text, caption ?? ErrorCaption, button, MessageBoxImage.Hand, defaultResult); }

        /// <summary>
        /// Exception forms with an owner pass a null caption on to the overloads just below.
        /// </summary>
        public static void ShowError(XSound sound, Window owner, Exception e) { ShowError(sound, owner, e, default(string)); }
        public static MessageBoxResult ShowError(XSound sound, Window owner, Exception e, MessageBoxButton button) { return ShowError(sound, owner, e, default(string), button); }
        public static MessageBoxResult ShowError(XSound sound, Window owner, Exception e, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(sound, owner, e, default(string), button, defaultResult); }

        /// <summary>
        /// Here e becomes text through GetErrorMessage, and the call continues through the string
        /// overloads. Exception errors and string errors therefore share the same caption, icon and
        /// sound handling.
        /// </summary>
        public static void ShowError(XSound sound, Window owner, Exception e, string caption) { ShowError(sound, owner, e.GetErrorMessage(), caption); }
        public static MessageBoxResult ShowError(XSound sound, Window owner, Exception e, string caption, MessageBoxButton button) { return ShowError(sound, owner, e.GetErrorMessage(), caption, button); }
        /// <summary>
        /// The explicit defaultResult travels unchanged to the terminal string overload.
        /// </summary>
        public static MessageBoxResult ShowError(XSound sound, Window owner, Exception e, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowError(sound, owner, e.GetErrorMessage(), caption, button, defaultResult); }



        // ========= ShowExclamation
        public static void ShowExclamation(string text) { ShowExclamation(default(Window), text); }
        /// <summary>
        /// ShowExclamation shortcuts without a sound start with no owner, then get XSounds.Default
        /// from the Window overloads. They end in the sound-taking ShowExclamation family, which
        /// adds ExclamationCaption and the Exclamation icon, and the default sound becomes
        /// XSounds.Warning.
        /// </summary>
        public static MessageBoxResult ShowExclamation(string text, MessageBoxButton button) { return ShowExclamation(default(Window), text, button); }
        public static MessageBoxResult ShowExclamation(string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowExclamation(default(Window), text, button, defaultResult); }

        public static void ShowExclamation(string text, string caption) { ShowExclamation(default(Window), text, caption); }
        public static MessageBoxResult ShowExclamation(string text, string caption, MessageBoxButton button) { return ShowExclamation(default(Window), text, caption, button); }
        public static MessageBoxResult ShowExclamation(string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowExclamation(default(Window), text, caption, button, defaultResult); }

        /// <summary>
        /// Supplies XSounds.Default and hands over to the sound-taking overload of the same shape.
        /// </summary>
        public static void ShowExclamation(Window owner, string text) { ShowExclamation(XSounds.Default, owner, text); }
        public static MessageBoxResult ShowExclamation(Window owner, string text, MessageBoxButton button) { return ShowExclamation(XSounds.Default, owner, text, button); }
        public static MessageBoxResult ShowExclamation(Window owner, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowExclamation(XSounds.Default, owner, text, button, defaultResult); }

        /// <summary>
        /// A null caption here is replaced by ExclamationCaption further along the chain.
        /// </summary>
        public static void ShowExclamation(Window owner, string text, string caption) { ShowExclamation(XSounds.Default, owner, text, caption); }
        public static MessageBoxResult ShowExclamation(Window owner, string text, string caption, MessageBoxButton button) { return ShowExclamation(XSounds.Default, owner, text, caption, button); }
        public static MessageBoxResult ShowExclamation(Window owner, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowExclamation(XSounds.Default, owner, text, caption, button, defaultResult); }



        // ========= ShowInformation
        public static void ShowInformation(string text) { ShowInformation(default(Window), text); }
        /// <summary>
        /// ShowInformation shortcuts follow the same chain: default owner, then XSounds.Default,
        /// then the sound-taking overloads below.
        /// </summary>
        public static MessageBoxResult ShowInformation(string text, MessageBoxButton button) { return ShowInformation(default(Window), text, button); }
        public static MessageBoxResult ShowInformation(string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowInformation(default(Window), text, button, defaultResult); }

        public static void ShowInformation(string text, string caption) { ShowInformation(default(Window), text, caption); }
        public static MessageBoxResult ShowInformation(string text, string caption, MessageBoxButton button) { return ShowInformation(default(Window), text, caption, button); }
        public static MessageBoxResult ShowInformation(string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowInformation(default(Window), text, caption, button, defaultResult); }

        /// <summary>
        /// Adds XSounds.Default, so the Asterisk icon picks XSounds.Information later.
        /// </summary>
        public static void ShowInformation(Window owner, string text) { ShowInformation(XSounds.Default, owner, text); }
        public static MessageBoxResult ShowInformation(Window owner, string text, MessageBoxButton button) { return ShowInformation(XSounds.Default, owner, text, button); }
        public static MessageBoxResult ShowInformation(Window owner, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowInformation(XSounds.Default, owner, text, button, defaultResult); }

        public static void ShowInformation(Window owner, string text, string caption) { ShowInformation(XSounds.Default, owner, text, caption); }
        public static MessageBoxResult ShowInformation(Window owner, string text, string caption, MessageBoxButton button) { return ShowInformation(XSounds.Default, owner, text, caption, button); }
        public static MessageBoxResult ShowInformation(Window owner, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowInformation(XSounds.Default, owner, text, caption, button, defaultResult); }



        // ========= ShowInformation + XSound
        public static void ShowInformation(XSound sound, string text) { ShowInformation(sound, default(Window), text); }
        /// <summary>
        /// Sound-taking ShowInformation forms. Their final overload uses InformationCaption and the
        /// Asterisk icon, which DoShowMessage maps to XSounds.Information when the sound is
        /// Default.
        /// </summary>
        public static MessageBoxResult ShowInformation(XSound sound, string text, MessageBoxButton button) { return ShowInformation(sound, default(Window), text, button); }
        public static MessageBoxResult ShowInformation(XSound sound, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowInformation(sound, default(Window), text, button, defaultResult); }

        public static void ShowInformation(XSound sound, string text, string caption) { ShowInformation(sound, default(Window), text, caption); }
        public static MessageBoxResult ShowInformation(XSound sound, string text, string caption, MessageBoxButton button) { return ShowInformation(sound, default(Window), text, caption, button); }
        public static MessageBoxResult ShowInformation(XSound sound, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowInformation(sound, default(Window), text, caption, button, defaultResult); }

        /// <summary>
        /// A null caption is passed on and becomes InformationCaption in the final overload.
        /// </summary>
        public static void ShowInformation(XSound sound, Window owner, string text) { ShowInformation(sound, owner, text, default(string)); }
        public static MessageBoxResult ShowInformation(XSound sound, Window owner, string text, MessageBoxButton button) { return ShowInformation(sound, owner, text, default(string), button); }
        public static MessageBoxResult ShowInformation(XSound sound, Window owner, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowInformation(sound, owner, text, default(string), button, defaultResult); }

        public static void ShowInformation(XSound sound, Window owner, string text, string caption) { ShowInformation(sound, owner, text, caption, MessageBoxButton.OK); }
        /// <summary>
        /// With no defaultResult given, it comes from DefaultResultFromButton; for example,
        /// OKCancel gives OK.
        /// </summary>
        public static MessageBoxResult ShowInformation(XSound sound, Window owner, string text, string caption, MessageBoxButton button) { return ShowInformation(sound, owner, text, caption, button, DefaultResultFromButton(button)); }
        /// <summary>
        /// Terminal ShowInformation. MessageBoxImage.Asterisk has the same value as
        /// MessageBoxImage.Information, so the box shows the information icon.
        /// </summary>
        public static MessageBoxResult ShowInformation(XSound sound, Window owner, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowMessage(sound, owner, text, caption ?? InformationCaption, button, MessageBoxImage.Asterisk, defaultResult); }



        // ========= ShowMessage
        public static void ShowMessage(string text, string caption, MessageBoxImage icon) { ShowMessage(default(Window), text, caption, icon); }
        /// <summary>
        /// ShowMessage shortcuts keep the caller's caption and icon as given. Unlike the typed
        /// families, a null caption is not replaced here, so the title is null. With
        /// CaptionFormatString set, the title is the format with an empty {0}.
        /// </summary>
        public static MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage icon) { return ShowMessage(default(Window), text, caption, button, icon); }
        public static MessageBoxResult ShowMessage(string text, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult) { return ShowMessage(default(Window), text, caption, button, icon, defaultResult); }

        /// <summary>
        /// Adds XSounds.Default, so the sound follows the icon; an icon of MessageBoxImage.None
        /// gives a silent box.
        /// </summary>
        public static void ShowMessage(Window owner, string text, string caption, MessageBoxImage icon) { ShowMessage(XSounds.Default, owner, text, caption, icon); }
        public static MessageBoxResult ShowMessage(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon) { return ShowMessage(XSounds.Default, owner, text, caption, button, icon); }
        public static MessageBoxResult ShowMessage(Window owner, string text, string caption, MessageBoxButton button, MessageBoxImage icon, MessageBoxResult defaultResult) { return ShowMessage(XSounds.Default, owner, text, caption, button, icon, defaultResult); }



        // ========= ShowQuestion
        public static void ShowQuestion(string text) { ShowQuestion(default(Window), text); }
        /// <summary>
        /// Without a button argument, the ShowQuestion shortcuts show only an OK button. To get a
        /// Yes/No answer, pass YesNo or YesNoCancel; Yes is then preselected.
        /// </summary>
        public static MessageBoxResult ShowQuestion(string text, MessageBoxButton button) { return ShowQuestion(default(Window), text, button); }
        public static MessageBoxResult ShowQuestion(string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowQuestion(default(Window), text, button, defaultResult); }

        public static void ShowQuestion(string text, string caption) { ShowQuestion(default(Window), text, caption); }
        public static MessageBoxResult ShowQuestion(string text, string caption, MessageBoxButton button) { return ShowQuestion(default(Window), text, caption, button); }
        public static MessageBoxResult ShowQuestion(string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowQuestion(default(Window), text, caption, button, defaultResult); }

        /// <summary>
        /// Adds XSounds.Default, which the Question icon turns into XSounds.Question.
        /// </summary>
        public static void ShowQuestion(Window owner, string text) { ShowQuestion(XSounds.Default, owner, text); }
        public static MessageBoxResult ShowQuestion(Window owner, string text, MessageBoxButton button) { return ShowQuestion(XSounds.Default, owner, text, button); }
        public static MessageBoxResult ShowQuestion(Window owner, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowQuestion(XSounds.Default, owner, text, button, defaultResult); }

        /// <summary>
        /// A null caption here becomes QuestionCaption in the sound-taking ShowQuestion overload.
        /// </summary>
        public static void ShowQuestion(Window owner, string text, string caption) { ShowQuestion(XSounds.Default, owner, text, caption); }
        public static MessageBoxResult ShowQuestion(Window owner, string text, string caption, MessageBoxButton button) { return ShowQuestion(XSounds.Default, owner, text, caption, button); }
        public static MessageBoxResult ShowQuestion(Window owner, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowQuestion(XSounds.Default, owner, text, caption, button, defaultResult); }



        // ========= ShowWarning
        public static void ShowWarning(string text) { ShowWarning(default(Window), text); }
        /// <summary>
        /// ShowWarning shortcuts end in the sound-taking ShowWarning family, which uses
        /// WarningCaption with the Exclamation icon. As with ShowExclamation, the default sound
        /// then becomes XSounds.Warning.
        /// </summary>
        public static MessageBoxResult ShowWarning(string text, MessageBoxButton button) { return ShowWarning(default(Window), text, button); }
        public static MessageBoxResult ShowWarning(string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowWarning(default(Window), text, button, defaultResult); }

        public static void ShowWarning(string text, string caption) { ShowWarning(default(Window), text, caption); }
        public static MessageBoxResult ShowWarning(string text, string caption, MessageBoxButton button) { return ShowWarning(default(Window), text, caption, button); }
        public static MessageBoxResult ShowWarning(string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowWarning(default(Window), text, caption, button, defaultResult); }

        /// <summary>
        /// Adds XSounds.Default before handing over to the sound-taking overload.
        /// </summary>
        public static void ShowWarning(Window owner, string text) { ShowWarning(XSounds.Default, owner, text); }
        public static MessageBoxResult ShowWarning(Window owner, string text, MessageBoxButton button) { return ShowWarning(XSounds.Default, owner, text, button); }
        public static MessageBoxResult ShowWarning(Window owner, string text, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowWarning(XSounds.Default, owner, text, button, defaultResult); }

        /// <summary>
        /// A null caption here becomes WarningCaption further along the chain.
        /// </summary>
        public static void ShowWarning(Window owner, string text, string caption) { ShowWarning(XSounds.Default, owner, text, caption); }
        public static MessageBoxResult ShowWarning(Window owner, string text, string caption, MessageBoxButton button) { return ShowWarning(XSounds.Default, owner, text, caption, button); }
        /// <summary>
        /// The caller's defaultResult is kept; only overloads without it use
        /// DefaultResultFromButton.
        /// </summary>
        public static MessageBoxResult ShowWarning(Window owner, string text, string caption, MessageBoxButton button, MessageBoxResult defaultResult) { return ShowWarning(XSounds.Default, owner, text, caption, button, defaultResult); }

        #endregion


        }
    }
