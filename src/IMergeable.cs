/*
 * Declares how an operator merges a mods element into a base element.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal interface IMergeable : IOperator
    {
        void Merge(Element baseElement, Element mods, MergeState mergeState,
            bool modsResolveConflicts);
    }
}
