/*
 * Code-behind for the main window, which shows the application's waiting status in a status text
 * block and offers two test actions. Once loaded, the window subscribes to status changes and asks
 * for a refresh; one button runs a staged background operation that reports progress, the other
 * throws a nested exception.
 */
namespace WpfApplication {
    using System;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;

    using XHelpers;

    public partial class MainWindow: XWindow {
        public MainWindow() {
            InitializeComponent();
        }

        private void DisplayAppWaitingStatusHandler(bool isActive, string caption, object data) {
            // With isActive true and caption "Step one" the text becomes "Step one ..." in bold; a
            // null caption gives empty bold text; when inactive it shows "Ready" in normal weight.
            textblockStatusCaption.Text = isActive ? (caption != null ? string.Format("{0} ...", caption) : "") : "Ready";
            textblockStatusCaption.FontWeight = isActive ? FontWeights.Bold : FontWeights.Normal;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Unsubscribes itself so the subscription below is made only once even if Loaded fires
            // again.
            Loaded -= Window_Loaded;
            XDebug.PrintInformation("Application started.");
            XAppWaiting.DisplayAppWaitingStatusHandler += DisplayAppWaitingStatusHandler;
            XAppWaiting.RefreshStatus();
        }

        private void buttonOperation_Click(object sender, RoutedEventArgs e) {
            XBackgroundOperation.Start(
                "Operation",
                "Executing operation",
                delegate {
                    // Runs for about four seconds in total, updating the status after each of the
                    // first three pauses.
                    Thread.Sleep(1000);
                    XAppWaiting.DisplayStatus("Step one");
                    Thread.Sleep(1000);
                    XAppWaiting.DisplayStatus("Step two");
                    Thread.Sleep(1000);
                    XAppWaiting.DisplayStatus("Step three");
                    Thread.Sleep(1000);
                }
            );
        }

        private void buttonBreakdown_Click(object sender, RoutedEventArgs e) {
            try {
                throw new ApplicationException("Error-1.");
            }
            catch (Exception ex) {
                // The first exception becomes the inner exception, and the second leaves the click
                // handler uncaught.
                throw new ApplicationException("Error-2.", ex);
            }
        }
    }
}
