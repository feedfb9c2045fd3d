using System.Windows;
using XHelpers;

namespace DradaNia
{
    /// <summary>
    /// Стартовая страница: при первом показе программа инициализируется (настройки, файл конфигурации)
    /// и подключается к базе данных — сразу (системная аутентификация) или через диалог подключения.
    /// </summary>
    public partial class StartPage : CustomPage
    {
        public StartPage()
        {
            InitializeComponent();
        }

        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            if (App.IsInitialized)
                return;

            XBackgroundOperation.Start(AppCommands.ConnectDatabase.Text, delegate
            {
                if (!App.Initialize())
                    return;

                bool connected = App.Configuration.SystemAuthentication && !App.Configuration.AlwaysShowDialog
                    ? App.EstablishDbConnection()
                    : App.ConnectDatabase();

                if (connected)
                    App.Navigate(typeof(MainPage));
            });
        }
    }
}
