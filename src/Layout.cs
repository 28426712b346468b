/*
 * Models a layout entry, the optional child of Activity, with sizing and gravity attributes. It
 * has no children and clones by copying the base state and rebuilding its container.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Layout : Element
    {
        public AttributesContainer Attributes { get; }

        public Layout() : base("layout")
        {
            Attributes = new AttributesContainer(this);
        }

        public Layout(Layout layout) : base(layout)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Layout(this);
        }

        /// <summary>
        /// The default and minimum sizes use a unit-typed attribute instead of a plain string.
        /// Gravity is an enum array attribute, so it can hold more than one Gravity value.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeUnit DefaultHeight { get; }
            public AttributeUnit DefaultWidth { get; }
            public AttributeEnumArray<Gravity> Gravity { get; }
            public AttributeUnit MinHeight { get; }
            public AttributeUnit MinWidth { get; }

            internal AttributesContainer(Element parent) : base(parent)
            {
                DefaultHeight = AttributeFactory.CreateDefaultHeight(parent);
                DefaultWidth = AttributeFactory.CreateDefaultWidth(parent);
                Gravity = AttributeFactory.CreateGravity(parent);
                MinHeight = AttributeFactory.CreateMinHeight(parent);
                MinWidth = AttributeFactory.CreateMinWidth(parent);
            }
        }
    }
}
