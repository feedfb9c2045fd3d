/*
 * Reads a device description from an XML file into public fields: an optional hardware identifier,
 * register-layout and profile file paths built from base names, and a saw-test sample delay. Load
 * first opens the document through the base class and reads the current node's attribute. It then
 * visits each optional section in turn, and a missing section leaves its fields at their defaults.
 * Bad values are rethrown as exceptions built by CreateExceptionWithPath for the offending
 * attribute.
 */
using System;
using System.Xml;
using ElementaryExtensions;

namespace ShaperTerminal
{
    internal class DeviceConfiguration : XmlConfiguration
    {
        /// <summary>
        /// Null when the attribute is absent or equals "single" in any letter case; otherwise a
        /// non-empty string without surrounding whitespace.
        /// </summary>
        public string HardwareIdentifier;

        public string RegLayouts_DirectoryPath = "";
        /// <summary>
        /// Stays 0 when the RegLayouts section is absent, and the path array then stays null and
        /// the directory empty.
        /// </summary>
        public int RegLayouts_Count;
        public string[] RegLayouts_XmlFilePaths;

        public string Profiles_DirectoryPath = "";
        public int Profiles_Count;
        public string[] Profiles_BinFilePaths;
        /// <summary>
        /// Parallel to Profiles_BinFilePaths: index i of both arrays comes from the same BaseName.
        /// </summary>
        public string[] Profiles_XmlFilePaths;

        /// <summary>
        /// In microseconds; stays 0 when SawTest/SampleDelay is absent.
        /// </summary>
        public uint SawTest_SampleDelay;

        #region Constructor

        /// <summary>
        /// Hands the embedded ShaperDevice schema resource to the base class; Load must be called
        /// afterwards to fill the fields.
        /// </summary>
        public DeviceConfiguration()
            : base(Properties.Resources.ShaperDevice_XSD)
        {
        }

        #endregion

        #region Public and external

        public void Load(string strFileName)
        {
            LoadDocument(strFileName);

            string strValue;

            XmlAttribute q = CurrentNode.Attributes["HardwareIdentifier"];
            if (q != null)
            {
                HardwareIdentifier = q.InnerText;

                if (HardwareIdentifier.Equals("single", StringComparison.InvariantCultureIgnoreCase))
                {
                    HardwareIdentifier = null;
                }
                else
                {
                    // Rejects empty values and any with leading or trailing whitespace, e.g. " A1"
                    // fails because Trim changes it.
                    if (HardwareIdentifier == "" || HardwareIdentifier.Trim() != HardwareIdentifier) 
                        throw CreateExceptionWithPath(q, "Аппаратный идентификатор устройства специфицирован некорректно.");
                }
            }
    
            if (NavigateToNode("x:RegLayouts"))
            {
                // Directory and each child's BaseName are read without null checks, so the section
                // needs both attributes.
                RegLayouts_DirectoryPath = CurrentNode.Attributes["Directory"].InnerText;

                XmlNode[] arrSubs = GetChildElements(CurrentNode);

                RegLayouts_Count = arrSubs.Length;
                RegLayouts_XmlFilePaths = new string[RegLayouts_Count];

                // One path per child element in document order, so index i matches the i-th child.
                for (int i = 0; i < RegLayouts_Count; i++)
                {
                    strValue = arrSubs[i].Attributes["BaseName"].InnerText;
                    RegLayouts_XmlFilePaths[i] = Program.ComposeRegLayoutXmlFilePath(strValue);
                }
            }

            if (NavigateToNode("x:Profiles"))
            {
                Profiles_DirectoryPath = CurrentNode.Attributes["Directory"].InnerText;

                string strBaseName;

                XmlNode[] arrSubs = GetChildElements(CurrentNode);

                Profiles_Count = arrSubs.Length;
                Profiles_BinFilePaths = new string[Profiles_Count];
                Profiles_XmlFilePaths = new string[Profiles_Count];

                // Each base name yields both an XML and a BIN path at the same index.
                for (int i = 0; i < Profiles_Count; i++)
                {
                    strBaseName = arrSubs[i].Attributes["BaseName"].InnerText;
                    Profiles_XmlFilePaths[i] = Program.ComposeProfileXmlFilePath(strBaseName);
                    Profiles_BinFilePaths[i] = Program.ComposeProfileBinFilePath(strBaseName);
                }
            }

            if (NavigateToNode("x:SawTest/x:SampleDelay"))
            {
                q = CurrentNode.Attributes["Microseconds"];
                try
                {
                    // NumberStyles.None admits digits only: "250" parses, while " 250", "+250" or
                    // "1,000" fail.
                    SawTest_SampleDelay = ЄValueParser.ParseUInt32Invariant(q.InnerText, System.Globalization.NumberStyles.None);
                }
                catch (ЄValueParsingException x)
                {
                    // Parser errors are rewrapped so the message is tied to the Microseconds
                    // attribute.
                    throw CreateExceptionWithPath(q, x.Message);
                }
            }
        }

        #endregion
    }
}
