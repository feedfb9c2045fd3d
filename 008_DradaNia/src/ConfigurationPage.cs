namespace DradaNia
{
    /// <summary>
    /// Страница конфигурирования причин и типов документов корректировки.
    /// </summary>
    public partial class ConfigurationPage : CustomPage
    {
        /// <summary>
        /// Открывает новую страницу конфигурирования.
        /// </summary>
        public static void OpenNew()
        {
            App.Navigate(new ConfigurationPage());
        }
    }
}
