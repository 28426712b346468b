/*
 * Models a profileable element with two Boolean attributes, Shell and Enabled. Clone calls the
 * copy constructor, which hands the source to the base element and creates a new attribute
 * container bound to the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Profileable : Element
    {
        public AttributesContainer Attributes {get;}

        public Profileable() : base("profileable")
        {
            Attributes = new AttributesContainer(this);
        }

        public Profileable(Profileable profileable) : base(profileable)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Profileable(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            /// <summary>
            /// Typed as AttributeBoolean, as Enabled is, and not as a string.
            /// </summary>
            public AttributeBoolean Shell {get;}

            public AttributeBoolean Enabled {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                Shell = AttributeFactory.CreateShell(parent);
                Enabled = AttributeFactory.CreateEnabled(parent);
            }
        }
    }
}
