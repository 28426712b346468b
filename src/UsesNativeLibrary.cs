/*
 * Models a uses-native-library element with a Name string and a Required Boolean, the same
 * attribute set as UsesLibrary under a different element name. Clone calls the copy constructor,
 * which passes the source to the base element and gives the copy its own attribute container.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class UsesNativeLibrary : Element
    {
        public AttributesContainer Attributes {get;}

        public UsesNativeLibrary() : base("uses-native-library")
        {
            Attributes = new AttributesContainer(this);
        }

        public UsesNativeLibrary(UsesNativeLibrary usesNativeLibrary) : base(usesNativeLibrary)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new UsesNativeLibrary(this);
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
