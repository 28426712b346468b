/*
 * Models a data entry used by intent filters and intents: a scheme, host, port, path variants and
 * MIME type, all held as typed string attributes. It has no children and clones by copying the
 * base state and rebuilding its container.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Data : Element
    {
        public AttributesContainer Attributes { get; }

        public Data() : base("data")
        {
            Attributes = new AttributesContainer(this);
        }

        public Data(Data data) : base(data)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Data(this);
        }

        /// <summary>
        /// Port is a string attribute rather than an integer, so the value is kept exactly as the
        /// caller supplies it. Path, PathPattern and PathPrefix are separate attributes, and each
        /// can be set independently.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Scheme { get; }
            public AttributeString Host { get; }
            public AttributeString Port { get; }
            public AttributeString Path { get; }
            public AttributeString PathPattern { get; }
            public AttributeString PathPrefix { get; }
            public AttributeString MimeType { get; }

            internal AttributesContainer(Element parent) : base(parent)
            {
                Scheme = AttributeFactory.CreateScheme(parent);
                Host = AttributeFactory.CreateHost(parent);
                Port = AttributeFactory.CreatePort(parent);
                Path = AttributeFactory.CreatePath(parent);
                PathPattern = AttributeFactory.CreatePathPattern(parent);
                PathPrefix = AttributeFactory.CreatePathPrefix(parent);
                MimeType = AttributeFactory.CreateMimeType(parent);
            }
        }
    }
}
