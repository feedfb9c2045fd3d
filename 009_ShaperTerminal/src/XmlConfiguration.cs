/*
 * Base for XML configuration readers: the constructor parses an XSD schema once, LoadDocument
 * validates a file against it and places CurrentNode on the root, and NavigateToNode moves
 * CurrentNode by XPath under that root. Derived classes read attributes from CurrentNode and use
 * the exception helpers, which append the full file path and, for the path variants, the current
 * node path. LoadDocument must run before navigation, because the namespace manager is set up
 * there. The same XmlDocument instance is reused, so each load replaces the previous content.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;
using System.Xml.Schema;

using EE = ElementaryExtensions;

namespace ShaperTerminal
{
    abstract class XmlConfiguration
    {

    #region  PROTECTED MEMBERS

        /// <summary>
        /// The root element after LoadDocument; after NavigateToNode, the found node, or null when
        /// the path matched nothing.
        /// </summary>
        protected XmlNode  CurrentNode;
       

    #endregion

    #region  PRIVATE MEMBERS

            XmlSchema i_Schema;
        XmlDocument i_Document = new XmlDocument();
        XmlNamespaceManager i_NamespaceManager;


        string i_strDocumentFilePath;
        /// <summary>
        /// Absolute XPath of the last successful navigation; set to null after a failed one.
        /// </summary>
        string i_strCurrentNodePath;

    #endregion

    #region  NONSTATIC MEMBERS

        protected XmlConfiguration(string strSchemaText)
        {
            using (StringReader sr = new StringReader(strSchemaText))
            {
                // Parsed once per instance, so a malformed schema throws here rather than on load.
                i_Schema = XmlSchema.Read(sr, null);
            }
        }

        protected XmlDocument Document { get { return i_Document; } }
        
        protected void LoadDocument(string strFileName)
        {
            XmlSchemaSet xss = new XmlSchemaSet();
            XmlReaderSettings xrs = new XmlReaderSettings();

            xss.Add(i_Schema);
            // With schema validation and no ValidationEventHandler, the reader throws on the first
            // validation error, which the generic catch below wraps with the file path.
            xrs.ValidationType = ValidationType.Schema;
            xrs.Schemas = xss;

            i_strDocumentFilePath = strFileName;

            try
            {
                Interlocked.Exchange(ref i_strDocumentFilePath, Path.GetFullPath(strFileName));

                using (XmlReader xrdr = XmlReader.Create(i_strDocumentFilePath, xrs))
                {
                    i_Document.Load(xrdr);
                }

                // Validation does not by default reject a root element from another namespace, so
                // the root's namespace is checked explicitly.
                if (i_Document.DocumentElement.NamespaceURI != i_Schema.TargetNamespace)
                {
                    throw new ApplicationException(string.Format(
                        "Элемент документа должен относиться к следующему пространству имен: \"{0}\".",
                        i_Schema.TargetNamespace
                    ));
                }
            }
            catch (FileNotFoundException e)
            {
                throw new XmlConfigurationException(e.Message);
            }
            catch (Exception e)
            {
                throw XmlConfigurationException.Create(
                    "{0}\nФайл: \"{1}\".",
                    e.Message, i_strDocumentFilePath
                );
            }

            // Runs only after a successful load; prefix x maps to the schema's namespace, so
            // relative paths must write x:LoadTo rather than LoadTo.
            i_NamespaceManager = new XmlNamespaceManager(i_Document.NameTable);
            i_NamespaceManager.AddNamespace("x", i_Schema.TargetNamespace);
            CurrentNode = i_Document.DocumentElement;
        }

        protected bool NavigateToNode(string strDocElementRelativePath)
        {
            return NavigateToNode(strDocElementRelativePath, false);
        }

        protected bool NavigateToNode(string strDocElementRelativePath, bool bFailIfNotFound)
        {
            // For root element R and argument x:LoadTo this builds /x:R/x:LoadTo, always starting
            // from the root rather than from CurrentNode.
            string strCurrentNodePath = string.Format(
                "/x:{0}/{1}", i_Document.DocumentElement.Name, strDocElementRelativePath
            );

            CurrentNode = i_Document.SelectSingleNode(strCurrentNodePath, i_NamespaceManager);

            if (CurrentNode != null)
            {
                i_strCurrentNodePath = strCurrentNodePath;
            }
            else
            {
                i_strCurrentNodePath = null;

                if (bFailIfNotFound)
                {
                    throw CreateExceptionWithFile(
                        "Узел не найден: \"/x:{0}/{1}\".",
                        i_Document.DocumentElement.Name, strDocElementRelativePath
                    );
                }
            }

            // Without bFailIfNotFound the caller must check this result, since CurrentNode is now
            // null.
            return CurrentNode != null;
        }

        protected void VerifyCurrentNode()
        {
            if (CurrentNode == null)
            {
                throw new InvalidOperationException("Текущий узел XML не установлен.");
            }
        }

        protected XmlConfigurationException CreateExceptionWithPath(string strMessage)
        {
            // Throws InvalidOperationException instead of building the message when no current
            // node is set.
            VerifyCurrentNode();
            return XmlConfigurationException.Create(
                "{0}\nФайл: \"{1}\".\nПуть узла: \"{2}\".",
                strMessage, i_strDocumentFilePath, i_strCurrentNodePath
            );
        }

        protected XmlConfigurationException CreateExceptionWithPath(string strMessageFmt, params object[] aobParams)
        {
            return CreateExceptionWithPath(string.Format(strMessageFmt, aobParams));
        }

        protected XmlConfigurationException CreateExceptionWithPath(XmlAttribute attribute, string strMessage)
        {
            VerifyCurrentNode();
            return XmlConfigurationException.Create(
                "{0}\nФайл: \"{1}\".\nПуть узла: \"{2}\".\nАтрибут: \"{3}\".",
                strMessage, i_strDocumentFilePath, i_strCurrentNodePath, attribute.Name
            );
        }

        protected XmlConfigurationException CreateExceptionWithPath(XmlAttribute attribute, string strMessageFmt, params object[] aobParams)
        {
            return CreateExceptionWithPath(attribute, string.Format(strMessageFmt, aobParams));
        }

        protected XmlConfigurationException CreateExceptionWithFile(string strMessage)
        {
            return XmlConfigurationException.Create(
                "{0}\nФайл: \"{1}\".", strMessage,
                i_strDocumentFilePath, i_strCurrentNodePath
            );
        }

        protected XmlConfigurationException CreateExceptionWithFile(string strMessageFmt, params object[] aobParams)
        {
            return CreateExceptionWithFile(string.Format(strMessageFmt, aobParams));
        }

        protected static XmlNode[] GetChildElements(XmlNode node)
        {
            // Two passes: count the element children to size the array, then copy them, skipping
            // non-element nodes such as text and comments.
            XmlNodeList cl = node.ChildNodes;
            int iCount = 0;

            foreach (XmlNode child in cl)
            {
                if (child.NodeType == XmlNodeType.Element)
                {
                    iCount++;
                }
            }

            XmlNode[] anChild = new XmlNode[iCount];

            for (int i = 0, j = 0; i < cl.Count; i++)
            {
                if (cl[i].NodeType == XmlNodeType.Element)
                {
                    anChild[j++] = cl[i];
                }
            }

            return anChild;
        }

    #endregion
    }
}
