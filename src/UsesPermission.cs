/*
 * Models a uses-permission element with a Name string and a MaxSdkVersion integer.
 * Manifest.AddUsesPermission creates one, sets only Name, and appends it to UsesPermissionList
 * without checking for duplicates. Copying passes the source to the base element and binds a new
 * attribute container to the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class UsesPermission : Element
    {
        public AttributesContainer Attributes {get;}

        public UsesPermission() : base("uses-permission")
        {
            Attributes = new AttributesContainer(this);
        }

        public UsesPermission(UsesPermission usesPermission) : base(usesPermission)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new UsesPermission(this);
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
