/*
 * Models an intent-filter entry holding categories, actions and data children, plus icon, label
 * and priority attributes. The copy constructor deep-clones all three lists, so a cloned filter
 * shares no children with its source. Activity.GetLauncherIntentFilter searches CategoryList to
 * pick the launcher filter.
 */
using System.Collections.Generic;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class IntentFilter : Element
    {
        /// <summary>
        /// The launcher lookup in Activity reads only this list; actions and data do not take part
        /// in that match.
        /// </summary>
        public List<Category> CategoryList { get; internal set; }
        public List<Action> ActionList { get; internal set; }
        public List<Data> DataList { get; internal set; }

        public AttributesContainer Attributes { get; }

        public IntentFilter() : base("intent-filter")
        {
            CategoryList = new List<Category>();
            ActionList = new List<Action>();
            DataList = new List<Data>();

            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Each list is cloned element by element, and the base copy keeps the ElementId and copies
        /// custom attributes and custom elements.
        /// </summary>
        public IntentFilter(IntentFilter intentFilter) : base(intentFilter)
        {
            CategoryList = Utils.CloneElementsList(intentFilter.CategoryList);
            ActionList = Utils.CloneElementsList(intentFilter.ActionList);
            DataList = Utils.CloneElementsList(intentFilter.DataList);

            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new IntentFilter(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Icon { get; }
            public AttributeString Label { get; }
            public AttributeInteger Priority { get; }

            internal AttributesContainer(Element parent) : base(parent)
            {
                Icon = AttributeFactory.CreateIcon(parent);
                Label = AttributeFactory.CreateLabel(parent);
                Priority = AttributeFactory.CreatePriority(parent);
            }
        }
    }
}
