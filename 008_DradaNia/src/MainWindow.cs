/*
 * The application's main window. It shows the connection state in its title and status bar, a busy
 * or ready status caption, and a page header whose visibility drives the close-page command. It
 * swaps a context-specific item into the main menu and handles close and Escape with confirmation.
 * Connect, disconnect and close run through XBackgroundOperation. Window-level command handlers
 * either act through the static App or pass page-specific commands and key presses to
 * App.SelectedPage.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using XHelpers;

namespace DradaNia
{
    public partial class MainWindow : CustomWindow
    {
        public static NavigationService Navigation
        {
            // Goes through App.MainWindow on every access rather than this instance, so it
            // reflects whichever window App holds.
            get { return App.MainWindow.framePageHost.NavigationService; }
        }

        public MainWindow()
        {
            InitializeComponent();

            // Set before SetConnectionInformation, which replaces it with the user information
            // when a database connection exists.
            Title = App.Title;
            SetConnectionInformation();

            if (App.Settings.StartMaximized)
                WindowState = WindowState.Maximized;
        }

        public void SetStatusCaption(string value)
        {
            // While busy, "Loading" becomes "Loading ..." and null becomes empty; when not busy,
            // value is ignored and the ready caption is shown.
            textblockStatusCaption.Text = IsBusy ? (value != null ? string.Format("{0} ...", value) : "") : "Готово к работе";
            textblockStatusCaption.FontWeight = IsBusy ? FontWeights.Bold : FontWeights.Normal;
        }

        public void SetConnectionInformation()
        {
            if (App.IsConnectedToDatabase)
            {
                Title = string.Format("{0} — {1}", App.Title, App.DbConnector.UserInformationString);
                textblockConnection.Text = string.Format("{0} / {1} — {2}", App.DbConnector.ServerName, App.DbConnector.DatabaseName, App.DbConnector.UserLogName);
            }
            else
            {
                Title = App.Title;
                textblockConnection.Text = "не подключено";
            }

            textblockConnection.FontWeight = App.IsConnectedToDatabase ? FontWeights.Bold : FontWeights.Normal;
        }

        public void SetPageTitle(string title)
        {
            // Null counts as empty. An empty title collapses the header, and
            // ClosePageCommand_CanExecute then reports the command as disabled.
            title = title ?? "";
            textblockPageTitle.Text = title;
            gridPageHeader.Visibility = title != "" ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Puts the new item at the old context item's index and carries over its tooltip. Null
        /// becomes a collapsed placeholder, which keeps the slot so the next call still finds
        /// menuitemContext; for example, an old item at index 3 is replaced at index 3.
        /// </summary>
        public static void SetMainMenuContextItem(MenuItem menuItem)
        {
            MainWindow mainWindow = App.MainWindow;
            Menu mainMenu = App.MainWindow.menu;
            MenuItem oldMenuItem = App.MainWindow.menuitemContext;
            // The index is read before the removal so the insertion goes back to the same
            // position.
            int oldMenuItemIndex = App.MainWindow.menu.Items.IndexOf(oldMenuItem);

            if (menuItem != null)
            {
                // The header is bold and every child item is set back to normal weight.
                menuItem.FontWeight = FontWeights.Bold;
                menuItem.SetChildrenValue(FontWeightProperty, FontWeights.Normal);
                XInput.ProvideMenuItemsWithToolTips(menuItem);
            }
            else
            {
                menuItem = new MenuItem();
                menuItem.Visibility = Visibility.Collapsed;
            }

            menuItem.ToolTip = oldMenuItem.ToolTip;
            
            mainMenu.Items.Remove(oldMenuItem);
            mainMenu.Items.Insert(oldMenuItemIndex, menuItem);

            // Stored so the next call removes this item rather than the one just replaced.
            mainWindow.menuitemContext = menuItem;
        }

        public static void ResetMainMenuContextItem()
        {
            SetMainMenuContextItem(null);
        }

        #region Event Handlers

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing makes the startup navigation and tooltip setup run only once.
            Loaded -= Window_Loaded;

            App.Navigate(typeof(StartPage));
            
            XInput.ProvideToolTipsWithGestures(this);
            XInput.ProvideMenuItemsWithToolTips(menu);
            // Runs after the tooltips are provided, so the page menu's children end up without
            // tooltips.
            menuitemPage.ClearChildrenValue(ToolTipProperty);
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The first close is always cancelled, and the real close happens later inside the
            // background operation. When connected and the user does not confirm, the window stays
            // open.
            e.Cancel = true;

            if (App.IsConnectedToDatabase && XMessageBox.ShowExclamation("Отключиться и выйти?", MessageBoxButton.OKCancel) != MessageBoxResult.OK) return;
            // Unsubscribing first lets the later close go through without reaching this handler
            // again.
            Closing -= Window_Closing;

            XBackgroundOperation.Start(AppCommands.Close.Text, delegate
            {
                App.DisconnectDatabase();
                Close(this); // окно занято операцией: закрывается по требованию
            });
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the window only when no database is connected and the user confirms.
            // Any other key, or Escape when connected or not confirmed, goes to the selected page.
            if (e.IsSoleEscapeKey() && !App.IsConnectedToDatabase && XMessageBox.ShowExclamation("Подтвердите закрытие программы!", MessageBoxButton.OKCancel) == MessageBoxResult.OK)
            {
                Close();
            }

            else
            App.SelectedPage.DoKeyDown(sender, e);
        }

        private void CloseCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        private void ClosePageCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            App.Navigate(typeof(MainPage));
        }

        private void ClosePageCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = gridPageHeader.Visibility == Visibility.Visible;
        }

        private void ConnectDatabaseCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            XBackgroundOperation.Start(AppCommands.ConnectDatabase.Text, delegate
            {
                // Navigates to MainPage only when ConnectDatabase returns true.
                if (App.ConnectDatabase()) App.Navigate(typeof(MainPage));
            });
        }

        private void ConnectDatabaseCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = !App.IsConnectedToDatabase;
        }

        private void DisconnectDatabaseCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // The context menu item is cleared before the background disconnect begins.
            ResetMainMenuContextItem();

            XBackgroundOperation.Start(AppCommands.DisconnectDatabase.Text, delegate
            {
                App.DisconnectDatabase();
                App.Navigate(typeof(StartPage));
            });
        }

        private void DisconnectDatabaseCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = App.IsConnectedToDatabase;
        }

        private void OpenConfigurationPageCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            ConfigurationPage.OpenNew();
        }

        private void OpenConfigurationPageCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Enabled only when connected, in admin mode and not already on a ConfigurationPage,
            // so a second one is not opened.
            e.CanExecute = App.IsConnectedToDatabase && App.IsInAdminMode && !(App.SelectedPage is ConfigurationPage);
        }

        private void CommandBinding_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            // Opens the options dialog, which OptionsCommand_CanExecute allows only when settings
            // loaded without an InitializationException.
            OptionsWindow.ShowDialog();
        }

        private void OptionsCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = App.Settings.InitializationException == null;
        }

        private void AboutCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            AboutWindow.ShowDialog();
        }

        /// <summary>
        /// Page-specific commands are carried out by the selected page, and their availability is
        /// decided the same way in the handler below.
        /// </summary>
        private void PageSpecificCommand_Executed(object sender, ExecutedRoutedEventArgs e)
        {
            App.SelectedPage.DoCommandExecuted(sender, e);
        }

        private void PageSpecificCommand_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            App.SelectedPage.DoCommandCanExecute(sender, e);
        }

        #endregion
    }
}
