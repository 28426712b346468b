/*
 * Names three merge event kinds, explicitly numbered 0 to 2: adding, removing and modifying.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal enum MergeStateInfoEvent
    {
        Adding = 0,
        Removing = 1,
        Modifying = 2
    }
}
