/*
 * Models a manifest element named action whose one typed attribute is its android:name, and lets
 * it be copied through Clone.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Action : Element
    {
        public AttributesContainer Attributes { get; }

        public Action() : base("action")
        {
            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// The copy gets its own container bound to itself, so the clone's Attributes read and
        /// write the clone, not the element it was copied from.
        /// </summary>
        public Action(Action action) : base(action)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Action(this);
        }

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
