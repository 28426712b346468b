/*
 * Models a service element with meta-data and intent-filter child lists and eleven typed
 * attributes. New instances start with empty lists. The copy constructor replaces each list with a
 * clone made by Utils and binds a new attribute container to the copy, and Clone wraps that
 * constructor. The attributes are Receiver's plus Description, ForegroundServiceType and
 * IsolatedProcess.
 */
using System.Collections.Generic;
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Service : Element
    {
        public List<MetaData> MetaDataList {get;internal set;}

        public List<IntentFilter> IntentFilterList {get;internal set;}

        public AttributesContainer Attributes {get;}

        public Service() : base("service")
        {
            MetaDataList = new List<MetaData>();
            IntentFilterList = new List<IntentFilter>();

            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// The source's lists are cloned, not shared, and the attribute container is rebuilt for
        /// the copy.
        /// </summary>
        public Service(Service service) : base(service)
        {
            MetaDataList = Utils.CloneElementsList(service.MetaDataList);
            IntentFilterList = Utils.CloneElementsList(service.IntentFilterList);

            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Service(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeString Description {get;}

            public AttributeBoolean DirectBootAware {get;}

            public AttributeBoolean Enabled {get;}

            public AttributeBoolean Exported {get;}

            /// <summary>
            /// Typed as AttributeEnumArray instead of AttributeEnumString; the array form matches
            /// the manifest attribute, which can combine several service types.
            /// </summary>
            public AttributeEnumArray<ForegroundServiceType> ForegroundServiceType {get;}

            public AttributeString Icon {get;}

            public AttributeBoolean IsolatedProcess {get;}

            public AttributeString Label {get;}

            public AttributeString Name {get;}

            public AttributeString Permission {get;}

            public AttributeString Process {get;}

            /// <summary>
            /// Attributes are created against the owning element, in declaration order.
            /// </summary>
            internal AttributesContainer(Element parent) : base(parent)
            {
                Description = AttributeFactory.CreateDescription(parent);
                DirectBootAware = AttributeFactory.CreateDirectBootAware(parent);
                Enabled = AttributeFactory.CreateEnabled(parent);
                Exported = AttributeFactory.CreateExported(parent);
                ForegroundServiceType = AttributeFactory.CreateForegroundServiceType(parent);
                Icon = AttributeFactory.CreateIcon(parent);
                IsolatedProcess = AttributeFactory.CreateIsolatedProcess(parent);
                Label = AttributeFactory.CreateLabel(parent);
                Name = AttributeFactory.CreateName(parent);
                Permission = AttributeFactory.CreatePermission(parent);
                Process = AttributeFactory.CreateProcess(parent);
            }
        }
    }
}
