/*
 * Models a grant-uri-permission entry with three typed path attributes. It has no children and
 * clones by copying the base state and rebuilding its container.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class GrantUriPermission : Element
    {
        public AttributesContainer Attributes { get; }

        public GrantUriPermission() : base("grant-uri-permission")
        {
            Attributes = new AttributesContainer(this);
        }

        public GrantUriPermission(GrantUriPermission grantUriPermission) : base(grantUriPermission)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new GrantUriPermission(this);
        }

        /// <summary>
        /// Path, PathPattern and PathPrefix are separate attributes, and each is created by
        /// AttributeFactory for the owning element, so setting one does not affect the other two.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Path { get; }
            public AttributeString PathPattern { get; }
            public AttributeString PathPrefix { get; }

            internal AttributesContainer(Element parent) : base(parent)
            {
                Path = AttributeFactory.CreatePath(parent);
                PathPattern = AttributeFactory.CreatePathPattern(parent);
                PathPrefix = AttributeFactory.CreatePathPrefix(parent);
            }
        }
    }
}
