/*
 * Base of every merge log entry: the id of the element concerned, the kind of change, the path
 * where it was seen, and a Conflict flag that MergeState.AddConflict sets.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal abstract class MergeStateInfo
    {
        internal int ElementId { get; }
        internal MergeStateInfoEvent Event { get; }
        internal string Path { get; }
        internal bool Conflict { get; set; } = false;
        internal abstract string GenerateLogMessage();

        internal MergeStateInfo(int elementId, string path, MergeStateInfoEvent infoEvent)
        {
            ElementId = elementId;
            Event = infoEvent;
            Path = path;
        }
    }
}
