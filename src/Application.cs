/*
 * Models the application element, which owns most of the manifest's component children: native and
 * regular library uses, services, receivers, providers, meta-data, activities and activity
 * aliases, plus an optional profileable child. A new instance starts with eight empty lists and no
 * profileable child. The copy constructor deep-clones each list and the profileable child through
 * Utils, keeps the ElementId, and rebuilds the typed attribute container around the copy. The
 * meta-data helpers mirror those on Activity, and the nested container exposes the application's
 * typed attributes, each bound to the owning element.
 */
using System.Collections.Generic;

namespace Unity.Android.GradleProject.Manifest
{
    /// <summary>
    /// The element tag passed to the base is "application"; a fresh instance takes the next
    /// ElementId from the shared counter in Element.
    /// </summary>
    internal sealed class Application : Element
    {
        /// <summary>
        /// All eight lists have internal setters, so outside this assembly they can only be
        /// modified in place and never replaced.
        /// </summary>
        public List<UsesNativeLibrary> UsesNativeLibraryList { get; internal set; }
        public List<UsesLibrary> UsesLibraryList { get; internal set; }
        public List<Service> ServiceList { get; internal set; }
        public List<Receiver> ReceiverList { get; internal set; }
        public List<Provider> ProviderList { get; internal set; }
        public List<MetaData> MetaDataList { get; internal set; }
        /// <summary>
        /// Activities appear in insertion order; code that needs the launcher activity can call
        /// GetLauncherIntentFilter on each entry.
        /// </summary>
        public List<Activity> ActivityList { get; internal set; }
        public List<ActivityAlias> ActivityAliasList { get; internal set; }
        /// <summary>
        /// At most one profileable child exists; null means the application has none.
        /// </summary>
        public Profileable Profileable { get; set; }

        /// <summary>
        /// This property is get-only and is built once per instance against that instance.
        /// </summary>
        public AttributesContainer Attributes { get; }

        /// <summary>
        /// Every list starts empty rather than null, so adding a service or activity needs no null
        /// check.
        /// </summary>
        public Application() : base("application")
        {
            UsesNativeLibraryList = new List<UsesNativeLibrary>();
            UsesLibraryList = new List<UsesLibrary>();
            ServiceList = new List<Service>();
            ReceiverList = new List<Receiver>();
            ProviderList = new List<Provider>();
            MetaDataList = new List<MetaData>();
            ActivityList = new List<Activity>();
            ActivityAliasList = new List<ActivityAlias>();
            // No profileable child exists until a caller assigns one.
            Profileable = null;

            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Builds a deep copy. Each child list is cloned element by element, so the copy and the
        /// source share no child objects, and editing an activity in one does not affect the other.
        /// The base copy keeps the ElementId and copies custom attributes and custom elements.
        /// </summary>
        public Application(Application application) : base(application)
        {
            UsesNativeLibraryList = Utils.CloneElementsList(application.UsesNativeLibraryList);
            UsesLibraryList = Utils.CloneElementsList(application.UsesLibraryList);
            ServiceList = Utils.CloneElementsList(application.ServiceList);
            ReceiverList = Utils.CloneElementsList(application.ReceiverList);
            ProviderList = Utils.CloneElementsList(application.ProviderList);
            MetaDataList = Utils.CloneElementsList(application.MetaDataList);
            ActivityList = Utils.CloneElementsList(application.ActivityList);
            ActivityAliasList = Utils.CloneElementsList(application.ActivityAliasList);
            // The single optional child goes through CloneElement rather than the list helper.
            Profileable = Utils.CloneElement(application.Profileable);

            // The container is not copied from the source; it is rebuilt so its attributes act on
            // the new application.
            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Returns the base type, so callers needing an Application must cast.
        /// </summary>
        public override Element Clone()
        {
            return new Application(this);
        }

        /// <summary>
        /// Appends a meta-data child with Name and Value set. There is no duplicate check, so
        /// calling twice with the same name produces two entries.
        /// </summary>
        internal void AddMetaDataValue(string name, string value)
        {
            var metaData = new MetaData();
            metaData.Attributes.Name.Set(name);
            metaData.Attributes.Value.Set(value);
            MetaDataList.Add(metaData);
        }
        /// <summary>
        /// Like AddMetaDataValue, but it sets Resource instead of Value; each call appends a new
        /// entry.
        /// </summary>
        internal void AddMetaDataResource(string name, string resource)
        {
            var metaData = new MetaData();
            metaData.Attributes.Name.Set(name);
            metaData.Attributes.Resource.Set(resource);
            MetaDataList.Add(metaData);
        }

        /// <summary>
        /// Holds the application's typed attributes, such as the backup, debugging, heap, icon,
        /// theme and cleartext-traffic settings. Properties are typed as boolean, string or an
        /// enum-backed string depending on the attribute. Each one comes from AttributeFactory for
        /// the parent element, so a read or write through it affects that element.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeBoolean AllowTaskReparenting { get; }
            public AttributeBoolean AllowBackup { get; }
            public AttributeBoolean AllowClearUserData { get; }
            public AttributeBoolean AllowNativeHeapPointerTagging { get; }
            public AttributeString BackupAgent { get; }
            public AttributeBoolean BackupInForeground { get; }
            public AttributeString Banner { get; }
            public AttributeString DataExtractionRules { get; }
            public AttributeBoolean Debuggable { get; }
            public AttributeString Description { get; }
            public AttributeBoolean Enabled { get; }
            public AttributeBoolean ExtractNativeLibs { get; }
            public AttributeString FullBackupContent { get; }
            public AttributeBoolean FullBackupOnly { get; }
            public AttributeEnumString<GwpAsanMode> GwpAsanMode { get; }
            public AttributeBoolean HasCode { get; }
            public AttributeBoolean HasFragileUserData { get; }
            public AttributeBoolean HardwareAccelerated { get; }
            public AttributeString Icon { get; }
            public AttributeBoolean IsGame { get; }
            public AttributeBoolean KillAfterRestore { get; }
            public AttributeBoolean LargeHeap { get; }
            public AttributeString Label { get; }
            public AttributeString Logo { get; }
            public AttributeString ManageSpaceActivity { get; }
            public AttributeString Name { get; }
            public AttributeString NetworkSecurityConfig { get; }
            public AttributeString Permission { get; }
            public AttributeBoolean Persistent { get; }
            public AttributeString Process { get; }
            public AttributeBoolean RestoreAnyVersion { get; }
            public AttributeBoolean RequestLegacyExternalStorage { get; }
            public AttributeString RequiredAccountType { get; }
            public AttributeBoolean ResizeableActivity { get; }
            public AttributeString RestrictedAccountType { get; }
            public AttributeString RoundIcon { get; }
            public AttributeBoolean SupportsRtl { get; }
            public AttributeString TaskAffinity { get; }
            public AttributeBoolean TestOnly { get; }
            public AttributeString Theme { get; }
            public AttributeEnumString<UIOptions> UiOptions { get; }
            public AttributeBoolean UsesCleartextTraffic { get; }
            public AttributeBoolean VmSafeMode { get; }

            /// <summary>
            /// All properties are assigned once here and are get-only afterwards; adding an
            /// attribute means declaring a property and creating it in this constructor.
            /// </summary>
            internal AttributesContainer(Element parent) : base(parent)
            {
                AllowTaskReparenting = AttributeFactory.CreateAllowTaskReparenting(parent);
                AllowBackup = AttributeFactory.CreateAllowBackup(parent);
                AllowClearUserData = AttributeFactory.CreateAllowClearUserData(parent);
                AllowNativeHeapPointerTagging = AttributeFactory.CreateAllowNativeHeapPointerTagging(parent);
                BackupAgent = AttributeFactory.CreateBackupAgent(parent);
                BackupInForeground = AttributeFactory.CreateBackupInForeground(parent);
                Banner = AttributeFactory.CreateBanner(parent);
                DataExtractionRules = AttributeFactory.CreateDataExtractionRules(parent);
                Debuggable = AttributeFactory.CreateDebuggable(parent);
                Description = AttributeFactory.CreateDescription(parent);
                Enabled = AttributeFactory.CreateEnabled(parent);
                ExtractNativeLibs = AttributeFactory.CreateExtractNativeLibs(parent);
                FullBackupContent = AttributeFactory.CreateFullBackupContent(parent);
                FullBackupOnly = AttributeFactory.CreateFullBackupOnly(parent);
                GwpAsanMode = AttributeFactory.CreateGwpAsanMode(parent);
                HasCode = AttributeFactory.CreateHasCode(parent);
                HasFragileUserData = AttributeFactory.CreateHasFragileUserData(parent);
                HardwareAccelerated = AttributeFactory.CreateHardwareAccelerated(parent);
                Icon = AttributeFactory.CreateIcon(parent);
                IsGame = AttributeFactory.CreateIsGame(parent);
                KillAfterRestore = AttributeFactory.CreateKillAfterRestore(parent);
                LargeHeap = AttributeFactory.CreateLargeHeap(parent);
                Label = AttributeFactory.CreateLabel(parent);
                Logo = AttributeFactory.CreateLogo(parent);
                ManageSpaceActivity = AttributeFactory.CreateManageSpaceActivity(parent);
                Name = AttributeFactory.CreateName(parent);
                NetworkSecurityConfig = AttributeFactory.CreateNetworkSecurityConfig(parent);
                Permission = AttributeFactory.CreatePermission(parent);
                Persistent = AttributeFactory.CreatePersistent(parent);
                Process = AttributeFactory.CreateProcess(parent);
                RestoreAnyVersion = AttributeFactory.CreateRestoreAnyVersion(parent);
                RequestLegacyExternalStorage = AttributeFactory.CreateRequestLegacyExternalStorage(parent);
                RequiredAccountType = AttributeFactory.CreateRequiredAccountType(parent);
                ResizeableActivity = AttributeFactory.CreateResizeableActivity(parent);
                RestrictedAccountType = AttributeFactory.CreateRestrictedAccountType(parent);
                RoundIcon = AttributeFactory.CreateRoundIcon(parent);
                SupportsRtl = AttributeFactory.CreateSupportsRtl(parent);
                TaskAffinity = AttributeFactory.CreateTaskAffinity(parent);
                TestOnly = AttributeFactory.CreateTestOnly(parent);
                Theme = AttributeFactory.CreateTheme(parent);
                UiOptions = AttributeFactory.CreateUiOptions(parent);
                UsesCleartextTraffic = AttributeFactory.CreateUsesCleartextTraffic(parent);
                VmSafeMode = AttributeFactory.CreateVmSafeMode(parent);
            }
        }
    }
}
