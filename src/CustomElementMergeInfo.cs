/*
 * Records an added or removed raw custom element by its XML text; it always passes element id -1,
 * and MergeState.ResolveConflict(string) clears these entries by Content.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal class CustomElementMergeInfo: MergeStateInfo
    {
        internal string Content { get; }

        internal CustomElementMergeInfo(string path, MergeStateInfoEvent infoEvent, string content): base(-1, path, infoEvent)
        {
            Content = content;
        }

        internal override string GenerateLogMessage()
        {
            var conflict = Conflict ? "Conflict: " : "";
            return $"{conflict}{Event} custom element: {Content} in parent: {Path}";
        }
    }
}
