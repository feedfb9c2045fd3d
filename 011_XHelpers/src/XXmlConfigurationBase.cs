using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;

namespace XHelpers
{
    /// <summary>
    /// Represents XML configuration file manager. It can load and navigate through XML.
    /// </summary>
    public abstract class XXmlConfigurationBase
    {
        // =======================================================================

        /// <summary>
        /// Current node within the loaded document.
        /// </summary>
        protected XmlNode CurrentNode;

        /// <summary>
        /// XML file structure schema.
        /// </summary>
        private XmlSchema _Schema_;

        /// <summary>
        /// Contains node tree of the loaded document.
        /// </summary>
        private XmlDocument _Document_ = new XmlDocument();

        /// <summary>
        /// XML namespace management instance.
        /// </summary>
        private XmlNamespaceManager _NamespaceManager_;

        /// <summary>
        /// Full file path of the current XML document. Used to make error messages more detailed.
        /// </summary>
        private string _DocumentFilePath_;

        /// <summary>
        /// XPath of the current node within the document. Used to make error messages more detailed.
        /// </summary>
        private string _CurrentNodePath_;

        // =======================================================================

        static XXmlConfigurationBase()
        {
            // The static constructor runs this once, before the first instance is created or any
            // static member is used.
            Library.Access();
        }

        /// <summary>
        /// Creates XXmlConfigurationBase instance
        /// </summary>
        /// <param name="schemaText">
        /// XML structure schema of configuration files (.XSD file wrapped in string literal).
        /// </param>
        protected XXmlConfigurationBase(string schemaText)
        {
            // A null handler makes schema errors throw here, at construction. The parsed schema is
            // reused by every later LoadDocument call.
            using ( StringReader schemaReader = new StringReader(schemaText) )
                _Schema_ = XmlSchema.Read(schemaReader, null);
        }

        // =======================================================================

        /// <summary>
        /// Gets node tree of the loaded document.
        /// </summary>
        protected XmlDocument Document
        {
            get { return _Document_; }
        }

        /// <summary>
        /// Gets collection of current node's attribute values.
        /// </summary>
        protected XDictionary<string, string> AttributeValues
        {
            get { VerifyCurrentNode(); return GetAttributeValues(CurrentNode); }
        }

        /// <summary>
        /// Gets collection of current node's child element nodes.
        /// </summary>
        protected XmlNode[] ChildElements
        {
            get { VerifyCurrentNode(); return GetChildElements(CurrentNode); }
        }

        /// <summary>
        /// Loads and validates XML configuration file.
        /// </summary>
        /// <param name="fileName">Full or partial file path.</param>
        protected void LoadDocument(string fileName)
        {
            XmlSchemaSet schemaSet = new XmlSchemaSet();
            // With no ValidationEventHandler set, the reader throws at the first content that
            // breaks the schema instead of loading a partly valid tree.
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            schemaSet.Add(_Schema_);
            readerSettings.ValidationType = ValidationType.Schema;
            readerSettings.Schemas = schemaSet;
            // The catch blocks below read this field, so it must be set before anything in the try
            // block can throw.
            _DocumentFilePath_ = fileName; // To show the name in exception messages even if Path.GetFullPath() throws exceptions.
            try
            {
                _DocumentFilePath_ = Path.GetFullPath(fileName);
                using ( XmlReader reader = XmlReader.Create(_DocumentFilePath_, readerSettings) )
                    _Document_.Load(reader);
                // Validation only checks elements declared in the schema's target namespace; a
                // root in any other namespace raises no error with no handler set, so this check
                // is what forces the file to have been validated at all. The "x" prefix used by
                // navigation also depends on it.
                if (_Document_.DocumentElement.NamespaceURI != _Schema_.TargetNamespace)
                    throw new XXmlConfigurationException(
                        string.Format("XML element of the document must belong to following namespace: \"{0}\".", _Schema_.TargetNamespace)
                        );
            }
            catch (FileNotFoundException x)
            {
                // The message of this exception already names the missing file, so the path is not
                // appended a second time.
                throw new XXmlConfigurationException(x.Message);
            }
            catch (Exception x)
            {
                throw new XXmlConfigurationException(
                    string.Format("{0}\r\nFile: \"{1}\".", x.Message, _DocumentFilePath_)
                    );
            }
            // This runs only after a load that passed validation. Navigation needs this manager
            // and a loaded root, so LoadDocument must succeed before any navigation.
            _NamespaceManager_ = new XmlNamespaceManager(_Document_.NameTable);
            _NamespaceManager_.AddNamespace("x", _Schema_.TargetNamespace);
            CurrentNode = _Document_.DocumentElement;
        }

        /// <summary>
        /// Navigates from root element to specified child node.
        /// </summary>
        /// <param name="docElementRelativePath">
        /// Relative path from root element to desired child element. Use slashes to separate node names;
        /// "x:" prefix should be included where required.
        /// </param>
        protected void NavigateToNode(string docElementRelativePath)
        {
            if ( ! TryNavigateToNode(docElementRelativePath) )
                throw CreateExceptionWithFile(
                    "XML node is not found: \"/x:{0}/{1}\".",
                    _Document_.DocumentElement.LocalName,
                    docElementRelativePath
                    );
        }

        /// <summary>
        /// Tries to navigate from root element to specified child node.
        /// </summary>
        /// <param name="docElementRelativePath">
        /// Relative path from root element to desired child element. Use slashes to separate node names;
        /// "x:" prefix should be included where required.
        /// </param>
        /// <returns>
        /// true if CurrentNode was set to desired node value; false if CurrentNode was set to null
        /// because corresponding node was not found.
        /// </returns>
        protected bool TryNavigateToNode(string docElementRelativePath)
        {
            // The root is addressed as "x:" because the check at load proved it lies in the target
            // namespace. For example, root "config" and "x:items/x:item" give
            // "/x:config/x:items/x:item". Every segment of the relative path needs its own "x:",
            // since XPath 1.0 does not apply a default namespace to unprefixed names.
            string xPath = string.Format("/x:{0}/{1}", _Document_.DocumentElement.LocalName, docElementRelativePath);
            CurrentNode = _Document_.SelectSingleNode(xPath, _NamespaceManager_);
            // On a miss both the node and its path are cleared, so the node accessors then throw
            // InvalidOperationException and later messages do not show the path of an earlier
            // node.
            _CurrentNodePath_ = CurrentNode != null ? xPath : null;
            return CurrentNode != null;
        }

        /// <summary>
        /// Verifies that current node was specified; throws InvalidOperationException if no current node is specified.
        /// </summary>
        protected void VerifyCurrentNode()
        {
            if (CurrentNode == null)
                throw new InvalidOperationException("Current XML node was not specified.");
        }

        /// <summary>
        /// Creates XXmlConfigurationException instance with message reflecting current node's path.
        /// </summary>
        /// <param name="message">XXmlConfigurationException message.</param>
        /// <returns>XXmlConfigurationException instance.</returns>
        protected XXmlConfigurationException CreateExceptionWithPath(string message)
        {
            VerifyCurrentNode();
            return new XXmlConfigurationException(
                string.Format("{0}\r\nFile: \"{1}\".\r\nNode path: \"{2}\".", message, _DocumentFilePath_, _CurrentNodePath_)
                );
        }

        /// <summary>
        /// Creates XXmlConfigurationException instance with message reflecting current node's path.
        /// </summary>
        /// <param name="messageFmt">String.Format() message format.</param>
        /// <param name="parameters">String.Format() message parameters.</param>
        /// <returns>XXmlConfigurationException instance.</returns>
        protected XXmlConfigurationException CreateExceptionWithPath(string messageFmt, params object[] parameters)
        {
            return CreateExceptionWithPath(string.Format(messageFmt, parameters));
        }

        /// <summary>
        /// Creates XXmlConfigurationException instance with message reflecting specified attribute's path.
        /// </summary>
        /// <param name="attribute">XmlAttribute instance to use in XXmlConfigurationException.</param>
        /// <param name="message">XXmlConfigurationException message.</param>
        /// <returns>XXmlConfigurationException instance.</returns>
        protected XXmlConfigurationException CreateExceptionWithPath(XmlAttribute attribute, string message)
        {
            VerifyCurrentNode();
            return new XXmlConfigurationException(
                string.Format("{0}\r\nFile: \"{1}\".\r\nNode path: \"{2}\".\r\nAttribute: \"{3}\".", message, _DocumentFilePath_, _CurrentNodePath_, attribute.Name)
                );
        }

        /// <summary>
        /// Creates XXmlConfigurationException instance with message reflecting specified attribute's path.
        /// </summary>
        /// <param name="attribute">XmlAttribute instance to use in XXmlConfigurationException.</param>
        /// <param name="messageFmt">String.Format() message format.</param>
        /// <param name="parameters">String.Format() message parameters.</param>
        /// <returns>XXmlConfigurationException instance.</returns>
        protected XXmlConfigurationException CreateExceptionWithPath(XmlAttribute attribute, string messageFmt, params object[] parameters)
        {
            return CreateExceptionWithPath(attribute, string.Format(messageFmt, parameters));
        }

        /// <summary>
        /// Creates XXmlConfigurationException instance with message reflecting current configuration file.
        /// </summary>
        /// <param name="message">XXmlConfigurationException message.</param>
        /// <returns>XXmlConfigurationException instance.</returns>
        protected XXmlConfigurationException CreateExceptionWithFile(string message)
        {
            return new XXmlConfigurationException(
                string.Format("{0}\r\nFile: \"{1}\".", message, _DocumentFilePath_, _CurrentNodePath_)
                );
        }

        /// <summary>
        /// Creates XXmlConfigurationException instance with message reflecting current configuration file.
        /// </summary>
        /// <param name="messageFmt">String.Format() message format.</param>
        /// <param name="parameters">String.Format() message parameters.</param>
        /// <returns>XXmlConfigurationException instance.</returns>
        protected XXmlConfigurationException CreateExceptionWithFile(string messageFmt, params object[] parameters)
        {
            return CreateExceptionWithFile(string.Format(messageFmt, parameters));
        }

        /// <summary>
        /// Gets collection of node's attribute values.
        /// </summary>
        /// <param name="node">XmlNode instance.</param>
        /// <returns>Collection of node's attribute values.</returns>
        protected static XDictionary<string, string> GetAttributeValues(XmlNode node)
        {
            XDictionary<string, string> values = new XDictionary<string, string>();
            // The node must be an element. Names are qualified, prefix included, and well-formed
            // XML has no duplicate attribute on one element, so Add never meets a duplicate key.
            foreach (XmlAttribute attribute in node.Attributes)
                values.Add(attribute.Name, attribute.Value);
            return values;
        }

        /// <summary>
        /// Gets collection of node's child element nodes.
        /// </summary>
        /// <param name="node">XmlNode instance.</param>
        /// <returns>Array of node's child element nodes.</returns>
        protected static XmlNode[] GetChildElements(XmlNode node)
        {
            List<XmlNode> children = new List<XmlNode>();
            // Only element children are kept; text, whitespace, comments and processing
            // instructions are skipped.
            foreach (XmlNode child in node.ChildNodes)
                if (child.NodeType == XmlNodeType.Element)
                    children.Add(child);
            return children.ToArray();
        }
    }
}
