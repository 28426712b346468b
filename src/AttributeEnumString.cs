/*
 * Stores a single enum value as attribute text on the parent element and reads it back. Set writes
 * the member's Description text if it has one, otherwise its name, with the first letter lowered.
 * Get first looks for an exact match among descriptions and member names, then falls back to a
 * case-insensitive Enum.Parse. The enum's default member stands for an absent attribute: Get
 * returns it when nothing is stored, and Set refuses it.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class AttributeEnumString<T> where T : Enum
    {
        private Element Parent { get; }

        public string Name { get; }

        internal AttributeEnumString(Element parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public void Set(T value)
        {
            if (value.Equals(default(T)))
                throw new ArgumentException("Value cannot be set to: " + default(T) + "!");

            var desc = GetDescriptionFromValue(value);
            desc = char.ToLower(desc[0]) + desc.Substring(1);
            Parent.SetCustomAttribute(Name, desc);
        }

        public T Get()
        {
            var attributeValue = Parent.GetCustomAttribute(Name);
            if (attributeValue == null)
                return default(T);

            // Example: a member SingleTop with no description is written as singleTop. The exact
            // lookup misses it because of the case, and Enum.Parse with ignoreCase then finds
            // SingleTop.
            var found = GetValueFromDescription(attributeValue, out var result);
            if (found)
                return result;

            try
            {
                return (T)Enum.Parse(typeof(T), attributeValue, true);
            }
            catch (ArgumentException ex)
            {
                throw new ArgumentException($"Unable to get {typeof(T).Name} enum value from attribute {Name}:{attributeValue}", ex);
            }
        }

        public void Remove()
        {
            Parent.RemoveCustomAttribute(Name);
        }

        private static string GetDescriptionFromValue(T value)
        {
            // Single throws if the value matches no public static field or more than one, so
            // values that are not exactly one named member cannot be written.
            var field = value.GetType().GetFields(BindingFlags.Static | BindingFlags.Public).Single(x => x.GetValue(null).Equals(value));

            if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
            {
                return attribute.Description;
            }

            return value.ToString();
        }

        private static bool GetValueFromDescription(string description, out T result)
        {
            var type = typeof(T);
            var fields = type.GetFields();
            foreach (var field in fields)
            {
                // A member that has a Description is matched only by that text, and its own name
                // is then not compared.
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)
                    {
                        result = (T)field.GetValue(null);
                        return true;
                    }
                }
                else
                {
                    if (field.Name == description)
                    {
                        result = (T)field.GetValue(null);
                        return true;
                    }
                }
            }

            result = default(T);
            return false;
        }
    }
}
