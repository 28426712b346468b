/*
 * Stores a list of strings in one attribute of the parent element, joined by ';', and splits it
 * back on read, trimming spaces around each entry.
 */
using System;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class AttributeStringArray
    {
        private Element Parent { get; }

        private const string Separator = ";";

        public string Name { get; }

        internal AttributeStringArray(Element parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public void Set(string[] values)
        {
            if (values == null || values.Length == 0)
                throw new ArgumentException("Array must contain at least one element!");

            // Entries are not checked, so an entry that itself contains ';' reads back as two.
            var valuesJoinedString = string.Join(Separator, values);
            Parent.SetCustomAttribute(Name, valuesJoinedString);
        }

        public string[] Get()
        {
            var value = Parent.GetCustomAttribute(Name);
            // Example: stored text a; b reads back as {a, b}. An absent attribute gives an empty
            // array, while an empty stored string gives one empty entry.
            var result = value == null ? new string[0] : value.Split(Separator);
            for (var i = 0; i < result.Length; i++)
                result[i] = result[i].Trim();
            return result;
        }

        public void Remove()
        {
            Parent.RemoveCustomAttribute(Name);
        }
    }
}
