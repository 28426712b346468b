/*
 * Models a uses-permission-sdk-23 element with the same Name and MaxSdkVersion attributes as
 * UsesPermission. It has a different element name and its own Manifest list,
 * UsesPermissionSdk23List. Clone calls the copy constructor, which passes the source to the base
 * element and builds a new attribute container over the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class UsesPermissionSdk23 : Element
    {
        public AttributesContainer Attributes {get;}

        public UsesPermissionSdk23() : base("uses-permission-sdk-23")
        {
            Attributes = new AttributesContainer(this);
        }

        public UsesPermissionSdk23(UsesPermissionSdk23 usesPermissionSdk23) : base(usesPermissionSdk23)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new UsesPermissionSdk23(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Name {get;}

            public AttributeInteger MaxSdkVersion {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                Name = AttributeFactory.CreateName(parent);
                MaxSdkVersion = AttributeFactory.CreateMaxSdkVersion(parent);
            }
        }
    }
}
