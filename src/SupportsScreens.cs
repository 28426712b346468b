/*
 * Models a supports-screens element with six Boolean attributes, three integer attributes and no
 * children. Manifest holds at most one of these in its SupportsScreens property, which starts null
 * on a new Manifest. Copying passes the source to the base element and builds a new attribute
 * container bound to the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class SupportsScreens : Element
    {
        public AttributesContainer Attributes {get;}

        public SupportsScreens() : base("supports-screens")
        {
            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Only the base constructor reads the source.
        /// </summary>
        public SupportsScreens(SupportsScreens supportsScreens) : base(supportsScreens)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new SupportsScreens(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeBoolean Resizeable {get;}

            public AttributeBoolean SmallScreens {get;}

            public AttributeBoolean NormalScreens {get;}

            public AttributeBoolean LargeScreens {get;}

            public AttributeBoolean XlargeScreens {get;}

            public AttributeBoolean AnyDensity {get;}

            /// <summary>
            /// This and the next two are AttributeInteger values rather than Booleans; in the
            /// manifest standard they are widths in dp.
            /// </summary>
            public AttributeInteger RequiresSmallestWidthDp {get;}

            public AttributeInteger CompatibleWidthLimitDp {get;}

            public AttributeInteger LargestWidthLimitDp {get;}

            /// <summary>
            /// Each attribute is created against the owning element.
            /// </summary>
            internal AttributesContainer(Element parent) : base(parent)
            {
                Resizeable = AttributeFactory.CreateResizeable(parent);
                SmallScreens = AttributeFactory.CreateSmallScreens(parent);
                NormalScreens = AttributeFactory.CreateNormalScreens(parent);
                LargeScreens = AttributeFactory.CreateLargeScreens(parent);
                XlargeScreens = AttributeFactory.CreateXlargeScreens(parent);
                AnyDensity = AttributeFactory.CreateAnyDensity(parent);
                RequiresSmallestWidthDp = AttributeFactory.CreateRequiresSmallestWidthDp(parent);
                CompatibleWidthLimitDp = AttributeFactory.CreateCompatibleWidthLimitDp(parent);
                LargestWidthLimitDp = AttributeFactory.CreateLargestWidthLimitDp(parent);
            }
        }
    }
}
