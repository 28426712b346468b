/*
 * Models a supports-gl-texture element whose only attribute is the Name string. Clone returns a
 * new instance from the copy constructor, which passes the source to the base element and builds a
 * new attribute container over the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class SupportsGlTexture : Element
    {
        public AttributesContainer Attributes {get;}

        public SupportsGlTexture() : base("supports-gl-texture")
        {
            Attributes = new AttributesContainer(this);
        }

        public SupportsGlTexture(SupportsGlTexture supportsGlTexture) : base(supportsGlTexture)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new SupportsGlTexture(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Name {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                Name = AttributeFactory.CreateName(parent);
            }
        }
    }
}
