/*
 * Typed wrappers over an Element's string attributes. Each wrapper holds its parent element and an
 * attribute name, reads, writes and removes through the parent's custom-attribute calls, and keeps
 * no value of its own. BaseAttributesContainer gathers the five tools attributes that
 * AttributeFactory builds for one element.
 */
using System;
using System.Linq;

namespace Unity.Android.GradleProject.Manifest
{
    internal abstract class BaseAttributesContainer
    {
        public AttributeEnumString<ToolsNode> ToolsNode { get; }
        public AttributeStringArray ToolsRemove { get; }
        public AttributeStringArray ToolsReplace { get; }
        public AttributeStringArray ToolsSelector { get; }
        public AttributeStringArray ToolsStrict { get; }

        internal BaseAttributesContainer(Element parent)
        {
            ToolsNode = AttributeFactory.CreateToolsNode(parent);
            ToolsRemove = AttributeFactory.CreateToolsRemove(parent);
            ToolsReplace = AttributeFactory.CreateToolsReplace(parent);
            ToolsSelector = AttributeFactory.CreateToolsSelector(parent);
            ToolsStrict = AttributeFactory.CreateToolsStrict(parent);
        }
    }

    internal sealed class AttributeBoolean
    {
        private Element Parent { get; }
        public string Name { get; }

        internal AttributeBoolean(Element parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public void Set(bool value)
        {
            // bool.ToString gives "True" or "False", so ToLower stores "true" or "false".
            Parent.SetCustomAttribute(Name, value.ToString().ToLower());
        }

        public bool? Get()
        {
            // An absent attribute gives null. An empty string fails at value[0] with
            // IndexOutOfRangeException rather than FormatException.
            var value = Parent.GetCustomAttribute(Name);
            if (value == null)
                return null;

            // For example, "true" becomes "True" before parsing.
            value = char.ToUpper(value[0]) + value.Substring(1);
            try
            { 
                return bool.Parse(value);
            }
            catch (FormatException ex)
            {
                // Text other than true or false in any casing, such as "yes", is thrown again with
                // the attribute name and value in the message.
                throw new FormatException("Unable to get boolean value from attribute " + Name + ":" + value, ex);
            }      
        }

        public void Remove()
        {
            Parent.RemoveCustomAttribute(Name);
        }
    }

    internal sealed class AttributeDefaultValue
    {
        private Element Parent { get; }
        public string Name { get; }
        public string DefaultValue { get; }

        internal AttributeDefaultValue(Element parent, string name, string value)
        {
            Parent = parent;
            Name = name;
            DefaultValue = value;
        }
       
        /// <summary>
        /// Set always writes the DefaultValue fixed at construction. Get returns whatever is stored
        /// now, which may differ from it or be null.
        /// </summary>
        public void Set()
        {
            Parent.SetCustomAttribute(Name, DefaultValue);
        }

        public string Get()
        {
            return Parent.GetCustomAttribute(Name);
        }

        public void Remove()
        {
            Parent.RemoveCustomAttribute(Name);
        }
    }
}
