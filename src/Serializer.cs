/*
 * Turns an AndroidManifestFile back into an XmlDocument. It writes a declaration from the stored
 * version, encoding and standalone values, defaulting to "1.0" and "utf-8", then the manifest
 * element tree. Each element gets a new XML element, its attributes, whatever its ISerializable
 * operator appends for typed children, and then its custom elements, parsed again from their
 * stored markup. A prefix-to-URI map passes down the tree: each element copies its parent's map
 * and adds its own xmlns:prefix attributes, so a prefix declared on an ancestor resolves in its
 * descendants but not in its siblings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal static class Serializer
    {
        private const string k_AndroidXmlNamespace = "http://schemas.android.com/apk/res/android";
        private const string k_AndroidToolsXmlNamespace = "http://schemas.android.com/tools";

        public static XmlDocument Serialize(AndroidManifestFile manifestFile)
        {
            if (manifestFile == null)
                throw new ArgumentNullException("Xml ManifestFile object cannot be null.");
            return SerializeManifestFileElement(manifestFile);
        }

        internal static void SerializeElement(XmlNode xmlParent, Dictionary<string, string> xmlnsDefinitions, Element element)
        {
            // A null element writes nothing, so callers may pass an unset typed child directly.
            if (element == null)
                return;
            if (xmlParent == null)
                throw new ArgumentNullException("XML parent cannot be null.");

            var xmlElement = AppendEmptyXmlElement(ref xmlParent, element.ElementName);
            // The copy keeps prefixes declared here out of the parent's map and its siblings'
            // maps.
            var xmlns = xmlnsDefinitions.ToDictionary(entry => entry.Key, entry => entry.Value);
            
            foreach (var attribute in element.AttributesDictionary)
            {
                // "xmlns:" is six characters, so Substring(6) gives the prefix, e.g. "custom" from
                // "xmlns:custom".
                if (attribute.Key.StartsWith("xmlns:"))
                    xmlns[attribute.Key.Substring(6)] = attribute.Value;
            }

            // This order writes typed children before custom elements, so in the output the custom
            // elements always come after the typed ones.
            SerializeAttributes(ref xmlElement, xmlns, element);
            var serializable = OperatorFactory.GetOperator<ISerializable>(xmlElement.Name);
            serializable.Serialize(xmlElement, xmlns, element);
            SerializeCustomElementChildren(ref xmlElement, element);
        }
        
        internal static void SerializeElement<T>(XmlNode xmlParent, Dictionary<string, string> xmlnsDefinitions, List<T> elements) where T : Element
        {
            foreach(var element in elements)
                SerializeElement(xmlParent, xmlnsDefinitions, element);
        }

        private static void SerializeAttributes(ref XmlNode xmlNode, Dictionary<string, string> xmlnsDefinitions, Element element)
        {
            foreach (var attribute in element.AttributesDictionary)
                AppendNewXmlAttribute(ref xmlNode, xmlnsDefinitions, attribute.Key, attribute.Value);
        }

        private static void SerializeCustomElementChildren(ref XmlNode xmlNode, Element element)
        {
            foreach (var customElement  in element.CustomElements)
            {
                AppendXmlElement(ref xmlNode, customElement);
            }
        }

        private static XmlDocument SerializeManifestFileElement(AndroidManifestFile manifestFile)
        {
            var xmlDoc = new XmlDocument();
            var xmlnsDefinitions = new Dictionary<string, string>();

            var version = manifestFile.Xml.DeclarationAttributes.Version.Get() ?? XmlProlog.DefaultVersion;
            var encoding = manifestFile.Xml.DeclarationAttributes.Encoding.Get() ?? XmlProlog.DefaultEncoding;
            var standalone = manifestFile.Xml.GetCustomAttribute("standalone");
            var newChild = xmlDoc.CreateXmlDeclaration(version, encoding, standalone);
            // DocumentElement is still null here, and InsertBefore with a null reference appends,
            // so the declaration becomes the first child and the manifest follows it.
            xmlDoc.InsertBefore(newChild, xmlDoc.DocumentElement);

            SerializeElement(xmlDoc, xmlnsDefinitions, manifestFile.Manifest);

            return xmlDoc;
        }

        private static XmlNode AppendEmptyXmlElement(ref XmlNode xmlParent, string elementName)
        {
            if(elementName == null)
                throw new ArgumentNullException("Element name cannot be null.");
          
            // OwnerDocument is null only for the XmlDocument itself, so this finds the document
            // whether the parent is the document or a nested element.
            var xmlDoc = (xmlParent.OwnerDocument ?? xmlParent) as XmlDocument;
            
            
            var xmlElement = xmlDoc.CreateElement(elementName);
            
            xmlParent.AppendChild(xmlElement);
            
            return xmlElement;
        }

        private static void AppendXmlElement(ref XmlNode xmlParent, string xmlElement)
        {
            if(xmlElement == null)
                throw new ArgumentNullException("xml string cannot be null.");

            var doc = new XmlDocument();
            // With XmlResolver set to null, LoadXml does not resolve external entities or DTDs
            // named in the stored markup.
            doc.XmlResolver = null;
            // Each stored string must be one well-formed element that declares its own prefixes,
            // since it is parsed alone; otherwise LoadXml throws XmlException.
            doc.LoadXml(xmlElement);
            var xmlDoc = (xmlParent.OwnerDocument ?? xmlParent) as XmlDocument;

            // A deep ImportNode is needed because a node created by another XmlDocument cannot be
            // appended to this one.
            var node = xmlDoc.ImportNode(doc.DocumentElement, true);
            
            xmlParent.AppendChild(node);
        }

        private static void AppendNewXmlAttribute(ref XmlNode xmlParent, Dictionary<string, string> xmlnsDefinitions, string attributeName, string attributeValue)
        {
            if(attributeName == null)
                throw new ArgumentNullException("Attribute name cannot be null.");
            if(attributeValue == null)
                throw new ArgumentNullException("Attribute value cannot be null.");

            var xmlDoc = (xmlParent.OwnerDocument ?? xmlParent) as XmlDocument;
            var xmlAttribute = xmlDoc.CreateAttribute(attributeName);

            // Only the first two pieces are used: "android:name" becomes prefix "android" and
            // local name "name". An unprefixed name keeps the plain attribute created above.
            var splitAttribute = attributeName.Split(':');
            if (splitAttribute.Length > 1)
            {
                var namespaceSplit = splitAttribute[0];
                var nameSplit = splitAttribute[1];
                switch (namespaceSplit)
                {
                    case "android":
                        // The android and tools prefixes always map to these fixed URIs, whatever
                        // the xmlns map holds.
                        xmlAttribute = xmlDoc.CreateAttribute("android", nameSplit, k_AndroidXmlNamespace);
                        break;
                    case "tools":
                        xmlAttribute = xmlDoc.CreateAttribute("tools", nameSplit, k_AndroidToolsXmlNamespace);
                        break;
                    case "xmlns":
                        break;
                    default:
                        // Any other prefix, such as "custom:flag", needs an xmlns:custom attribute
                        // on this element or on an ancestor, or this throws.
                        if (xmlnsDefinitions.ContainsKey(namespaceSplit))
                            xmlAttribute = xmlDoc.CreateAttribute(namespaceSplit, nameSplit, xmlnsDefinitions[namespaceSplit]);
                        else
                            throw new ArgumentException("Trying to set attribute \"" + nameSplit + "\" " +
                                                        "with unknown namespace \"" + namespaceSplit + "\". " +
                                                        "To use this namespace add a custom xmlns attribute " +
                                                        "defining the namespace.");
                        break;
                }
            }
            

            xmlAttribute.Value = attributeValue;

            xmlParent.Attributes.Append(xmlAttribute);
        }
    }
}
