/*
 * Models a permission element with five string attributes and a ProtectionLevel attribute typed by
 * the ProtectionLevel enum. Clone goes through the copy constructor, which passes the source to
 * the base element and gives the copy its own attribute container.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Permission : Element
    {
        public AttributesContainer Attributes {get;}

        public Permission() : base("permission")
        {
            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// The source's attribute container is not reused; a new one is bound to the copy.
        /// </summary>
        public Permission(Permission permission) : base(permission)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Permission(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Description {get;}

            public AttributeString Icon {get;}

            public AttributeString Label {get;}

            public AttributeString Name {get;}

            public AttributeString PermissionGroup {get;}

            /// <summary>
            /// Generic over the ProtectionLevel enum, unlike the string attributes around it.
            /// </summary>
            public AttributeEnumString<ProtectionLevel> ProtectionLevel {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                Description = AttributeFactory.CreateDescription(parent);
                Icon = AttributeFactory.CreateIcon(parent);
                Label = AttributeFactory.CreateLabel(parent);
                Name = AttributeFactory.CreateName(parent);
                PermissionGroup = AttributeFactory.CreatePermissionGroup(parent);
                ProtectionLevel = AttributeFactory.CreateProtectionLevel(parent);
            }
        }
    }
}
