/*
 * Stores a list of enum values in one attribute of the parent element as text joined by '|', each
 * name with its first letter lowered, and parses that text back ignoring case. Set, Get and Remove
 * all go through the parent's custom attribute calls under Name, so this object holds no value of
 * its own.
 */
using System;
using System.Linq;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class AttributeEnumArray<T> where T : Enum
    {
        private Element Parent { get; }

        private const string Separator = "|";

        public string Name { get; }

        internal AttributeEnumArray(Element parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public void Set(T[] values)
        {
            // An empty list is refused, so dropping the attribute has to go through Remove.
            if (values == null || values.Length == 0)
                throw new ArgumentException("Value array must contain at least one element!");

            // Example: members named KeyboardHidden and Orientation are written as
            // keyboardHidden|orientation.
            var valuesJoinedString = string.Join(Separator, Array.ConvertAll(values, x => char.ToLower(x.ToString()[0]) + x.ToString().Substring(1)));
            Parent.SetCustomAttribute(Name, valuesJoinedString);
        }

        public T[] Get()
        {
            var attributeValue = Parent.GetCustomAttribute(Name);
            if (attributeValue == null)
                return new T[0];

            // An empty stored string splits into one empty piece, which fails to parse, so Get
            // throws naming that piece.
            var pieces = attributeValue.Split(Separator);
            var result = new T[pieces.Length];
            for (var i = 0; i < pieces.Length; i++)
            {
                try
                {
                    result[i] = (T)Enum.Parse(typeof(T), pieces[i], true);
                }
                catch (ArgumentException ex)
                {
                    throw new ArgumentException($"Unable to get {typeof(T).Name} enum value from one of attribute {Name} values: {pieces[i]}", ex);
                }
            }

            return result;
        }

        public void Remove()
        {
            Parent.RemoveCustomAttribute(Name);
        }
    }
}
