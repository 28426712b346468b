/*
 * Models a provider element with four child lists, for meta-data, grant-uri-permission,
 * intent-filter and path-permission entries, plus fifteen typed attributes. The default
 * constructor starts every list empty. The copy constructor replaces each list with a clone of the
 * source's list made by Utils, then binds a new attribute container to the copy.
 * Queries.ProviderList holds instances of this type.
 */
using System.Collections.Generic;
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Provider : Element
    {
        /// <summary>
        /// The setters are internal; the copy constructor uses them to install the cloned lists.
        /// </summary>
        public List<MetaData> MetaDataList {get;internal set;}

        public List<GrantUriPermission> GrantUriPermissionList {get;internal set;}

        public List<IntentFilter> IntentFilterList {get;internal set;}

        public List<PathPermission> PathPermissionList {get;internal set;}

        public AttributesContainer Attributes {get;}

        public Provider() : base("provider")
        {
            MetaDataList = new List<MetaData>();
            GrantUriPermissionList = new List<GrantUriPermission>();
            IntentFilterList = new List<IntentFilter>();
            PathPermissionList = new List<PathPermission>();

            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// The lists are cloned, not assigned, so the copy does not take the source's list objects;
        /// the attributes get a new container over the copy.
        /// </summary>
        public Provider(Provider provider) : base(provider)
        {
            MetaDataList = Utils.CloneElementsList(provider.MetaDataList);
            GrantUriPermissionList = Utils.CloneElementsList(provider.GrantUriPermissionList);
            IntentFilterList = Utils.CloneElementsList(provider.IntentFilterList);
            PathPermissionList = Utils.CloneElementsList(provider.PathPermissionList);

            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Returns Element, so a caller that needs a Provider must cast the result.
        /// </summary>
        public override Element Clone()
        {
            return new Provider(this);
        }

        public sealed class AttributesContainer : BaseAttributesContainer
        {
            /// <summary>
            /// Typed as a string array, unlike the single-string attributes, because the manifest's
            /// authorities attribute can name several authorities.
            /// </summary>
            public AttributeStringArray Authorities {get;}

            public AttributeBoolean DirectBootAware {get;}

            public AttributeBoolean Enabled {get;}

            public AttributeBoolean Exported {get;}

            public AttributeBoolean GrantUriPermissions {get;}

            public AttributeString Icon {get;}

            /// <summary>
            /// The only integer attribute in this container.
            /// </summary>
            public AttributeInteger InitOrder {get;}

            public AttributeString Label {get;}

            public AttributeBoolean Multiprocess {get;}

            public AttributeString Name {get;}

            public AttributeString Permission {get;}

            public AttributeString Process {get;}

            public AttributeString ReadPermission {get;}

            public AttributeBoolean Syncable {get;}

            public AttributeString WritePermission {get;}

            /// <summary>
            /// Creates each attribute through AttributeFactory against the owning element; the set
            /// mixes Boolean, string, integer and string-array types.
            /// </summary>
            internal AttributesContainer(Element parent) : base(parent)
            {
                Authorities = AttributeFactory.CreateAuthorities(parent);
                DirectBootAware = AttributeFactory.CreateDirectBootAware(parent);
                Enabled = AttributeFactory.CreateEnabled(parent);
                Exported = AttributeFactory.CreateExported(parent);
                GrantUriPermissions = AttributeFactory.CreateGrantUriPermissions(parent);
                Icon = AttributeFactory.CreateIcon(parent);
                InitOrder = AttributeFactory.CreateInitOrder(parent);
                Label = AttributeFactory.CreateLabel(parent);
                Multiprocess = AttributeFactory.CreateMultiprocess(parent);
                Name = AttributeFactory.CreateName(parent);
                Permission = AttributeFactory.CreatePermission(parent);
                Process = AttributeFactory.CreateProcess(parent);
                ReadPermission = AttributeFactory.CreateReadPermission(parent);
                Syncable = AttributeFactory.CreateSyncable(parent);
                WritePermission = AttributeFactory.CreateWritePermission(parent);
            }
        }
    }
}
