/*
 * Loads a schema-validated profile XML file, taking the display name from the root element and,
 * unless told otherwise, the target bank number from the LoadTo element.
 */
using EE = ElementaryExtensions;

namespace ShaperTerminal
{
    class ProfileConfiguration : XmlConfiguration
    {

    #region  NONSTATIC PROPERTIES

        public string DisplayName;
        public uint LoadTo_BankNo;

    #endregion

    #region  PRIVATE MEMBERS

        private static readonly string sr_strSchemaText = Properties.Resources.ShaperDevice_Profile_XSD;

    #endregion

    #region  NONSTATIC MEMBERS

        public ProfileConfiguration() : base(sr_strSchemaText)
        {
        }
    
        public void Load(string strFileName)
        {
            Load(strFileName, true);
        }
        
        public void Load(string strFileName, bool bLoadAllContent)
        {
            LoadDocument(strFileName);

            DisplayName = CurrentNode.Attributes["DisplayName"].InnerText;

            // With bLoadAllContent false only DisplayName is read, and LoadTo_BankNo keeps its
            // earlier value.
            if (!bLoadAllContent)
            {
                return;
            }

            // Throws if LoadTo is missing; on success CurrentNode points to it, so BankNo is read
            // from LoadTo.
            NavigateToNode("x:LoadTo", true);

            LoadTo_BankNo = EE.ЄValueParser.ParseUInt32Invariant(
                CurrentNode.Attributes["BankNo"].InnerText
            );
        }

    #endregion
    }
}
