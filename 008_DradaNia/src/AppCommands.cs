using System.Windows.Input;

namespace DradaNia
{
    public class AppCommands
    {
        private static readonly RoutedUICommand _Close_ = new RoutedUICommand("Выход", "Close", typeof(AppCommands),
            new InputGestureCollection { new KeyGesture(Key.F4, ModifierKeys.Alt) });
        private static readonly RoutedUICommand _ClosePage_ = new RoutedUICommand("Закрытие страницы", "ClosePage", typeof(AppCommands),
            new InputGestureCollection { new KeyGesture(Key.F4, ModifierKeys.Control) });
        private static readonly RoutedUICommand _ConnectDatabase_ = new RoutedUICommand("Подключение к базе данных", "ConnectDatabase", typeof(AppCommands));
        private static readonly RoutedUICommand _DisconnectDatabase_ = new RoutedUICommand("Отключение от базы данных", "DisconnectDatabase", typeof(AppCommands));
        private static readonly RoutedUICommand _OpenConfigurationPage_ = new RoutedUICommand("Конфигурирование корректировок", "OpenConfigurationPage", typeof(AppCommands));
        private static readonly RoutedUICommand _Options_ = new RoutedUICommand("Настройки программы", "Options", typeof(AppCommands));
        private static readonly RoutedUICommand _About_ = new RoutedUICommand("О программе", "About", typeof(AppCommands),
            new InputGestureCollection { new KeyGesture(Key.F1) });

        public static RoutedUICommand Close
        {
            get { return _Close_; }
        }

        public static RoutedUICommand ClosePage
        {
            get { return _ClosePage_; }
        }

        public static RoutedUICommand ConnectDatabase
        {
            get { return _ConnectDatabase_; }
        }

        public static RoutedUICommand DisconnectDatabase
        {
            get { return _DisconnectDatabase_; }
        }

        public static RoutedUICommand OpenConfigurationPage
        {
            get { return _OpenConfigurationPage_; }
        }

        public static RoutedUICommand Options
        {
            get { return _Options_; }
        }

        public static RoutedUICommand About
        {
            get { return _About_; }
        }
    }
}
