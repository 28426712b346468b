/*
 * Models a package element whose only typed attribute is Name. Clone returns a new instance made
 * by the copy constructor, which builds its own attribute container instead of sharing the
 * source's.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Package : Element
    {
        public AttributesContainer Attributes {get;}

        public Package() : base("package")
        {
            Attributes = new AttributesContainer(this);
        }

        public Package(Package package) : base(package)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Package(this);
        }

        /// <summary>
        /// Holds only the Name attribute, which is created against the owning element.
        /// </summary>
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
