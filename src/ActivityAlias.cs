/*
 * Models an activity-alias entry, with intent filters, meta-data and a small typed attribute set.
 * It follows the same construct and deep-clone pattern as the other elements: empty lists by
 * default, children cloned through Utils in the copy constructor, and an attribute container
 * rebuilt for each instance.
 */
using System.Collections.Generic;

namespace Unity.Android.GradleProject.Manifest
{
    /// <summary>
    /// Unlike Activity, this element has no layout child and no meta-data helper methods.
    /// </summary>
    internal sealed class ActivityAlias : Element
    {
        public List<IntentFilter> IntentFilterList { get; internal set; }
        public List<MetaData> MetaDataList { get; internal set; }

        public AttributesContainer Attributes { get; }

        public ActivityAlias() : base("activity-alias")
        {
            IntentFilterList = new List<IntentFilter>();
            MetaDataList = new List<MetaData>();

            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// The copy keeps the source's ElementId through the base constructor and deep-clones both
        /// child lists.
        /// </summary>
        public ActivityAlias(ActivityAlias activityAlias) : base(activityAlias)
        {
            IntentFilterList = Utils.CloneElementsList(activityAlias.IntentFilterList);
            MetaDataList = Utils.CloneElementsList(activityAlias.MetaDataList);

            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new ActivityAlias(this);
        }

        /// <summary>
        /// Holds seven typed attributes, each created by AttributeFactory for the owning element.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeBoolean Enabled { get; }
            public AttributeBoolean Exported { get; }
            public AttributeString Icon { get; }
            public AttributeString Label { get; }
            public AttributeString Name { get; }
            public AttributeString Permission { get; }
            public AttributeString TargetActivity { get; }

            internal AttributesContainer(Element parent) : base(parent)
            {
                Enabled = AttributeFactory.CreateEnabled(parent);
                Exported = AttributeFactory.CreateExported(parent);
                Icon = AttributeFactory.CreateIcon(parent);
                Label = AttributeFactory.CreateLabel(parent);
                Name = AttributeFactory.CreateName(parent);
                Permission = AttributeFactory.CreatePermission(parent);
                TargetActivity = AttributeFactory.CreateTargetActivity(parent);
            }
        }
    }
}
