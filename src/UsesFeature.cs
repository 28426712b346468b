/*
 * Models a uses-feature element with Name, Required and GlEsVersion attributes.
 * Manifest.AddUsesFeature creates one, sets Name and Required, and appends it to UsesFeatureList,
 * leaving GlEsVersion for the caller. Copying hands the source to the base element and binds a new
 * attribute container to the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class UsesFeature : Element
    {
        public AttributesContainer Attributes {get;}

        public UsesFeature() : base("uses-feature")
        {
            Attributes = new AttributesContainer(this);
        }

        public UsesFeature(UsesFeature usesFeature) : base(usesFeature)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new UsesFeature(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Name {get;}

            public AttributeBoolean Required {get;}

            public AttributeString GlEsVersion {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                Name = AttributeFactory.CreateName(parent);
                Required = AttributeFactory.CreateRequired(parent);
                GlEsVersion = AttributeFactory.CreateGlEsVersion(parent);
            }
        }
    }
}
