/*
 * Models one activity entry of the manifest: its intent filters, meta-data entries, an optional
 * layout, and a typed attribute container bound to the element. The default constructor starts
 * with empty child lists and no layout. The copy constructor deep-clones every child collection
 * and the layout through Utils, then builds a new attribute container around the copy; Clone goes
 * through that constructor. The helper methods append meta-data entries and find the intent filter
 * that carries the launcher category.
 */
using System.Collections.Generic;
using System.Linq;

namespace Unity.Android.GradleProject.Manifest
{
    /// <summary>
    /// The element tag passed to the base is "activity"; the base constructor also gives each new
    /// instance a fresh ElementId.
    /// </summary>
    internal sealed class Activity : Element
    {
        /// <summary>
        /// Intent filters are kept in insertion order, and GetLauncherIntentFilter scans them from
        /// the front, so the earliest filter with a launcher category wins when several have one.
        /// </summary>
        public List<IntentFilter> IntentFilterList { get; internal set; }
        /// <summary>
        /// The Add helpers append here without looking for an existing name, so two calls with the
        /// same name produce two separate meta-data entries.
        /// </summary>
        public List<MetaData> MetaDataList { get; internal set; }
        /// <summary>
        /// The activity holds at most one layout child; null means it has none.
        /// </summary>
        public Layout Layout { get; set; }

        /// <summary>
        /// This property is get-only and is created once per instance with that instance as parent,
        /// so the typed attributes always act on this activity.
        /// </summary>
        public AttributesContainer Attributes { get; }

        public Activity() : base("activity")
        {
            // Both lists start empty rather than null, so callers can add children without a null
            // check.
            IntentFilterList = new List<IntentFilter>();
            MetaDataList = new List<MetaData>();
            // No layout exists until a caller assigns one.
            Layout = null;

            // Passing this as parent ties each typed attribute to this element rather than to any
            // other activity.
            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Builds a deep copy. The base copy keeps the source's ElementId and copies its custom
        /// attributes and custom elements. The child lists are cloned rather than shared, so
        /// editing the copy's filters or meta-data leaves the source unchanged.
        /// </summary>
        public Activity(Activity activity) : base(activity)
        {
            IntentFilterList = Utils.CloneElementsList(activity.IntentFilterList);
            MetaDataList = Utils.CloneElementsList(activity.MetaDataList);
            // The single optional child goes through CloneElement instead of the list helper.
            Layout = Utils.CloneElement(activity.Layout);

            // The container is not taken from the source; it is rebuilt around the copy so its
            // attributes refer to the new activity.
            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Returns the base Element type, so a caller that needs an Activity must cast the result.
        /// </summary>
        public override Element Clone()
        {
            return new Activity(this);
        }

        /// <summary>
        /// Appends a new meta-data child with Name and Value set and Resource left untouched; for
        /// example, ("key", "1") adds one entry whose name is key and whose value is 1.
        /// </summary>
        internal void AddMetaDataValue(string name, string value)
        {
            var metaData = new MetaData();
            metaData.Attributes.Name.Set(name);
            metaData.Attributes.Value.Set(value);
            MetaDataList.Add(metaData);
        }
        /// <summary>
        /// Works like AddMetaDataValue but sets Resource instead of Value; each call adds a fresh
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
        /// Returns the first intent filter that has any category whose Name equals
        /// "android.intent.category.LAUNCHER". FirstOrDefault yields null when the list is empty or
        /// nothing matches, so callers must handle null.
        /// </summary>
        internal IntentFilter GetLauncherIntentFilter()
        {
            // A filter with an empty CategoryList never matches, and Any stops at the first
            // matching category.
            return IntentFilterList.FirstOrDefault(intentFilter => intentFilter.CategoryList.Any(category => category.Attributes.Name.Equals("android.intent.category.LAUNCHER")));
        }

        /// <summary>
        /// Typed accessors for the activity's attributes. AttributeFactory builds each one for the
        /// parent element, so reads and writes through a property act on that element.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeBoolean AllowEmbedded { get; }
            public AttributeBoolean AllowTaskReparenting { get; }
            public AttributeBoolean AlwaysRetainTaskState { get; }
            public AttributeBoolean AutoRemoveFromRecents { get; }
            public AttributeString Banner { get; }
            public AttributeBoolean ClearTaskOnLaunch { get; }
            public AttributeEnumString<ColorMode> ColorMode { get; }
            public AttributeEnumArray<ConfigChanges> ConfigChanges { get; }
            public AttributeBoolean DirectBootAware { get; }
            public AttributeEnumString<DocumentLaunchMode> DocumentLaunchMode { get; }
            public AttributeBoolean Enabled { get; }
            public AttributeBoolean ExcludeFromRecents { get; }
            public AttributeBoolean Exported { get; }
            public AttributeBoolean FinishOnTaskLaunch { get; }
            public AttributeBoolean HardwareAccelerated { get; }
            public AttributeString Icon { get; }
            public AttributeBoolean Immersive { get; }
            public AttributeString Label { get; }
            public AttributeEnumString<LaunchMode> LaunchMode { get; }
            public AttributeEnumString<LockTaskMode> LockTaskMode { get; }
            public AttributeInteger MaxRecents { get; }
            public AttributeFloat MaxAspectRatio { get; }
            public AttributeBoolean Multiprocess { get; }
            public AttributeString Name { get; }
            public AttributeBoolean NoHistory { get; }
            public AttributeString ParentActivityName { get; }
            public AttributeEnumString<PersistableMode> PersistableMode { get; }
            public AttributeString Permission { get; }
            public AttributeString Process { get; }
            public AttributeBoolean RelinquishTaskIdentity { get; }
            public AttributeBoolean ResizeableActivity { get; }
            public AttributeEnumString<ScreenOrientation> ScreenOrientation { get; }
            public AttributeBoolean ShowForAllUsers { get; }
            public AttributeBoolean StateNotNeeded { get; }
            public AttributeBoolean SupportsPictureInPicture { get; }
            public AttributeString TaskAffinity { get; }
            public AttributeString Theme { get; }
            public AttributeEnumString<UIOptions> UiOptions { get; }
            public AttributeEnumString<WindowSoftInputMode> WindowSoftInputMode { get; }

            /// <summary>
            /// Every property is assigned exactly once here; they are get-only afterwards, so the
            /// set of typed attributes is fixed per instance.
            /// </summary>
            internal AttributesContainer(Element parent) : base(parent)
            {
                AllowEmbedded = AttributeFactory.CreateAllowEmbedded(parent);
                AllowTaskReparenting = AttributeFactory.CreateAllowTaskReparenting(parent);
                AlwaysRetainTaskState = AttributeFactory.CreateAlwaysRetainTaskState(parent);
                AutoRemoveFromRecents = AttributeFactory.CreateAutoRemoveFromRecents(parent);
                Banner = AttributeFactory.CreateBanner(parent);
                ClearTaskOnLaunch = AttributeFactory.CreateClearTaskOnLaunch(parent);
                ColorMode = AttributeFactory.CreateColorMode(parent);
                ConfigChanges = AttributeFactory.CreateConfigChanges(parent);
                DirectBootAware = AttributeFactory.CreateDirectBootAware(parent);
                DocumentLaunchMode = AttributeFactory.CreateDocumentLaunchMode(parent);
                Enabled = AttributeFactory.CreateEnabled(parent);
                ExcludeFromRecents = AttributeFactory.CreateExcludeFromRecents(parent);
                Exported = AttributeFactory.CreateExported(parent);
                FinishOnTaskLaunch = AttributeFactory.CreateFinishOnTaskLaunch(parent);
                HardwareAccelerated = AttributeFactory.CreateHardwareAccelerated(parent);
                Icon = AttributeFactory.CreateIcon(parent);
                Immersive = AttributeFactory.CreateImmersive(parent);
                Label = AttributeFactory.CreateLabel(parent);
                LaunchMode = AttributeFactory.CreateLaunchMode(parent);
                LockTaskMode = AttributeFactory.CreateLockTaskMode(parent);
                MaxRecents = AttributeFactory.CreateMaxRecents(parent);
                MaxAspectRatio = AttributeFactory.CreateMaxAspectRatio(parent);
                Multiprocess = AttributeFactory.CreateMultiprocess(parent);
                Name = AttributeFactory.CreateName(parent);
                NoHistory = AttributeFactory.CreateNoHistory(parent);
                ParentActivityName = AttributeFactory.CreateParentActivityName(parent);
                PersistableMode = AttributeFactory.CreatePersistableMode(parent);
                Permission = AttributeFactory.CreatePermission(parent);
                Process = AttributeFactory.CreateProcess(parent);
                RelinquishTaskIdentity = AttributeFactory.CreateRelinquishTaskIdentity(parent);
                ResizeableActivity = AttributeFactory.CreateResizeableActivity(parent);
                ScreenOrientation = AttributeFactory.CreateScreenOrientation(parent);
                ShowForAllUsers = AttributeFactory.CreateShowForAllUsers(parent);
                StateNotNeeded = AttributeFactory.CreateStateNotNeeded(parent);
                SupportsPictureInPicture = AttributeFactory.CreateSupportsPictureInPicture(parent);
                TaskAffinity = AttributeFactory.CreateTaskAffinity(parent);
                Theme = AttributeFactory.CreateTheme(parent);
                UiOptions = AttributeFactory.CreateUiOptions(parent);
                WindowSoftInputMode = AttributeFactory.CreateWindowSoftInputMode(parent);
            }
        }
    }
}
