/*
 * Base class for every manifest element: it holds the tag name, a numeric id, a dictionary of
 * custom attributes, and a list of custom child elements stored as raw XML strings. The default
 * constructor gives each new element the next id from a shared static counter. The copy
 * constructor deep-copies the dictionary and the list but keeps the source's id, so a clone and
 * its source share one id.
 */
using System;
using System.Collections.Generic;

namespace Unity.Android.GradleProject.Manifest
{
    internal abstract class Element : ICloneable
    {
        /// <summary>
        /// The counter is shared by every element type, so ids increase across the whole model. For
        /// example, creating an Activity and then a Category yields ids 1 and 2.
        /// </summary>
        private static int s_ElementIdCounter = 0;

        internal readonly Dictionary<string, string> AttributesDictionary;
        internal readonly List<string> CustomElements;

        public abstract Element Clone();

        public string ElementName { get; }
        public int ElementId { get; }

        object ICloneable.Clone()
        {
            return Clone();
        }

        public Element(string elementName)
        {
            AttributesDictionary = new Dictionary<string, string>();
            CustomElements = new List<string>();

            ElementName = elementName;
            ElementId = ++s_ElementIdCounter;
        }

        public Element(Element element)
        {
            AttributesDictionary = Utils.CloneAttributesDictionary(element.AttributesDictionary);
            CustomElements = Utils.CloneCustomElementsList(element.CustomElements);

            ElementName = element.ElementName;
            // The id is copied rather than drawn from the counter, so a clone can be matched back
            // to its source by id.
            ElementId = element.ElementId;
        }

        public string GetCustomAttribute(string name)
        {
            // Returns null when the name is absent, so null cannot be told apart from a stored
            // null value.
            return AttributesDictionary.ContainsKey(name) ? AttributesDictionary[name] : null;
        }

        public void SetCustomAttribute(string name, string value)
        {
            // The indexer overwrites any existing value instead of throwing on a duplicate name.
            AttributesDictionary[name] = value;
        }

        public void RemoveCustomAttribute(string name)
        {
            // Removing a name that is not present does nothing.
            AttributesDictionary.Remove(name);
        }

        /// <summary>
        /// The raw XML string is appended as given; it is not parsed, and duplicates are kept.
        /// </summary>
        public void AddCustomElement(string elementXml)
        {
            CustomElements.Add(elementXml);
        }
    }
}
