/*
 * Models a receiver element with meta-data and intent-filter child lists and eight typed
 * attributes. A new receiver starts with both lists empty. The copy constructor replaces both
 * lists with clones made by Utils, then builds a new attribute container over the copy. The
 * attribute set matches Service's, less Description, ForegroundServiceType and IsolatedProcess.
 */
using System.Collections.Generic;
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Receiver : Element
    {
        public List<MetaData> MetaDataList {get;internal set;}

        public List<IntentFilter> IntentFilterList {get;internal set;}

        public AttributesContainer Attributes {get;}

        public Receiver() : base("receiver")
        {
            MetaDataList = new List<MetaData>();
            IntentFilterList = new List<IntentFilter>();

            Attributes = new AttributesContainer(this);
        }

        public Receiver(Receiver receiver) : base(receiver)
        {
            MetaDataList = Utils.CloneElementsList(receiver.MetaDataList);
            IntentFilterList = Utils.CloneElementsList(receiver.IntentFilterList);

            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Calls the copy constructor; the result is typed as Element.
        /// </summary>
        public override Element Clone()
        {
            return new Receiver(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeBoolean DirectBootAware {get;}

            public AttributeBoolean Enabled {get;}

            public AttributeBoolean Exported {get;}

            public AttributeString Icon {get;}

            public AttributeString Label {get;}

            public AttributeString Name {get;}

            public AttributeString Permission {get;}

            public AttributeString Process {get;}

            /// <summary>
            /// Each attribute is created from the owning element that is passed in, which is the
            /// receiver itself.
            /// </summary>
            internal AttributesContainer(Element parent) : base(parent)
            {
                DirectBootAware = AttributeFactory.CreateDirectBootAware(parent);
                Enabled = AttributeFactory.CreateEnabled(parent);
                Exported = AttributeFactory.CreateExported(parent);
                Icon = AttributeFactory.CreateIcon(parent);
                Label = AttributeFactory.CreateLabel(parent);
                Name = AttributeFactory.CreateName(parent);
                Permission = AttributeFactory.CreatePermission(parent);
                Process = AttributeFactory.CreateProcess(parent);
            }
        }
    }
}
