/*
 * Declares element creation, child attachment and accepted child names for parsing operators.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal interface IParseable : IOperator
    {
        Element CreateElement();
        void SetChild(Element parent, Element child);
        string[] GetSupportedChildrenNames();
    }
}
