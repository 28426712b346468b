/*
 * Reads and writes a single-precision number as attribute text on the parent element. Get returns
 * null when the attribute is absent.
 */
using System;
using System.Globalization;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class AttributeFloat
    {
        private Element Parent { get; }

        public string Name { get; }

        internal AttributeFloat(Element parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public void Set(float value)
        {
            Parent.SetCustomAttribute(Name, value.ToString(CultureInfo.InvariantCulture));
        }

        public float? Get()
        {
            var value = Parent.GetCustomAttribute(Name);
            if (value == null)
                return null;

            try
            {
                // The text is parsed as double and then narrowed to float. Only a FormatException
                // is rewrapped, adding the attribute name and the stored text.
                return (float)Convert.ToDouble(value, CultureInfo.InvariantCulture);
            }
            catch (FormatException ex)
            {
                throw new FormatException("Unable to get float value from attribute " + Name + ":" + value, ex);
            }
        }

        public void Remove()
        {
            Parent.RemoveCustomAttribute(Name);
        }
    }
}
