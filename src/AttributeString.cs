/*
 * Wraps one text attribute of the parent element. Set stores the text and Get returns it as
 * stored, with null kept for the absent state.
 */
using System;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class AttributeString
    {
        private Element Parent { get; }

        public string Name { get; }

        internal AttributeString(Element parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public void Set(string value)
        {
            if (value == null)
                throw new ArgumentNullException("Attribute " + Name + " value cannot be Null. To remove attribute please use \"Remove()\" method instead.");

            Parent.SetCustomAttribute(Name, value);
        }

        public string Get()
        {
            return Parent.GetCustomAttribute(Name);
        }

        public void Remove()
        {
            Parent.RemoveCustomAttribute(Name);
        }

        public bool Equals(string value)
        {
            // This comparison is case-sensitive. When the attribute is absent, comparing with null
            // gives true and comparing with any string gives false.
            return string.Equals(Get(), value, StringComparison.InvariantCulture);
        }

        public bool EqualsTrue()
        {
            // Any casing is accepted, such as TRUE, and an absent attribute gives false.
            return string.Equals(Get(), "true", StringComparison.InvariantCultureIgnoreCase);
        }
    }
}
