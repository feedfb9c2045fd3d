/*
 * Holds a static mute flag that LoadConfiguration copies from the application's saved settings.
 */
using EE = ElementaryExtensions;

namespace ShaperTerminal
{
    internal class AppSettings
    {

    #region  NONSTATIC MEMBERS

        public static bool Mute;

        public static void LoadConfiguration()
        {
            Mute = Properties.Settings.Default.Mute;
        }

    #endregion
    }
}
