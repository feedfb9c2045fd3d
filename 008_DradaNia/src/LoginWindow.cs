using System.Windows;

namespace DradaNia
{
    /// <summary>
    /// Диалог подключения к базе данных: сервер и база данных (по умолчанию — из App.DbConnector),
    /// проверка подлинности Windows или SQL Server с именем входа и паролем.
    /// </summary>
    public partial class LoginWindow : CustomWindow
    {
        public LoginWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Показывает диалог (в потоке UI). Диалог показывается из фоновой операции, поэтому не следует
        /// занятости приложения (SynchronizeIsBusyWithApplication="False"): иначе он не принимал бы ввод.
        /// </summary>
        /// <returns>true, если подключение установлено.</returns>
        public static new bool ShowDialog()
        {
            Window window = new LoginWindow { Owner = App.MainWindow };
            return window.ShowDialog() == true;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            DbConnector connector = App.DbConnector;
            textboxServerName.Text = connector.ServerName;
            textboxDatabaseName.Text = connector.DatabaseName;
            textboxLogin.Text = connector.UserLogName;
            (connector.IntegratedSecutity ? radiobuttonSystemAuthentication : radiobuttonSqlAuthentication).IsChecked = true;
        }

        private void Authentication_Checked(object sender, RoutedEventArgs e)
        {
            bool sql = radiobuttonSqlAuthentication.IsChecked == true;
            textboxLogin.IsEnabled = sql;
            passwordboxPassword.IsEnabled = sql;
        }

        private void buttonConnect_Click(object sender, RoutedEventArgs e)
        {
            DbConnector connector = App.DbConnector.Clone();
            connector.ServerName = textboxServerName.Text;
            connector.DatabaseName = textboxDatabaseName.Text;
            connector.IntegratedSecutity = radiobuttonSystemAuthentication.IsChecked == true;
            if (!connector.IntegratedSecutity)
            {
                connector.UserLogName = textboxLogin.Text;
                connector.UserPassword = passwordboxPassword.Password;
            }

            if (App.EstablishDbConnection(connector, false))
                DialogResult = true;
        }
    }
}
