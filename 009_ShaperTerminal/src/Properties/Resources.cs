using System.IO;

namespace ShaperTerminal.Properties
{
    /// <summary>
    /// Ресурсы программы: схемы XML-конфигураций (файлы .xsd рядом, встроенные в сборку).
    /// </summary>
    internal static class Resources
    {
        internal static string ShaperDevice_XSD { get { return Read("ShaperDevice.xsd"); } }

        internal static string ShaperDevice_Profile_XSD { get { return Read("ShaperDevice.Profile.xsd"); } }

        internal static string ShaperDevice_Registers_XSD { get { return Read("ShaperDevice.Registers.xsd"); } }

        private static string Read(string strName)
        {
            using (Stream stream = typeof(Resources).Assembly.GetManifestResourceStream("ShaperTerminal.Properties." + strName))
            using (StreamReader reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }
    }
}
