using System.Configuration;

namespace DradaNia.Properties
{
    /// <summary>
    /// Параметры приложения (секция applicationSettings файла конфигурации).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings _Default_ = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return _Default_; }
        }

        /// <summary>
        /// Строка подключения конструктора DradaNiaDataContext по умолчанию (программа подключается через DbConnector).
        /// </summary>
        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.ConnectionString)]
        [DefaultSettingValue("Data Source=.;Initial Catalog=test;Integrated Security=True")]
        public string testConnectionString
        {
            get { return (string)this["testConnectionString"]; }
        }
    }
}
