/*
 * Stores a whole number followed by a unit name, such as 450dp, in one attribute of the parent
 * element. Get finds the first digits-then-letters run with a regular expression, converts the
 * digits to int and parses the letters as a Unit member ignoring case. It returns the pair, or
 * null when the attribute is absent.
 */
using System;
using System.Text.RegularExpressions;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class AttributeUnit
    {
        public struct ValueType
        {
            public int Value { get; set; }
            public Unit Unit { get; set; }
        }

        private Element Parent { get; }


        /// <summary>
        /// The pattern is unanchored, so surrounding text is skipped. In " 12px " only 12 and px
        /// are captured.
        /// </summary>
        private readonly Regex m_ValueRegex = new Regex("(\\d+)([a-zA-Z]+)");

        public string Name { get; }

        internal AttributeUnit(Element parent, string name)
        {
            Parent = parent;
            Name = name;
        }

        public void Set(int value, Unit unit)
        {
            // The unit name is written in lower case, as manifest dimensions need it.
            Parent.SetCustomAttribute(Name, $"{value}{unit.ToString().ToLowerInvariant()}");
        }

        public ValueType? Get()
        {
            var value = Parent.GetCustomAttribute(Name);
            if (value == null)
                return null;

            var m = m_ValueRegex.Match(value);
            if (!m.Success)
                throw new ArgumentException($"Value \"{value}\" must contain a number and unit type!");

            var result = new ValueType();
            try
            {
                // The group holds only digits, so a run longer than the int range raises
                // OverflowException, which is not caught here.
                result.Value = Convert.ToInt32(m.Groups[1].Value);
            }
            catch (FormatException ex)
            {
                throw new FormatException("Unable to get integer value from attribute " + Name + ":" + m.Groups[1].Value, ex);
            }

            try
            {
                result.Unit = (Unit)Enum.Parse(typeof(Unit), m.Groups[2].Value, true);
            }
            catch (ArgumentException ex)
            {
                throw new ArgumentException("Unable to get Unit enum value from attribute " + Name + ":" + m.Groups[2].Value, ex);
            }

            return result;
        }

        public void Remove()
        {
            Parent.RemoveCustomAttribute(Name);
        }
    }
}
