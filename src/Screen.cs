/*
 * Models a screen element with two enum-typed attributes, ScreenSize and ScreenDensity, and no
 * children. Clone calls the copy constructor, which passes the source to the base element and
 * builds a new attribute container over the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Screen : Element
    {
        public AttributesContainer Attributes {get;}

        public Screen() : base("screen")
        {
            Attributes = new AttributesContainer(this);
        }

        public Screen(Screen screen) : base(screen)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Screen(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            /// <summary>
            /// Each of the two attributes uses AttributeEnumString with its own enum type.
            /// </summary>
            public AttributeEnumString<ScreenSize> ScreenSize {get;}

            public AttributeEnumString<ScreenDensity> ScreenDensity {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                ScreenSize = AttributeFactory.CreateScreenSize(parent);
                ScreenDensity = AttributeFactory.CreateScreenDensity(parent);
            }
        }
    }
}
