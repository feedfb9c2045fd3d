using System.Configuration;

namespace ShaperTerminal.Properties
{
    /// <summary>
    /// Параметры программы (секция applicationSettings файла конфигурации).
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings sr_Default = (Settings)Synchronized(new Settings());

        public static Settings Default { get { return sr_Default; } }

        [ApplicationScopedSetting]
        [DefaultSettingValue("False")]
        public bool Mute { get { return (bool)this["Mute"]; } }
    }
}
