/*
 * Holds the exact attribute names, with their namespace prefixes, that manifest code reads and
 * writes, so one constant is shared wherever an attribute is looked up or emitted. Most carry the
 * android: prefix. A few are unprefixed names that belong to the XML declaration or the root
 * element, and one is the xmlns declaration that binds the android prefix. The last group uses the
 * tools: prefix, which directs the manifest merger rather than describing the app.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal static class AttributeNames
    {
        public const string AllowBackup = "android:allowBackup";
        public const string AllowClearUserData = "android:allowClearUserData";
        public const string AllowEmbedded = "android:allowEmbedded";
        public const string AllowNativeHeapPointerTagging = "android:allowNativeHeapPointerTagging";
        public const string AllowTaskReparenting = "android:allowTaskReparenting";
        /// <summary>
        /// This is not an android: attribute but the xmlns declaration that binds the android
        /// prefix to its namespace; without it on the root element, every android:-prefixed name
        /// here would be unbound XML.
        /// </summary>
        public const string Android = "xmlns:android";
        public const string AnyDensity = "android:anyDensity";
        public const string AlwaysRetainTaskState = "android:alwaysRetainTaskState";
        public const string Authorities = "android:authorities";
        public const string AutoRemoveFromRecents = "android:autoRemoveFromRecents";
        public const string BackupAgent = "android:backupAgent";
        public const string BackupInForeground = "android:backupInForeground";
        public const string Banner = "android:banner";
        public const string ClearTaskOnLaunch = "android:clearTaskOnLaunch";
        public const string ColorMode = "android:colorMode";
        public const string CompatibleWidthLimitDp = "android:compatibleWidthLimitDp";
        /// <summary>
        /// The manifest value is a |-separated list such as orientation|screenSize, so one
        /// attribute holds several configuration names at once.
        /// </summary>
        public const string ConfigChanges = "android:configChanges";
        public const string DataExtractionRules = "android:dataExtractionRules";
        public const string Debuggable = "android:debuggable";
        public const string DefaultHeight = "android:defaultHeight";
        public const string DefaultWidth = "android:defaultWidth";
        public const string Description = "android:description";
        public const string DirectBootAware = "android:directBootAware";
        public const string DocumentLaunchMode = "android:documentLaunchMode";
        public const string Enabled = "android:enabled";
        /// <summary>
        /// Unprefixed, because this is the encoding pseudo-attribute of the XML declaration, like
        /// Standalone and Version below, not a manifest attribute.
        /// </summary>
        public const string Encoding = "encoding";
        public const string ExcludeFromRecents = "android:excludeFromRecents";
        public const string Exported = "android:exported";
        public const string ExtractNativeLibs = "android:extractNativeLibs";
        public const string FinishOnTaskLaunch = "android:finishOnTaskLaunch";
        public const string ForegroundServiceType = "android:foregroundServiceType";
        public const string FullBackupContent = "android:fullBackupContent";
        public const string FullBackupOnly = "android:fullBackupOnly";
        public const string FunctionalTest = "android:functionalTest";
        /// <summary>
        /// Holds the required OpenGL ES version packed as major in the high 16 bits and minor in
        /// the low 16 bits, so version 3.2 is written 0x00030002.
        /// </summary>
        public const string GlEsVersion = "android:glEsVersion";
        public const string GrantUriPermissions = "android:grantUriPermissions";
        public const string Gravity = "android:gravity";
        public const string GwpAsanMode = "android:gwpAsanMode";
        public const string HandleProfiling = "android:handleProfiling";
        public const string HardwareAccelerated = "android:hardwareAccelerated";
        public const string HasCode = "android:hasCode";
        public const string HasFragileUserData = "android:hasFragileUserData";
        public const string Host = "android:host";
        public const string Icon = "android:icon";
        public const string Immersive = "android:immersive";
        /// <summary>
        /// Takes an integer; among content providers in the same process, higher values are
        /// initialized first.
        /// </summary>
        public const string InitOrder = "android:initOrder";
        public const string InstallLocation = "android:installLocation";
        public const string IsGame = "android:isGame";
        public const string IsolatedProcess = "android:isolatedProcess";
        public const string KillAfterRestore = "android:killAfterRestore";
        public const string Label = "android:label";
        public const string LargeHeap = "android:largeHeap";
        public const string LargeScreens = "android:largeScreens";
        public const string LargestWidthLimitDp = "android:largestWidthLimitDp";
        public const string LaunchMode = "android:launchMode";
        public const string LockTaskMode = "android:lockTaskMode";
        public const string Logo = "android:logo";
        public const string ManageSpaceActivity = "android:manageSpaceActivity";
        /// <summary>
        /// Takes a floating-point ratio of the long side to the short side, for example 2.1.
        /// </summary>
        public const string MaxAspectRatio = "android:maxAspectRatio";
        public const string MaxRecents = "android:maxRecents";
        /// <summary>
        /// MaxSdkVersion, MinSdkVersion and TargetSdkVersion hold integer API levels, not version
        /// names.
        /// </summary>
        public const string MaxSdkVersion = "android:maxSdkVersion";
        public const string MimeType = "android:mimeType";
        /// <summary>
        /// MinHeight and MinWidth, like DefaultHeight and DefaultWidth, take dimensions with a unit
        /// suffix such as 500dp; the Unit enum lists those suffixes.
        /// </summary>
        public const string MinHeight = "android:minHeight";
        public const string MinWidth = "android:minWidth";
        public const string MinSdkVersion = "android:minSdkVersion";
        public const string Multiprocess = "android:multiprocess";
        public const string Name = "android:name";
        public const string NetworkSecurityConfig = "android:networkSecurityConfig";
        public const string NoHistory = "android:noHistory";
        public const string NormalScreens = "android:normalScreens";
        /// <summary>
        /// Unprefixed, because the package name sits on the root manifest element outside the
        /// android namespace; ElementNames.Package holds the same text but names an element.
        /// </summary>
        public const string Package = "package";
        public const string ParentActivityName = "android:parentActivityName";
        public const string Path = "android:path";
        public const string PathPattern = "android:pathPattern";
        public const string PathPrefix = "android:pathPrefix";
        public const string Permission = "android:permission";
        public const string PermissionGroup = "android:permissionGroup";
        public const string PersistableMode = "android:persistableMode";
        public const string Persistent = "android:persistent";
        public const string Port = "android:port";
        /// <summary>
        /// Takes an integer; on an intent filter, a higher value wins when several components
        /// match.
        /// </summary>
        public const string Priority = "android:priority";
        public const string Process = "android:process";
        public const string ProtectionLevel = "android:protectionLevel";
        public const string ReadPermission = "android:readPermission";
        public const string RelinquishTaskIdentity = "android:relinquishTaskIdentity";
        public const string ReqFiveWayNav = "android:reqFiveWayNav";
        public const string ReqHardKeyboard = "android:reqHardKeyboard";
        public const string Required = "android:required";
        public const string ReqKeyboardType = "android:reqKeyboardType";
        public const string ReqNavigation = "android:reqNavigation";
        public const string RequestLegacyExternalStorage = "android:requestLegacyExternalStorage";
        public const string RequiredAccountType = "android:requiredAccountType";
        /// <summary>
        /// CompatibleWidthLimitDp, LargestWidthLimitDp and RequiresSmallestWidthDp take plain
        /// integers already in dp, with no unit suffix.
        /// </summary>
        public const string RequiresSmallestWidthDp = "android:requiresSmallestWidthDp";
        public const string ReqTouchScreen = "android:reqTouchScreen";
        public const string Resizeable = "android:resizeable";
        public const string ResizeableActivity = "android:resizeableActivity";
        public const string RestoreAnyVersion = "android:restoreAnyVersion";
        public const string RestrictedAccountType = "android:restrictedAccountType";
        public const string Resource = "android:resource";
        public const string RoundIcon = "android:roundIcon";
        public const string Scheme = "android:scheme";
        /// <summary>
        /// Takes either a density bucket name or a number, which is why the ScreenDensity enum maps
        /// members like Dpi280 to the text 280.
        /// </summary>
        public const string ScreenDensity = "android:screenDensity";
        public const string ScreenOrientation = "android:screenOrientation";
        public const string ScreenSize = "android:screenSize";
        public const string SharedUserId = "android:sharedUserId";
        public const string SharedUserLabel = "android:sharedUserLabel";
        public const string Shell = "android:shell";
        public const string ShowForAllUsers = "android:showForAllUsers";
        public const string SmallScreens = "android:smallScreens";
        /// <summary>
        /// Unprefixed pseudo-attribute of the XML declaration; XmlProlog types its Standalone
        /// attribute with the Standalone enum.
        /// </summary>
        public const string Standalone = "standalone";
        public const string StateNotNeeded = "android:stateNotNeeded";
        public const string SupportsPictureInPicture = "android:supportsPictureInPicture";
        public const string SupportsRtl = "android:supportsRtl";
        public const string Syncable = "android:syncable";
        public const string TargetActivity = "android:targetActivity";
        public const string TargetPackage = "android:targetPackage";
        public const string TargetProcesses = "android:targetProcesses";
        public const string TargetSandboxVersion = "android:targetSandboxVersion";
        public const string TargetSdkVersion = "android:targetSdkVersion";
        public const string TaskAffinity = "android:taskAffinity";
        public const string TestOnly = "android:testOnly";
        public const string Theme = "android:theme";
        public const string UIOptions = "android:uiOptions";
        public const string UsesCleartextTraffic = "android:usesCleartextTraffic";
        public const string Value = "android:value";
        /// <summary>
        /// The XML declaration's version, whose default text is XmlProlog.DefaultVersion; not to be
        /// confused with VersionCode and VersionName, which describe the app build.
        /// </summary>
        public const string Version = "version";
        /// <summary>
        /// Takes an integer that must grow with each release, while VersionName is free display
        /// text.
        /// </summary>
        public const string VersionCode = "android:versionCode";
        public const string VersionName = "android:versionName";
        public const string VmSafeMode = "android:vmSafeMode";
        public const string WritePermission = "android:writePermission";
        public const string WindowSoftInputMode = "android:windowSoftInputMode";
        public const string XlargeScreens = "android:xlargeScreens";

        /// <summary>
        /// The tools: prefix is its own namespace; these attributes tell the manifest merger how to
        /// combine an element with lower-priority manifests and are stripped from the merged
        /// result.
        /// </summary>
        public const string ToolsNode = "tools:node";
        /// <summary>
        /// Takes a comma-separated list of attribute names to drop from the merged element.
        /// </summary>
        public const string ToolsRemove = "tools:remove";
        /// <summary>
        /// Takes a comma-separated list of attribute names whose values from this manifest override
        /// conflicting ones.
        /// </summary>
        public const string ToolsReplace = "tools:replace";
        /// <summary>
        /// Limits the element's merge rule to elements coming from the named library package.
        /// </summary>
        public const string ToolsSelector = "tools:selector";
        public const string ToolsStrict = "tools:strict";
    }
}
