/*
 * Models a permission-group element with Description, Icon, Label and Name string attributes and
 * no children. Its copy constructor passes the source to the base element and builds a new
 * container over the copy, and Clone calls that constructor.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class PermissionGroup : Element
    {
        public AttributesContainer Attributes {get;}

        public PermissionGroup() : base("permission-group")
        {
            Attributes = new AttributesContainer(this);
        }

        public PermissionGroup(PermissionGroup permissionGroup) : base(permissionGroup)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new PermissionGroup(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Description {get;}

            public AttributeString Icon {get;}

            public AttributeString Label {get;}

            public AttributeString Name {get;}

            /// <summary>
            /// Each attribute is created against the owning element, in the same order as the
            /// properties are declared.
            /// </summary>
            internal AttributesContainer(Element parent) : base(parent)
            {
                Description = AttributeFactory.CreateDescription(parent);
                Icon = AttributeFactory.CreateIcon(parent);
                Label = AttributeFactory.CreateLabel(parent);
                Name = AttributeFactory.CreateName(parent);
            }
        }
    }
}
