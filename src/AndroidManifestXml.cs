/*
 * Represents the XML declaration of a manifest as a nameless element whose version, encoding and
 * standalone attributes live in a nested container built against that element. Also provides
 * static helpers to cast elements and to copy elements, element lists, string lists and attribute
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class XmlProlog : Element
    {
        public const string DefaultVersion = "1.0";
        public const string DefaultEncoding = "utf-8";

        public AttributesContainer DeclarationAttributes { get; }

        public XmlProlog() : base((string)null)
        {
            DeclarationAttributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Builds a fresh container around the new instance rather than reusing the source's
        /// container.
        /// </summary>
        public XmlProlog(XmlProlog xmlProlog) : base(xmlProlog)
        {
            DeclarationAttributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new XmlProlog(this);
        }

        public sealed class AttributesContainer
        {
            public AttributeString Version { get; }
            public AttributeString Encoding { get; }
            public AttributeEnumString<Standalone> Standalone { get; }

            internal AttributesContainer(Element parent)
            {
                Version = AttributeFactory.CreateVersion(parent);
                Encoding = AttributeFactory.CreateEncoding(parent);
                Standalone = AttributeFactory.CreateStandalone(parent);
            }
        }
    }
    internal static class Utils
    {
        internal static T CastElement<T>(Element element) where T : Element
        {
            // A null element also fails the pattern match, so null throws ArgumentException rather
            // than returning null.
            if (!(element is T castElement))
                throw new ArgumentException($"Element cannot be cast to {typeof(T)}.");

            return castElement;
        }

        internal static T CloneElement<T>(T element) where T : Element
        {
            // Null passes through as null; otherwise the result of Clone is cast back to T, which
            // throws InvalidCastException if an override returns some other type.
            return (element == null) ? null : (T)element.Clone();
        }

        internal static List<T> CloneElementsList<T>(List<T> list) where T : Element
        {
            var clonedList = new List<T>();
            // Each entry is cloned through its own Clone override; a null entry throws
            // NullReferenceException.
            foreach (var element in list)
                clonedList.Add((T)element.Clone());

            return clonedList;
        }

        internal static List<string> CloneCustomElementsList(List<string> list)
        {
            var clonedList = new List<string>();
            foreach (var element in list)
                clonedList.Add(element);

            return clonedList;
        }

        internal static Dictionary<string, string> CloneAttributesDictionary(Dictionary<string, string> dict)
        {
            // The copy uses the default string comparer; the source dictionary's comparer is not
            // carried over.
            return dict.ToDictionary(entry => entry.Key,
                               entry => entry.Value);
        }
    }
}
