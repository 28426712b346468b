/*
 * Models a permission-tree element with Icon, Label and Name string attributes and no child lists.
 * Clone builds a copy through the copy constructor, which gives the copy a new attribute container
 * instead of the source's.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class PermissionTree : Element
    {
        public AttributesContainer Attributes {get;}

        public PermissionTree() : base("permission-tree")
        {
            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Only the base constructor sees the source; this body reads nothing from it.
        /// </summary>
        public PermissionTree(PermissionTree permissionTree) : base(permissionTree)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new PermissionTree(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Icon {get;}

            public AttributeString Label {get;}

            public AttributeString Name {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                Icon = AttributeFactory.CreateIcon(parent);
                Label = AttributeFactory.CreateLabel(parent);
                Name = AttributeFactory.CreateName(parent);
            }
        }
    }
}
