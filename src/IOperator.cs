/*
 * Marker for the element handlers that OperatorFactory keeps; the capabilities a caller asks for
 * are IMergeable, IParseable and ISerializable.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal interface IOperator
    {
    }
}
