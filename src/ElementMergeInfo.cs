/*
 * Records an element added or removed during a merge, logged as the event name and colon-separated
 * path, e.g. "Adding element :manifest:application".
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal class ElementMergeInfo: MergeStateInfo
    {

        internal ElementMergeInfo(int elementId, string path, MergeStateInfoEvent infoEvent) : base(elementId, path, infoEvent)
        {

        }

        internal override string GenerateLogMessage()
        {
            var conflict = Conflict ? "Conflict: " : "";
            return $"{conflict}{Event} element {Path}";
        }
    }
}
