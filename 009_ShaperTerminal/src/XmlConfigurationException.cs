/*
 * Two exception types, one for XML configuration errors and one for binary profile errors, each
 * built from a message or, through Create, from a string.Format pattern and its arguments.
 */
using EE = ElementaryExtensions;

namespace ShaperTerminal
{
    class XmlConfigurationException : EE.ЄException
    {
        public XmlConfigurationException(string strMessage) : base(strMessage)
        {
        }

        public static XmlConfigurationException Create(string strMessageFmt, params object[] aobParams)
        {
            return new XmlConfigurationException(string.Format(strMessageFmt, aobParams));
        }
    }

    class BinaryProfileException : EE.ЄException
    {
        public BinaryProfileException(string strMessage) : base(strMessage)
        {
        }

        public static BinaryProfileException Create(string strMessageFmt, params object[] aobParams)
        {
            return new BinaryProfileException(string.Format(strMessageFmt, aobParams));
        }
    }
}
