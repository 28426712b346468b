/*
 * Builds an AndroidManifestFile from an XmlDocument. The top-level children are scanned for the
 * XML declaration, whose encoding, version and standalone values are copied, and for an element
 * named "manifest", which is parsed recursively. For each element, the IParseable operator
 * registered for its name creates the typed object and every XML attribute is stored. Children the
 * operator lists as supported are parsed and passed to SetChild; other child elements are kept
 * verbatim as OuterXml custom elements. Comments, text and other non-element child nodes are
 * dropped.
 */
using System;
using System.Linq;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal static class Parser
    {
        public static AndroidManifestFile Parse(XmlDocument xmlDocument)
        {
            if (xmlDocument == null)
                throw new ArgumentNullException("Xml document cannot be null.");
            return ParseManifestFileElement(xmlDocument);
        }

        private static void ParseAttributes(XmlElement xmlElement, Element container)
        {
            if (xmlElement == null)
                throw new ArgumentNullException("Xml element cannot be null.");

            var xmlAttributes = xmlElement.Attributes;
            foreach (var node in xmlAttributes)
            {
                var xmlAttribute = node as XmlAttribute;

                // Name is the qualified name, such as "android:name", so namespace declarations
                // like "xmlns:android" are also stored as ordinary attributes; the Serializer
                // reads that prefix to rebuild its namespace map.
                if (xmlAttribute != null)
                    container.SetCustomAttribute(xmlAttribute.Name, xmlAttribute.Value);
            }
        }

        private static Element ParseElement(XmlElement xmlElement)
        {
            var elementOperator = OperatorFactory.GetOperator<IParseable>(xmlElement.Name);
            var element = elementOperator.CreateElement();

            ParseAttributes(xmlElement, element);
            ParseElementChildren(xmlElement, element, elementOperator);
            return element;
        }

        private static void ParseElementChildren(XmlElement xmlElement, Element parent, IParseable parentOperator)
        {
            if (!xmlElement.HasChildNodes)
                return;

            foreach (var childNode in xmlElement.ChildNodes)
            {
                var childXmlNode = childNode as XmlNode;
                if (childXmlNode == null || childXmlNode.NodeType != XmlNodeType.Element)
                    continue;

                // Names are matched exactly, prefix included.
                if (!parentOperator.GetSupportedChildrenNames().Contains(childXmlNode.Name))
                {
                    // The whole child is kept as markup, with its attributes and descendants.
                    parent.AddCustomElement(childXmlNode.OuterXml);
                    continue;
                }

                parentOperator.SetChild(parent, ParseElement((XmlElement)childXmlNode));
            }
        }

        private static void ParseDeclaration(XmlDeclaration xmlDeclaration, AndroidManifestFile container)
        {
            if (xmlDeclaration == null)
                throw new ArgumentNullException("Xml declaration element cannot be null.");

            // A missing or empty encoding is stored as "utf-8" and a missing version as "1.0";
            // standalone is stored only when present.
            container.Xml.DeclarationAttributes.Encoding.Set(string.IsNullOrEmpty(xmlDeclaration.Encoding) ? XmlProlog.DefaultEncoding : xmlDeclaration.Encoding);
            container.Xml.DeclarationAttributes.Version.Set(string.IsNullOrEmpty(xmlDeclaration.Version) ? XmlProlog.DefaultVersion : xmlDeclaration.Version);
            if (!string.IsNullOrEmpty(xmlDeclaration.Standalone))
                container.Xml.SetCustomAttribute("standalone", xmlDeclaration.Standalone);
        }

        private static AndroidManifestFile ParseManifestFileElement(XmlNode xmlNode)
        {
            var manifestFile = new AndroidManifestFile();

            // A document with no children yields an AndroidManifestFile whose Manifest is never
            // assigned.
            if (!xmlNode.HasChildNodes)
                return manifestFile;

            foreach (var node in xmlNode.ChildNodes)
            {
                var childXmlNode = node as XmlNode;
                if (childXmlNode == null)
                    continue;

                switch (childXmlNode.NodeType)
                {
                    case XmlNodeType.XmlDeclaration:
                        ParseDeclaration((XmlDeclaration)childXmlNode, manifestFile);
                        break;
                    case XmlNodeType.Element:
                        if (childXmlNode.Name.Equals("manifest"))
                            manifestFile.Manifest = (Manifest)ParseElement((XmlElement) childXmlNode);
                        break;
                }
            }

            return manifestFile;
        }
    }
}
