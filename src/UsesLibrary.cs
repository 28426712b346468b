/*
 * Models a uses-library element with a Name string and a Required Boolean, the same attributes as
 * UsesNativeLibrary. Clone calls the copy constructor, which passes the source to the base element
 * and builds a new attribute container over the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class UsesLibrary : Element
    {
        public AttributesContainer Attributes {get;}

        public UsesLibrary() : base("uses-library")
        {
            Attributes = new AttributesContainer(this);
        }

        public UsesLibrary(UsesLibrary usesLibrary) : base(usesLibrary)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new UsesLibrary(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Name {get;}

            public AttributeBoolean Required {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                Name = AttributeFactory.CreateName(parent);
                Required = AttributeFactory.CreateRequired(parent);
            }
        }
    }
}
