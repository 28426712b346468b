/*
 * Reads and writes a whole number as attribute text on the parent element. Get returns null when
 * the attribute is absent, so a stored 0 stays distinct from no value.
 */
using System;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class AttributeInteger
    {
        private Element Parent { get; }

        public string Name { get; }

        internal AttributeInteger(Element parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public void Set(int value)
        {
            Parent.SetCustomAttribute(Name, value.ToString());
        }

        public int? Get()
        {
            var value = Parent.GetCustomAttribute(Name);
            if (value == null)
                return null;

            try
            {
                // Only a FormatException is rewrapped with the attribute name and text. Text such
                // as 1.5 gives that error, while a number beyond the int range raises
                // OverflowException from Convert unchanged.
                return Convert.ToInt32(value);
            }
            catch (FormatException ex)
            {
                throw new FormatException("Unable to get integer value from attribute " + Name + ":" + value, ex);
            }
        }

        public void Remove()
        {
            Parent.RemoveCustomAttribute(Name);
        }
    }
}
