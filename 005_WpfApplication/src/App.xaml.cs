/*
 * Sets up the WPF application: the static constructor fixes culture, process-wide helper settings
 * and fatal-error reporting before any instance exists, and Application_Startup then wires the
 * dispatcher, message-box behaviour and anchor window before creating and showing the main window.
 * PrepareResources rebuilds the merged style dictionaries and registers a shared binding that ties
 * a control's enabled state to its window's IsBusy.
 */
namespace WpfApplication {
    using System;
    using System.Windows;
    using System.Windows.Data;

    using XHelpers;

    public partial class App: Application {
        #region Members: Public: Properties
        public static App Current {
            get { return (App)Application.Current; }
        }

        /// <summary>
        /// Casts Application.MainWindow, so it yields null until a window has been assigned there.
        /// </summary>
        public static MainWindow MainWindow {
            get { return (MainWindow)Application.Current.MainWindow; }
        }
        #endregion

        #region Methods: Private: Utils
        /// <summary>
        /// The path is resolved relative to this assembly and the loaded dictionary is cast
        /// directly, so a XAML file whose root is not a ResourceDictionary throws here.
        /// </summary>
        private void MergeDictionary(string relativePath) {
            Resources.MergedDictionaries.Add((ResourceDictionary)LoadComponent(new Uri(relativePath, UriKind.Relative)));
        }

        private void PrepareResources() {
            // Only merged dictionaries are cleared; the key added below stays, so a second call
            // would throw on the duplicate key.
            Resources.MergedDictionaries.Clear();
            MergeDictionary("MainCode/Styles/BusyStyles.xaml");
            // The binding reads IsBusy from the nearest enclosing Window of whatever element uses
            // it and passes that value through XBusyToIsEnabledConverter.
            Resources.Add("BusyToIsEnabledBinding", new Binding() { Path = new PropertyPath("IsBusy"), RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(Window), 1), Converter = new XBusyToIsEnabledConverter() });
        }
        #endregion

        #region Base
        /// <summary>
        /// Runs once, before the App type is first used, so these settings apply before Startup
        /// fires.
        /// </summary>
        static App() {
            // Copies only the current thread's formatting culture to its UI culture.
            System.Threading.Thread.CurrentThread.CurrentUICulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            XProgram.SpecifyMainThread();
            XProgram.SpecifyInteractsWithDesktop(true);
            XFatalError.Flags =
                XFatalErrorFlags.WriteToDebugLog |
                XFatalErrorFlags.WriteToFileLog |
                XFatalErrorFlags.ShowSystemMessageBox;
            XDebug.PrintOperation("Starting application");
            AppDomain.CurrentDomain.ProcessExit += AppDomain_ProcessExit;
        }
        #endregion

        #region Event handlers: Private: Base
        private static void AppDomain_ProcessExit(object sender, EventArgs e) {
            XDebug.PrintOperation("Process completion");
        }

        private void Application_Startup(object sender, StartupEventArgs e) {
            XApplication.SpecifyDispatcher();

            XApplication.AnchorWindow = MainWindow;

            XMessageBox.CaptionFormatString = "Test: {0}";
            // Before each message box shows, a minimized main window is restored first.
            XMessageBox.BeforeShowHandler += delegate {
                if (MainWindow != null && MainWindow.WindowState == WindowState.Minimized) MainWindow.Restore();
            };

            // The anchor set above is replaced by this new window before it is shown.
            MainWindow window = new MainWindow();
            XApplication.AnchorWindow = window;
            window.Show();
        }
        #endregion
    }
}
