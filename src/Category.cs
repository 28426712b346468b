/*
 * Models a category entry, whose only typed attribute is its name;
 * Activity.GetLauncherIntentFilter compares that name when searching for the launcher filter.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Category : Element
    {
        public AttributesContainer Attributes { get; }

        public Category() : base("category")
        {
            Attributes = new AttributesContainer(this);
        }

        public Category(Category category) : base(category)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Category(this);
        }

        /// <summary>
        /// Only Name is typed here; any other attribute must go through the custom-attribute
        /// methods on Element.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Name { get; }

            internal AttributesContainer(Element parent) : base(parent)
            {
                Name = AttributeFactory.CreateName(parent);
            }
        }
    }
}
