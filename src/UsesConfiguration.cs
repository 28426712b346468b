/*
 * Models a uses-configuration element with two Boolean attributes and three enum-typed string
 * attributes. Manifest holds one in its UsesConfiguration property, which a new Manifest leaves
 * null. Clone copies through the copy constructor, which passes the source to the base element and
 * builds a new attribute container over the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class UsesConfiguration : Element
    {
        public AttributesContainer Attributes {get;}

        public UsesConfiguration() : base("uses-configuration")
        {
            Attributes = new AttributesContainer(this);
        }

        public UsesConfiguration(UsesConfiguration usesConfiguration) : base(usesConfiguration)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new UsesConfiguration(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeBoolean ReqFiveWayNav {get;}

            public AttributeBoolean ReqHardKeyboard {get;}

            /// <summary>
            /// This and the next two attributes are generic over enums that share the properties'
            /// names.
            /// </summary>
            public AttributeEnumString<ReqKeyboardType> ReqKeyboardType {get;}

            public AttributeEnumString<ReqNavigation> ReqNavigation {get;}

            public AttributeEnumString<ReqTouchScreen> ReqTouchScreen {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                ReqFiveWayNav = AttributeFactory.CreateReqFiveWayNav(parent);
                ReqHardKeyboard = AttributeFactory.CreateReqHardKeyboard(parent);
                ReqKeyboardType = AttributeFactory.CreateReqKeyboardType(parent);
                ReqNavigation = AttributeFactory.CreateReqNavigation(parent);
                ReqTouchScreen = AttributeFactory.CreateReqTouchScreen(parent);
            }
        }
    }
}
