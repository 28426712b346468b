/*
 * Models a path-permission element with three path attributes and three permission attributes, all
 * strings. Like the other leaf elements, it has no child lists. Copying it is therefore only the
 * base copy plus a fresh attribute container bound to the new instance.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class PathPermission : Element
    {
        public AttributesContainer Attributes {get;}

        public PathPermission() : base("path-permission")
        {
            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// The body copies no attributes one by one; the new container is bound to this instance,
        /// and only the base constructor takes the source.
        /// </summary>
        public PathPermission(PathPermission pathPermission) : base(pathPermission)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new PathPermission(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Path {get;}

            public AttributeString PathPrefix {get;}

            public AttributeString PathPattern {get;}

            public AttributeString Permission {get;}

            public AttributeString ReadPermission {get;}

            public AttributeString WritePermission {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                Path = AttributeFactory.CreatePath(parent);
                PathPrefix = AttributeFactory.CreatePathPrefix(parent);
                PathPattern = AttributeFactory.CreatePathPattern(parent);
                Permission = AttributeFactory.CreatePermission(parent);
                ReadPermission = AttributeFactory.CreateReadPermission(parent);
                WritePermission = AttributeFactory.CreateWritePermission(parent);
            }
        }
    }
}
