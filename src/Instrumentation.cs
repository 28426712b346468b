/*
 * Models an instrumentation entry: two boolean attributes and five string attributes, with no
 * child elements. Cloning copies the base state, which includes custom attributes, custom elements
 * and the id, and then builds a fresh container around the copy.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Instrumentation : Element
    {
        public AttributesContainer Attributes { get; }

        public Instrumentation() : base("instrumentation")
        {
            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// No child lists need cloning here; only the base state is copied before the container is
        /// rebuilt.
        /// </summary>
        public Instrumentation(Instrumentation instrumentation) : base(instrumentation)
        {
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Instrumentation(this);
        }

        /// <summary>
        /// TargetPackage and TargetProcesses are plain strings, so no validation happens at this
        /// level. The remaining attributes are shared with other elements through the same
        /// AttributeFactory methods.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeBoolean FunctionalTest { get; }
            public AttributeBoolean HandleProfiling { get; }
            public AttributeString Icon { get; }
            public AttributeString Label { get; }
            public AttributeString Name { get; }
            public AttributeString TargetPackage { get; }
            public AttributeString TargetProcesses { get; }

            internal AttributesContainer(Element parent) : base(parent)
            {
                FunctionalTest = AttributeFactory.CreateFunctionalTest(parent);
                HandleProfiling = AttributeFactory.CreateHandleProfiling(parent);
                Icon = AttributeFactory.CreateIcon(parent);
                Label = AttributeFactory.CreateLabel(parent);
                Name = AttributeFactory.CreateName(parent);
                TargetPackage = AttributeFactory.CreateTargetPackage(parent);
                TargetProcesses = AttributeFactory.CreateTargetProcesses(parent);
            }
        }
    }
}
