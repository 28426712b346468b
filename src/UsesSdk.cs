/*
 * Models a uses-sdk element with three integer attributes: MinSdkVersion, MaxSdkVersion and
 * TargetSdkVersion. Manifest holds at most one in its UsesSdk property, which starts null on a new
 * Manifest, so code that reads these versions must check for absence. Copying passes the source to
 * the base element and binds a new container to the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class UsesSdk : Element
    {
        public AttributesContainer Attributes {get;}

        public UsesSdk() : base("uses-sdk")
        {
            Attributes = new AttributesContainer(this);
        }

        public UsesSdk(UsesSdk usesSdk) : base(usesSdk)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new UsesSdk(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeInteger MinSdkVersion {get;}

            public AttributeInteger MaxSdkVersion {get;}

            public AttributeInteger TargetSdkVersion {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                MinSdkVersion = AttributeFactory.CreateMinSdkVersion(parent);
                MaxSdkVersion = AttributeFactory.CreateMaxSdkVersion(parent);
                TargetSdkVersion = AttributeFactory.CreateTargetSdkVersion(parent);
            }
        }
    }
}
