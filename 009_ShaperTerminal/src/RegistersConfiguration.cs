/*
 * Loads a schema-validated register XML file into a flat array of address and value pairs, one
 * pair per child element of the root. Each element's name picks a register address from two
 * parallel tables, and its SetValue attribute gives the value in hex.
 */
using System;
using System.Xml;
using EE = ElementaryExtensions;

namespace ShaperTerminal
{
    class RegistersConfiguration : XmlConfiguration
    {

    #region  NONSTATIC PROPERTIES

        public string DisplayName;
        public uint[] AddressValuePairs;

    #endregion

    #region  PRIVATE MEMBERS

        private static readonly string sr_strSchemaText = Properties.Resources.ShaperDevice_Registers_XSD;
        private static readonly string[] sr_astrRegNames = {
            "MCR1", "MCR2", "RD", "RTHRESH", "RDEL", "RPERIOD", "RGM", "DUMMY"
        };
        /// <summary>
        /// Parallel to sr_astrRegNames: the register at name index k has address 4 × (k + 1).
        /// </summary>
        private static readonly uint[] sr_anRegAddresses = { 4, 8, 12, 16, 20, 24, 28, 32 };


    #endregion

    #region  NONSTATIC MEMBERS

        public RegistersConfiguration() : base(sr_strSchemaText)
        {
        }
    
        public void Load(string strFileName)
        {
            Load(strFileName, true);
        }
        
        public void Load(string strFileName, bool bLoadAllContent)
        {
            LoadDocument(strFileName);
            
            // Child elements are taken before any navigation, so they come from the document
            // element.
            XmlNode[] cl = GetChildElements(CurrentNode);

            DisplayName = CurrentNode.Attributes["DisplayName"].InnerText;

            if (!bLoadAllContent)
            {
                return;
            }

            try{
                AddressValuePairs = new uint[checked(cl.Length * 2)];
            }
            catch (OverflowException e)
            {
                throw CreateExceptionWithPath(e.Message);
            }

            for (int i = 0; i < cl.Length; i++)
            {
                // Even slots hold addresses and odd slots values; an RD element with SetValue 1F
                // becomes the pair 12, 0x1F.
                AddressValuePairs[i*2] = sr_anRegAddresses[
                    EE.ЄString.IndexOf_Strict(cl[i].Name, sr_astrRegNames)
                ];

                AddressValuePairs[i*2+1] = EE.ЄHexParser.ParseUInt32(
                    cl[i].Attributes["SetValue"].InnerText
                );
            }
        }

    #endregion
    }
}
