/*
 * Models a meta-data element with Name, Resource and Value string attributes. The copy constructor
 * hands the source to the base element and builds a new attribute container over the copy, and
 * Clone wraps that constructor.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class MetaData : Element
    {
        public AttributesContainer Attributes {get;}

        public MetaData() : base("meta-data")
        {
            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Nothing is copied here beyond what the base constructor takes from the source.
        /// </summary>
        public MetaData(MetaData metaData) : base(metaData)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new MetaData(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Name {get;}

            public AttributeString Resource {get;}

            public AttributeString Value {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                Name = AttributeFactory.CreateName(parent);
                Resource = AttributeFactory.CreateResource(parent);
                Value = AttributeFactory.CreateValue(parent);
            }
        }
    }
}
