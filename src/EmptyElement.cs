/*
 * Supplies a do-nothing operator for an element type T with no typed children. Parsing creates a
 * new T and reports no supported child names, so the Parser keeps every XML child of T as a custom
 * element. Merging, SetChild and Serialize add nothing.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal class EmptyElement<T>: IMergeable, IOperator, IParseable, ISerializable where T : Element, new()
    {
        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts) { }

        Element IParseable.CreateElement() => new T();

        string[] IParseable.GetSupportedChildrenNames() => new string[0];

        void IParseable.SetChild(Element parent, Element child) { }

        void ISerializable.Serialize(System.Xml.XmlNode xmlParent, System.Collections.Generic.Dictionary<string, string> xmlnsDefinitions, Element element) { }
    }
}
