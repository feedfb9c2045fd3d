using System.IO;

namespace DradaNia.Properties
{
    /// <summary>
    /// Ресурсы программы: схема файла конфигурации и курсор перетаскивания окна «О программе»
    /// (файлы рядом, встроенные в сборку).
    /// </summary>
    internal static class Resources
    {
        internal static string DradaNia_XSD
        {
            get
            {
                using (StreamReader reader = new StreamReader(Open("DradaNia.xsd")))
                    return reader.ReadToEnd();
            }
        }

        internal static byte[] HandNWSE_ANI
        {
            get
            {
                using (Stream stream = Open("HandNWSE.ani"))
                using (MemoryStream buffer = new MemoryStream())
                {
                    stream.CopyTo(buffer);
                    return buffer.ToArray();
                }
            }
        }

        private static Stream Open(string name)
        {
            return typeof(Resources).Assembly.GetManifestResourceStream("DradaNia.Properties." + name);
        }
    }
}
