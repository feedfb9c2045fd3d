/*
 * Static application hub for a WPF wizard that corrects charges. The static constructor sets the
 * culture and fatal-error handling. Application_Startup creates the connector, loads user
 * settings, merges resources and shows MainWindow. Initialize runs later: it reads the
 * configuration file named by the command line and copies its connection parameters into the
 * connector. Navigation overloads show a wait cursor, clear the status line and record the
 * selected page; Type overloads build the page later on the dispatcher. The connection methods
 * wrap the shared DbConnector with XAppWaiting status and error reporting.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using XHelpers;

namespace DradaNia {
   public partial class App : Application {
      /// <summary>
      /// Exit code passed to Shutdown when user settings cannot be read in Application_Startup.
      /// </summary>
      public const int FailureExitCode = 1;

      /// <summary>
      /// Runs before any App member is used, so culture, main-thread registration and fatal-error
      /// flags are in place before Application_Startup. Both the formatting culture and the UI
      /// culture of the current thread become ru-RU.
      /// </summary>
      static App() {
         System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture
            = new System.Globalization.CultureInfo("ru-RU", false);
         XProgram.SpecifyMainThread();
         XProgram.SpecifyInteractsWithDesktop(true);
         XFatalError.Flags = XFatalErrorFlags.ShowNotice
                             | XFatalErrorFlags.ShowStackTrace
                             | XFatalErrorFlags.WriteTraceLog;
         XDebug.PrintOperation("Запуск приложения");
         AppDomain.CurrentDomain.ProcessExit += AppDomain_ProcessExit;
      }

      #region Угловые параметры

      public static string Title {
         get { return "Мастер корректировки начислений"; }
      }

      /// <summary>
      /// Hides the base property with a typed one; the cast throws InvalidCastException if the
      /// current application is not an App.
      /// </summary>
      public static new App Current {
         get { return (App)Application.Current; }
      }

      public static new MainWindow MainWindow {
         get { return (MainWindow)Application.Current.MainWindow; }
      }

      /// <summary>
      /// Becomes true on the first DoNavigate; nothing here sets the page back to null.
      /// </summary>
      public static bool IsPageSelected {
         get { return _SelectedPage_ != null; }
      }

      /// <summary>
      /// Throws instead of returning null, so code that may run before the first navigation should
      /// test IsPageSelected first.
      /// </summary>
      public static CustomPage SelectedPage {
         get {
            if (!IsPageSelected)
               throw new ApplicationException(@"Страница навигации не выбрана.");

            return _SelectedPage_;
         }
      }

      public static AppSettings Settings {
         get { return _Settings_; }
      }

      /// <summary>
      /// Set by every ApplySettings call; cleared only after a successful Save in the two-argument
      /// overload.
      /// </summary>
      public static bool HasNonsavedSettings {
         get { return _HasNonSavedSettings_; }
      }

      public static AppConfiguration Configuration {
         get { return _Configuration_; }
      }

      public static string ConfigurationFileName {
         get { return _ConfigurationFileName_; }
      }

      public static bool IsInitialized {
         get { return _IsInitialized_; }
      }

      /// <summary>
      /// These members read whatever connector _DbConnector_ holds: the one created in
      /// Application_Startup, or the one a successful EstablishDbConnection stored.
      /// </summary>
      public static bool IsConnectedToDatabase {
         get { return _DbConnector_.IsConnected; }
      }

      public static DradaNiaDataContext Database {
         get { return _DbConnector_.Database; }
      }

      public static DbConnector DbConnector {
         get { return _DbConnector_; }
      }

      public static bool IsInAdminMode {
         get { return _DbConnector_.IsUserInSysadminRole; }
      }

      #endregion

      #region Navigation (to page)

      /// <summary>
      /// Page-instance overloads navigate at once on the calling thread. Without a title, only
      /// ConfigurationPage gets one, taken from the OpenConfigurationPage command text; any other
      /// page gets an empty title.
      /// </summary>
      public static void Navigate(CustomPage page) {
         PrepareToNavigation(); // NOTE: навигация выполняется для первой страницы до Initialized
         DoNavigate(page);
      }

      public static void Navigate(CustomPage page, string title) {
         PrepareToNavigation();
         DoNavigate(page, title);
      }

      /// <summary>
      /// The type is checked at once, so a bad argument throws to the caller. The page is created
      /// and shown later on the dispatcher through BeginInvoke.
      /// </summary>
      public static void Navigate(Type pageType) {
         VerifyPageType(pageType);
         PrepareToNavigation();

         XDispatcher.BeginInvoke(() => DoNavigate((CustomPage)pageType.CreateInstance()));
      }

      public static void Navigate(Type pageType, string title) {
         VerifyPageType(pageType);
         PrepareToNavigation();

         XDispatcher.BeginInvoke(() => DoNavigate((CustomPage)pageType.CreateInstance(), title));
      }

      private static void VerifyPageType(Type pageType) {
         XArgCheck.VerifyNotNull(pageType);

         if (!pageType.IsTypeOf(typeof(CustomPage)))
            throw new ArgumentException(@"Ожидался тип страницы ""CustomPage"".");
      }

      /// <summary>
      /// The wait cursor set here is reset by the IsBusyChanged handler from Application_Startup
      /// once the application is no longer busy.
      /// </summary>
      private static void PrepareToNavigation() {
         XCursor.SetWait();
         XBackgroundOperation.DetachAppWaitingSuppressBackOff();
         XAppWaiting.Activate(null); // NOTE: деактивируем статусную строку перед навигацией
      }

      private static void DoNavigate(CustomPage page) {
         PrepareToNavigation();

         RoutedUICommand command = null;

         if (page is ConfigurationPage)
            command = AppCommands.OpenConfigurationPage;

         DoNavigate(page, command?.Text);
      }

      /// <summary>
      /// A title is wrapped in guillemets, so "X" becomes "« X »", and null gives "".
      /// _SelectedPage_ is assigned in the same expression, so it already holds the page when
      /// Navigation.Navigate receives it.
      /// </summary>
      private static void DoNavigate(CustomPage page, string title) {
         MainWindow.ResetMainMenuContextItem();
         MainWindow.SetPageTitle(page.Title = (title != null) ? $"« {title} »" : "");
         MainWindow.Navigation.Navigate(_SelectedPage_ = page);
      }

      #endregion

      /// <summary>
      /// Runs under an XAppWaiting scope. Any failure (a stored settings exception, too many
      /// arguments, a configuration load error) is reported, the status shows the Close command
      /// text, and false is returned with _IsInitialized_ still false. With no arguments the file
      /// name is XProgram.SimpleName plus ".xml"; one argument is used as the file name; two or
      /// more are rejected.
      /// </summary>
      public static bool Initialize() {
         using (new XAppWaiting()) {
            try {
               XAppWaiting.DisplayStatus(@"Проверка настроек приложения (пользовательский профиль)");

               // AppSettings was constructed in Application_Startup but may hold an exception from
               // its own initialization; that exception is raised here as a failure.
               if (_Settings_.InitializationException != null)
                  throw new XOperationFailedException(XException.ComposeChainedMessage(_Settings_.InitializationException));

               XAppWaiting.DisplayStatus(@"Разбор параметров командной строки");

               switch (_StartupArguments_.Length) {
                  case 0:
                     _ConfigurationFileName_ = XProgram.SimpleName + @".xml";
                     break;
                  case 1:
                     _ConfigurationFileName_ = _StartupArguments_[0];
                     break;
                  default:
                     throw new XOperationFailedException(
                        @"Некорректные параметры коммандной строки." + "\r\n" +
                        "Допустим лишь один (необязательный) параметр — имя файла конфигурации.");
               }

               XAppWaiting.DisplayStatus("Извлечение XSD из ресурсов");
               _Configuration_ = new AppConfiguration();

               XAppWaiting.DisplayStatus("Чтение конфигурации: \"{0}\"", _ConfigurationFileName_);
               _Configuration_.Load(_ConfigurationFileName_);

               // Only parameters are copied; no connection is opened until EstablishDbConnection.
               _DbConnector_.ServerName = _Configuration_.ServerName;
               _DbConnector_.DatabaseName = _Configuration_.DatabaseName;
               _DbConnector_.IntegratedSecutity = _Configuration_.SystemAuthentication;
               _DbConnector_.ApplicationName = XProgram.SimpleName;
            }
            catch (Exception e) {
               XAppWaiting.ReportError(e, false);
               XAppWaiting.Activate(AppCommands.Close.Text);
               return false;
            }
         }

         // Arguments are cleared only on success; after a failure they stay, so a repeated call
         // reads the same arguments.
         _StartupArguments_ = null;

         return _IsInitialized_ = true;
      }

      public static void ApplySettings(AppSettings settings) {
         _Settings_ = settings;

         // SynchronizeSettings runs through XDispatcher.Synchronize before the flag below is set.
         XDispatcher.Synchronize(Current.SynchronizeSettings); // словари ресурсов перезагружаются только в потоке UI

         _HasNonSavedSettings_ = true;
      }

      /// <summary>
      /// When save is true, Save runs first. If it throws, the error is reported, false is returned
      /// and the current settings stay in place. The flag is cleared after ApplySettings because
      /// that call sets it to true.
      /// </summary>
      public static bool ApplySettings(AppSettings settings, bool save) {
         if (!save) {
            ApplySettings(settings);
            return true;
         }

         try {
            settings.Save();
         }
         catch (Exception e) {
            XAppWaiting.ReportError(e);
            return false;
         }

         ApplySettings(settings);
         _HasNonSavedSettings_ = false;

         return true;
      }

      /// <summary>
      /// The login dialog is shown on the UI thread through Synchronize; its result is captured and
      /// returned as bool.
      /// </summary>
      public static bool ConnectDatabase() {
         var resultCapture = new XSyncCapture<bool>();
         XDispatcher.Synchronize(() => resultCapture.Value = LoginWindow.ShowDialog());

         return resultCapture;
      }

      /// <summary>
      /// Returns true without action when not connected. If Disconnect fails, its error is
      /// reported, but the connection information in the main window is still refreshed and
      /// Disconnect's result is returned.
      /// </summary>
      public static bool DisconnectDatabase() {
         if (!IsConnectedToDatabase) return true;

         using (new XAppWaiting("Отключение от базы данных")) {
            Exception e;
            var disconnected = _DbConnector_.Disconnect(out e);
            if (!disconnected)
               XAppWaiting.ReportError(e);

            XDispatcher.Synchronize(() => MainWindow.SetConnectionInformation());

            return disconnected;
         }
      }
      
      /* Перегрузки для EstablishDbConnection */

      public static bool EstablishDbConnection() {
         return EstablishDbConnection(true);
      }

      public static bool EstablishDbConnection(DbConnector connector) {
         return EstablishDbConnection(connector, true);
      }

      public static bool EstablishDbConnection(bool deactivateAppWaitingOnError) {
         return EstablishDbConnection(null, deactivateAppWaitingOnError);
      }

      /// <summary>
      /// A null connector means the current one. A different connector replaces _DbConnector_ only
      /// after Connect succeeds, so a failed attempt leaves the previous connector in place. On
      /// failure the result of ReportError is returned.
      /// </summary>
      public static bool EstablishDbConnection(DbConnector connector, bool deactivateAppWaitingOnError) {
         connector = connector ?? _DbConnector_;

         using (new XAppWaiting("Подключение к базе данных: [{0}].[{1}] ({2})",
                                connector.ServerName, connector.DatabaseName, connector.UserLogName)) {
            try {
               connector.Connect();
            }
            catch (Exception e) {
               return XAppWaiting.ReportError(e, deactivateAppWaitingOnError);
            }
         }

         _DbConnector_ = connector;
         XDispatcher.Synchronize(() => MainWindow.SetConnectionInformation());

         return true;
      }

      /* Перегрузки CapitulateDbConnection */

      public static bool CapitulateDbConnection(string errorMessage) {
         // Reports the error, then shows the DisconnectDatabase command text, disconnects and goes
         // back to StartPage through the Type overload, which navigates later on the dispatcher.
         XAppWaiting.ReportError(errorMessage + "\r\n\r\n" + @"*** Соединение с SQL будет разорвано! ***", false);
         XAppWaiting.Activate(AppCommands.DisconnectDatabase.Text);
         DisconnectDatabase();
         Navigate(typeof(StartPage));

         // Always false, so callers can return this call directly as their own failure result.
         return false;
      }

      public static bool CapitulateDbConnection(string errorMessageFmt, params object[] parameters) {
         return CapitulateDbConnection(string.Format(errorMessageFmt, parameters));
      }

      public static bool CapitulateDbConnection(Exception e) {
         return CapitulateDbConnection(XException.GetErrorMessage(e));
      }

      #region Private section

      /// <summary>
      /// Static state read by the properties above and written by Application_Startup, Initialize,
      /// ApplySettings, EstablishDbConnection and DoNavigate.
      /// </summary>
      private static AppSettings _Settings_;
      private static AppConfiguration _Configuration_;
      private static DbConnector _DbConnector_;
      private static string _ConfigurationFileName_;
      private static string[] _StartupArguments_;
      private static CustomPage _SelectedPage_;
      private static bool _IsInitialized_;
      private static bool _HasNonSavedSettings_;

      private void MergeDictionary(string relativePath) {
         Resources.MergedDictionaries.Add((ResourceDictionary)LoadComponent(new Uri(relativePath, UriKind.Relative)));
      }

      /// <summary>
      /// Clearing first means a repeated call after a settings change does not pile up duplicate
      /// dictionaries. The order matters because WPF looks keys up from the last merged dictionary
      /// backwards, so later files override earlier ones. The setting chooses one of the two
      /// fluctuation styles.
      /// </summary>
      private void MergeDictionaries() {
         Resources.MergedDictionaries.Clear();
         MergeDictionary(@"MainCode/Resources/SharedValues.xaml");
         MergeDictionary(@"MainCode/Resources/CommonResources.xaml");
         MergeDictionary(@"MainCode/Styles/WindowStyle.xaml");
         MergeDictionary(@"MainCode/Styles/PageStyle.xaml");
         MergeDictionary(Settings.UseFluctuationEffect ? @"MainCode/Styles/FluctuationStyle.xaml" : @"MainCode/Styles/FluctuationStyle.Inactive.xaml");
         MergeDictionary(@"MainCode/Styles/ControlStyles.xaml");
         MergeDictionary(@"MainCode/Styles/BusyStyles.xaml");
      }

      /// <summary>
      /// Added to Resources itself, not to MergedDictionaries, so the Clear in MergeDictionaries
      /// does not remove it. The single binding reads IsCountersRelated from the target's data
      /// context and passes it through CorrectionCauseToImageConverter.
      /// </summary>
      private void ComplementResources() {
         var multiBinding = new System.Windows.Data.MultiBinding();
         multiBinding.Bindings.Add(new System.Windows.Data.Binding {Path = new PropertyPath("IsCountersRelated")});
         multiBinding.Converter = new CorrectionCauseToImageConverter();
         Resources.Add("CorrectionCauseToImageBinding", multiBinding);
      }

      /// <summary>
      /// Must run on the UI thread; ApplySettings reaches it through XDispatcher.Synchronize.
      /// </summary>
      private void SynchronizeSettings() {
         XBeeper.IsMute = !Settings.UseBeeperAccompaniment;

         MergeDictionaries();
      }

      private void CloseCommand_Executed(object sender, ExecutedRoutedEventArgs e) {
         MainWindow.Close();
      }

      /// <summary>
      /// Registered in the static constructor; only writes a trace line.
      /// </summary>
      private static void AppDomain_ProcessExit(object sender, EventArgs e) {
         XDebug.PrintOperation("Завершение процесса");
      }

      /// <summary>
      /// Sets up the dispatcher, the message boxes and the connector, then loads settings. If
      /// settings cannot be read, an error is shown and the application shuts down with
      /// FailureExitCode before MainWindow is ever created.
      /// </summary>
      private void Application_Startup(object sender, StartupEventArgs e)  {
         using (new XDebug(MethodBase.GetCurrentMethod())) {
            XApplication.SpecifyDispatcher();

            XApplication.AnchorWindow = MainWindow;

            XMessageBox.CaptionFormatString = "Мастер: {0}";
            // Before any message box appears, a minimized main window is restored.
            XMessageBox.BeforeShowHandler += () => {
               if (MainWindow != null && MainWindow.WindowState == WindowState.Minimized)
                  MainWindow.Restore();
            };

            _DbConnector_ = new DbConnector();

            try {
               _Settings_ = new AppSettings();
            }
            catch (Exception ex) {
               XMessageBox.ShowError(XException.ComposeChainedMessage(ex), "Чтение настроек приложения (пользовательский профиль)");
               Shutdown(FailureExitCode);
               return;
            }

            SynchronizeSettings();

            // ResourceDictionary => XML bindings
            ComplementResources();

            XApplication.IsBusyChanged += () => {
               if (!XApplication.IsBusy)
                  XCursor.Reset();
            };

            XAppWaiting.DisplayAppWaitingStatusHandler += (isActive, caption, data) => MainWindow.SetStatusCaption(caption);

            // The arguments are kept for Initialize, which runs after MainWindow is shown.
            _StartupArguments_ = e.Args;

            new MainWindow().Show(); // => StartupPage + Initialize
         }
      }

      #endregion
   }
}
