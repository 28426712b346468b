/*
 * Models an intent entry holding a list of data children and a single action. Cloning deep-copies
 * both, and the attribute container is empty.
 */
using System.Collections.Generic;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Intent : Element
    {
        public AttributesContainer Attributes { get; }
        public List<Data> DataList { get; internal set; }
        public Action Action { get; set; }

        public Intent() : base("intent")
        {
            Attributes = new AttributesContainer(this);
            DataList = new List<Data>();
            // Unlike Activity.Layout, the Action child is created immediately, so a new intent
            // always starts with an action present.
            Action = new Action();
        }

        public Intent(Intent intent) : base(intent)
        {
            Attributes = new AttributesContainer(this);
            DataList = Utils.CloneElementsList(intent.DataList);
            Action = Utils.CloneElement(intent.Action);
        }

        public override Element Clone()
        {
            return new Intent(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            internal AttributesContainer(Element parent) : base(parent)
            {
            }
        }
    }
}
