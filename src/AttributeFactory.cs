/*
 * Maps each known manifest attribute to its XML name and to the wrapper type that reads and writes
 * it on a given element. Each call builds a fresh wrapper. The shown wrapper types keep only the
 * element and the name, so two wrappers made for the same element and name work on the same stored
 * text. The chosen type fixes the stored format: plain text, an integer, a float, a number with a
 * unit, one enum value, a '|'-joined enum list or a ';'-joined string list. Most names carry the
 * android: prefix, and a few carry tools:, xmlns: or none.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal static class AttributeFactory
    {
        /// <summary>
        /// Each boolean factory here passes only the element and its own name to AttributeBoolean,
        /// so the flags differ by name alone.
        /// </summary>
        internal static AttributeBoolean CreateAllowBackup(Element element)
        {
            return new AttributeBoolean(element, "android:allowBackup");
        }

        internal static AttributeBoolean CreateAllowClearUserData(Element element)
        {
            return new AttributeBoolean(element, "android:allowClearUserData");
        }

        internal static AttributeBoolean CreateAllowEmbedded(Element element)
        {
            return new AttributeBoolean(element, "android:allowEmbedded");
        }

        internal static AttributeBoolean CreateAllowNativeHeapPointerTagging(Element element)
        {
            return new AttributeBoolean(element, "android:allowNativeHeapPointerTagging");
        }

        internal static AttributeBoolean CreateAllowTaskReparenting(Element element)
        {
            return new AttributeBoolean(element, "android:allowTaskReparenting");
        }

        /// <summary>
        /// This is the only method here that passes a third argument: the namespace URI that the
        /// xmlns:android declaration binds to the android: prefix used by the other names.
        /// </summary>
        internal static AttributeDefaultValue CreateAndroidNamespace(Element element)
        {
            return new AttributeDefaultValue(element,"xmlns:android", @"http://schemas.android.com/apk/res/android");
        }

        internal static AttributeBoolean CreateAnyDensity(Element element)
        {
            return new AttributeBoolean(element, "android:anyDensity");
        }

        internal static AttributeBoolean CreateAlwaysRetainTaskState(Element element)
        {
            return new AttributeBoolean(element, "android:alwaysRetainTaskState");
        }

        /// <summary>
        /// Authorities are kept as a ';'-joined list, and Get trims each entry, so one; two reads
        /// back as two names.
        /// </summary>
        internal static AttributeStringArray CreateAuthorities(Element element)
        {
            return new AttributeStringArray(element, "android:authorities");
        }

        internal static AttributeBoolean CreateAutoRemoveFromRecents(Element element)
        {
            return new AttributeBoolean(element, "android:autoRemoveFromRecents");
        }

        /// <summary>
        /// Stored as plain text with no format check. Set refuses null, so removing the agent needs
        /// Remove.
        /// </summary>
        internal static AttributeString CreateBackupAgent(Element element)
        {
            return new AttributeString(element, "android:backupAgent");
        }

        internal static AttributeBoolean CreateBackupInForeground(Element element)
        {
            return new AttributeBoolean(element, "android:backupInForeground");
        }

        /// <summary>
        /// Stored as plain text. Get returns null when absent, and Set rejects null.
        /// </summary>
        internal static AttributeString CreateBanner(Element element)
        {
            return new AttributeString(element, "android:banner");
        }

        internal static AttributeBoolean CreateClearTaskOnLaunch(Element element)
        {
            return new AttributeBoolean(element, "android:clearTaskOnLaunch");
        }

        /// <summary>
        /// A single enum value. Get returns ColorMode's default member when the attribute is
        /// absent, and Set refuses that member.
        /// </summary>
        internal static AttributeEnumString<ColorMode> CreateColorMode(Element element)
        {
            return new AttributeEnumString<ColorMode>(element, "android:colorMode");
        }

        /// <summary>
        /// An integer. Get returns null when absent, which tells a missing limit apart from a
        /// stored 0.
        /// </summary>
        internal static AttributeInteger CreateCompatibleWidthLimitDp(Element element)
        {
            return new AttributeInteger(element, "android:compatibleWidthLimitDp");
        }

        /// <summary>
        /// Several ConfigChanges members are joined by '|' in this one attribute. Set needs at
        /// least one, and Get returns an empty array when absent.
        /// </summary>
        internal static AttributeEnumArray<ConfigChanges> CreateConfigChanges(Element element)
        {
            return new AttributeEnumArray<ConfigChanges>(element, "android:configChanges");
        }

        /// <summary>
        /// Stored as plain text. Equals on the wrapper compares it case-sensitively.
        /// </summary>
        internal static AttributeString CreateDataExtractionRules(Element element)
        {
            return new AttributeString(element, "android:dataExtractionRules");
        }

        internal static AttributeBoolean CreateDebuggable(Element element)
        {
            return new AttributeBoolean(element, "android:debuggable");
        }

        /// <summary>
        /// A number plus unit, written as the digits followed by the Unit member's name. For
        /// example, 500 with a unit named dp gives 500dp.
        /// </summary>
        internal static AttributeUnit CreateDefaultHeight(Element element)
        {
            return new AttributeUnit(element, "android:defaultHeight");
        }

        /// <summary>
        /// Uses the same format as the default height. Get returns the number and the unit
        /// together, or null when absent.
        /// </summary>
        internal static AttributeUnit CreateDefaultWidth(Element element)
        {
            return new AttributeUnit(element, "android:defaultWidth");
        }

        /// <summary>
        /// Stored as plain text, with no check on its content.
        /// </summary>
        internal static AttributeString CreateDescription(Element element)
        {
            return new AttributeString(element, "android:description");
        }

        internal static AttributeBoolean CreateDirectBootAware(Element element)
        {
            return new AttributeBoolean(element, "android:directBootAware");
        }

        /// <summary>
        /// A single enum value, written from its Description text if it has one, otherwise from its
        /// name with a lowered first letter.
        /// </summary>
        internal static AttributeEnumString<DocumentLaunchMode> CreateDocumentLaunchMode(Element element)
        {
            return new AttributeEnumString<DocumentLaunchMode>(element, "android:documentLaunchMode");
        }

        internal static AttributeBoolean CreateEnabled(Element element)
        {
            return new AttributeBoolean(element, "android:enabled");
        }

        /// <summary>
        /// The name has no prefix, so it is stored under the bare name encoding rather than under
        /// android:.
        /// </summary>
        internal static AttributeString CreateEncoding(Element element)
        {
            return new AttributeString(element, "encoding");
        }

        internal static AttributeBoolean CreateExcludeFromRecents(Element element)
        {
            return new AttributeBoolean(element, "android:excludeFromRecents");
        }

        internal static AttributeBoolean CreateExported(Element element)
        {
            return new AttributeBoolean(element, "android:exported");
        }

        internal static AttributeBoolean CreateExtractNativeLibs(Element element)
        {
            return new AttributeBoolean(element, "android:extractNativeLibs");
        }

        internal static AttributeBoolean CreateFinishOnTaskLaunch(Element element)
        {
            return new AttributeBoolean(element, "android:finishOnTaskLaunch");
        }

        /// <summary>
        /// Joined by '|' like configChanges. Each stored piece must parse as a
        /// ForegroundServiceType member, or Get throws naming the piece that failed.
        /// </summary>
        internal static AttributeEnumArray<ForegroundServiceType> CreateForegroundServiceType(Element element)
        {
            return new AttributeEnumArray<ForegroundServiceType>(element, "android:foregroundServiceType");
        }

        /// <summary>
        /// Stored as plain text. Set rejects null, and Remove drops it.
        /// </summary>
        internal static AttributeString CreateFullBackupContent(Element element)
        {
            return new AttributeString(element, "android:fullBackupContent");
        }

        internal static AttributeBoolean CreateFullBackupOnly(Element element)
        {
            return new AttributeBoolean(element, "android:fullBackupOnly");
        }

        internal static AttributeBoolean CreateFunctionalTest(Element element)
        {
            return new AttributeBoolean(element, "android:functionalTest");
        }

        /// <summary>
        /// Kept as text, not as an integer, so whatever form the stored version has is returned
        /// untouched.
        /// </summary>
        internal static AttributeString CreateGlEsVersion(Element element)
        {
            return new AttributeString(element, "android:glEsVersion");
        }

        internal static AttributeBoolean CreateGrantUriPermissions(Element element)
        {
            return new AttributeBoolean(element, "android:grantUriPermissions");
        }

        /// <summary>
        /// Gravity values are combined with '|'. A member named CenterVertical, for example, is
        /// stored as centerVertical.
        /// </summary>
        internal static AttributeEnumArray<Gravity> CreateGravity(Element element)
        {
            return new AttributeEnumArray<Gravity>(element, "android:gravity");
        }

        /// <summary>
        /// Read back first by exact description or member name, then by case-insensitive
        /// Enum.Parse.
        /// </summary>
        internal static AttributeEnumString<GwpAsanMode> CreateGwpAsanMode(Element element)
        {
            return new AttributeEnumString<GwpAsanMode>(element, "android:gwpAsanMode");
        }

        internal static AttributeBoolean CreateHandleProfiling(Element element)
        {
            return new AttributeBoolean(element, "android:handleProfiling");
        }

        internal static AttributeBoolean CreateHardwareAccelerated(Element element)
        {
            return new AttributeBoolean(element, "android:hardwareAccelerated");
        }

        internal static AttributeBoolean CreateHasCode(Element element)
        {
            return new AttributeBoolean(element, "android:hasCode");
        }

        internal static AttributeBoolean CreateHasFragileUserData(Element element)
        {
            return new AttributeBoolean(element, "android:hasFragileUserData");
        }

        /// <summary>
        /// Stored as plain text, with no check that it is a valid host.
        /// </summary>
        internal static AttributeString CreateHost(Element element)
        {
            return new AttributeString(element, "android:host");
        }

        /// <summary>
        /// Stored as plain text, so a reference is kept as the caller writes it.
        /// </summary>
        internal static AttributeString CreateIcon(Element element)
        {
            return new AttributeString(element, "android:icon");
        }

        internal static AttributeBoolean CreateImmersive(Element element)
        {
            return new AttributeBoolean(element, "android:immersive");
        }

        /// <summary>
        /// An integer. Get yields null when absent, and text such as 1.5 raises a FormatException
        /// naming android:initOrder.
        /// </summary>
        internal static AttributeInteger CreateInitOrder(Element element)
        {
            return new AttributeInteger(element, "android:initOrder");
        }

        /// <summary>
        /// A single enum value. Set refuses InstallLocation's default member, since that member is
        /// what Get reports for an absent attribute.
        /// </summary>
        internal static AttributeEnumString<InstallLocation> CreateInstallLocation(Element element)
        {
            return new AttributeEnumString<InstallLocation>(element, "android:installLocation");
        }

        internal static AttributeBoolean CreateIsGame(Element element)
        {
            return new AttributeBoolean(element, "android:isGame");
        }

        internal static AttributeBoolean CreateIsolatedProcess(Element element)
        {
            return new AttributeBoolean(element, "android:isolatedProcess");
        }

        internal static AttributeBoolean CreateKillAfterRestore(Element element)
        {
            return new AttributeBoolean(element, "android:killAfterRestore");
        }

        /// <summary>
        /// Stored as plain text. EqualsTrue or Equals can compare it without reading it out.
        /// </summary>
        internal static AttributeString CreateLabel(Element element)
        {
            return new AttributeString(element, "android:label");
        }

        internal static AttributeBoolean CreateLargeHeap(Element element)
        {
            return new AttributeBoolean(element, "android:largeHeap");
        }

        internal static AttributeBoolean CreateLargeScreens(Element element)
        {
            return new AttributeBoolean(element, "android:largeScreens");
        }

        /// <summary>
        /// An integer like the compatible width limit, holding a plain number with no unit suffix,
        /// unlike the AttributeUnit sizes.
        /// </summary>
        internal static AttributeInteger CreateLargestWidthLimitDp(Element element)
        {
            return new AttributeInteger(element, "android:largestWidthLimitDp");
        }

        /// <summary>
        /// Example: a member SingleTask with no description is written as singleTask and read back
        /// through case-insensitive Enum.Parse.
        /// </summary>
        internal static AttributeEnumString<LaunchMode> CreateLaunchMode(Element element)
        {
            return new AttributeEnumString<LaunchMode>(element, "android:launchMode");
        }

        /// <summary>
        /// A single enum value. Get throws an ArgumentException naming android:lockTaskMode when
        /// the stored text matches no member.
        /// </summary>
        internal static AttributeEnumString<LockTaskMode> CreateLockTaskMode(Element element)
        {
            return new AttributeEnumString<LockTaskMode>(element, "android:lockTaskMode");
        }

        /// <summary>
        /// Stored as plain text, like the icon.
        /// </summary>
        internal static AttributeString CreateLogo(Element element)
        {
            return new AttributeString(element, "android:logo");
        }

        /// <summary>
        /// Stored as plain text, with no check that it names an existing activity.
        /// </summary>
        internal static AttributeString CreateManageSpaceActivity(Element element)
        {
            return new AttributeString(element, "android:manageSpaceActivity");
        }

        /// <summary>
        /// This is the only float attribute here. Get converts the text through double and narrows
        /// it to float.
        /// </summary>
        internal static AttributeFloat CreateMaxAspectRatio(Element element)
        {
            return new AttributeFloat(element, "android:maxAspectRatio");
        }

        /// <summary>
        /// An integer. Get returns null when absent rather than 0.
        /// </summary>
        internal static AttributeInteger CreateMaxRecents(Element element)
        {
            return new AttributeInteger(element, "android:maxRecents");
        }

        /// <summary>
        /// An integer. Text that is not a whole number makes Get throw a FormatException naming
        /// this attribute.
        /// </summary>
        internal static AttributeInteger CreateMaxSdkVersion(Element element)
        {
            return new AttributeInteger(element, "android:maxSdkVersion");
        }

        /// <summary>
        /// Stored as plain text, so values with wildcards are kept exactly as written.
        /// </summary>
        internal static AttributeString CreateMimeType(Element element)
        {
            return new AttributeString(element, "android:mimeType");
        }

        /// <summary>
        /// A number plus unit. Get throws an ArgumentException when the stored text has no digits
        /// followed by letters.
        /// </summary>
        internal static AttributeUnit CreateMinHeight(Element element)
        {
            return new AttributeUnit(element, "android:minHeight");
        }

        /// <summary>
        /// A number plus unit, like the minimum height. The letters must parse as a Unit member
        /// ignoring case.
        /// </summary>
        internal static AttributeUnit CreateMinWidth(Element element)
        {
            return new AttributeUnit(element, "android:minWidth");
        }

        /// <summary>
        /// An integer. For example, 21 is written as 21, and Get returns 21 as a nullable int.
        /// </summary>
        internal static AttributeInteger CreateMinSdkVersion(Element element)
        {
            return new AttributeInteger(element, "android:minSdkVersion");
        }

        internal static AttributeBoolean CreateMultiprocess(Element element)
        {
            return new AttributeBoolean(element, "android:multiprocess");
        }

        /// <summary>
        /// Shared by element types such as Action, whose attributes container exposes it as Name.
        /// </summary>
        internal static AttributeString CreateName(Element element)
        {
            return new AttributeString(element, "android:name");
        }

        /// <summary>
        /// Stored as plain text. Set rejects null.
        /// </summary>
        internal static AttributeString CreateNetworkSecurityConfig(Element element)
        {
            return new AttributeString(element, "android:networkSecurityConfig");
        }

        internal static AttributeBoolean CreateNoHistory(Element element)
        {
            return new AttributeBoolean(element, "android:noHistory");
        }

        internal static AttributeBoolean CreateNormalScreens(Element element)
        {
            return new AttributeBoolean(element, "android:normalScreens");
        }

        /// <summary>
        /// The name has no prefix, so the package is stored under the bare name package.
        /// </summary>
        internal static AttributeString CreatePackage(Element element)
        {
            return new AttributeString(element, "package");
        }

        /// <summary>
        /// Stored as plain text, with no check against declared activities.
        /// </summary>
        internal static AttributeString CreateParentActivityName(Element element)
        {
            return new AttributeString(element, "android:parentActivityName");
        }

        /// <summary>
        /// The path, pathPattern and pathPrefix attributes are each stored as independent plain
        /// text with no pattern check.
        /// </summary>
        internal static AttributeString CreatePath(Element element)
        {
            return new AttributeString(element, "android:path");
        }

        internal static AttributeString CreatePathPattern(Element element)
        {
            return new AttributeString(element, "android:pathPattern");
        }

        internal static AttributeString CreatePathPrefix(Element element)
        {
            return new AttributeString(element, "android:pathPrefix");
        }

        /// <summary>
        /// Stored as plain text. Get returns null when absent.
        /// </summary>
        internal static AttributeString CreatePermission(Element element)
        {
            return new AttributeString(element, "android:permission");
        }

        internal static AttributeString CreatePermissionGroup(Element element)
        {
            return new AttributeString(element, "android:permissionGroup");
        }

        /// <summary>
        /// A single enum value. Get returns PersistableMode's default member when the attribute is
        /// absent.
        /// </summary>
        internal static AttributeEnumString<PersistableMode> CreatePersistableMode(Element element)
        {
            return new AttributeEnumString<PersistableMode>(element, "android:persistableMode");
        }

        internal static AttributeBoolean CreatePersistent(Element element)
        {
            return new AttributeBoolean(element, "android:persistent");
        }

        /// <summary>
        /// Stored as text, not as an integer, so a non-numeric port is stored and read without
        /// error.
        /// </summary>
        internal static AttributeString CreatePort(Element element)
        {
            return new AttributeString(element, "android:port");
        }

        /// <summary>
        /// An integer. A negative value such as -1 is written as -1 and parsed back by
        /// Convert.ToInt32.
        /// </summary>
        internal static AttributeInteger CreatePriority(Element element)
        {
            return new AttributeInteger(element, "android:priority");
        }

        internal static AttributeString CreateProcess(Element element)
        {
            return new AttributeString(element, "android:process");
        }

        /// <summary>
        /// Wrapped as a single enum value, not as a '|'-joined list.
        /// </summary>
        internal static AttributeEnumString<ProtectionLevel> CreateProtectionLevel(Element element)
        {
            return new AttributeEnumString<ProtectionLevel>(element, "android:protectionLevel");
        }

        internal static AttributeString CreateReadPermission(Element element)
        {
            return new AttributeString(element, "android:readPermission");
        }

        internal static AttributeBoolean CreateRelinquishTaskIdentity(Element element)
        {
            return new AttributeBoolean(element, "android:relinquishTaskIdentity");
        }

        internal static AttributeBoolean CreateReqFiveWayNav(Element element)
        {
            return new AttributeBoolean(element, "android:reqFiveWayNav");
        }

        internal static AttributeBoolean CreateReqHardKeyboard(Element element)
        {
            return new AttributeBoolean(element, "android:reqHardKeyboard");
        }

        internal static AttributeBoolean CreateRequired(Element element)
        {
            return new AttributeBoolean(element, "android:required");
        }

        /// <summary>
        /// A single enum value. Set refuses ReqKeyboardType's default member.
        /// </summary>
        internal static AttributeEnumString<ReqKeyboardType> CreateReqKeyboardType(Element element)
        {
            return new AttributeEnumString<ReqKeyboardType>(element, "android:reqKeyboardType");
        }

        /// <summary>
        /// A single enum value, read by exact description or name first and by case-insensitive
        /// parsing after that.
        /// </summary>
        internal static AttributeEnumString<ReqNavigation> CreateReqNavigation(Element element)
        {
            return new AttributeEnumString<ReqNavigation>(element, "android:reqNavigation");
        }

        internal static AttributeBoolean CreateRequestLegacyExternalStorage(Element element)
        {
            return new AttributeBoolean(element, "android:requestLegacyExternalStorage");
        }

        internal static AttributeString CreateRequiredAccountType(Element element)
        {
            return new AttributeString(element, "android:requiredAccountType");
        }

        internal static AttributeInteger CreateRequiresSmallestWidthDp(Element element)
        {
            return new AttributeInteger(element, "android:requiresSmallestWidthDp");
        }

        /// <summary>
        /// A single enum value. Get returns ReqTouchScreen's default member when the attribute is
        /// absent.
        /// </summary>
        internal static AttributeEnumString<ReqTouchScreen> CreateReqTouchScreen(Element element)
        {
            return new AttributeEnumString<ReqTouchScreen>(element, "android:reqTouchScreen");
        }

        internal static AttributeBoolean CreateResizeable(Element element)
        {
            return new AttributeBoolean(element, "android:resizeable");
        }

        internal static AttributeBoolean CreateResizeableActivity(Element element)
        {
            return new AttributeBoolean(element, "android:resizeableActivity");
        }

        internal static AttributeBoolean CreateRestoreAnyVersion(Element element)
        {
            return new AttributeBoolean(element, "android:restoreAnyVersion");
        }

        internal static AttributeString CreateRestrictedAccountType(Element element)
        {
            return new AttributeString(element, "android:restrictedAccountType");
        }

        internal static AttributeString CreateResource(Element element)
        {
            return new AttributeString(element, "android:resource");
        }

        internal static AttributeString CreateRoundIcon(Element element)
        {
            return new AttributeString(element, "android:roundIcon");
        }

        internal static AttributeString CreateScheme(Element element)
        {
            return new AttributeString(element, "android:scheme");
        }

        /// <summary>
        /// A single enum value, written from the member's Description if present.
        /// </summary>
        internal static AttributeEnumString<ScreenDensity> CreateScreenDensity(Element element)
        {
            return new AttributeEnumString<ScreenDensity>(element, "android:screenDensity");
        }

        /// <summary>
        /// A single enum value. A member with a Description can be read back only through that text
        /// or the Enum.Parse fallback.
        /// </summary>
        internal static AttributeEnumString<ScreenOrientation> CreateScreenOrientation(Element element)
        {
            return new AttributeEnumString<ScreenOrientation>(element, "android:screenOrientation");
        }

        /// <summary>
        /// A single enum value. Set refuses ScreenSize's default member.
        /// </summary>
        internal static AttributeEnumString<ScreenSize> CreateScreenSize(Element element)
        {
            return new AttributeEnumString<ScreenSize>(element, "android:screenSize");
        }

        internal static AttributeString CreateSharedUserId(Element element)
        {
            return new AttributeString(element, "android:sharedUserId");
        }

        internal static AttributeString CreateSharedUserLabel(Element element)
        {
            return new AttributeString(element, "android:sharedUserLabel");
        }

        internal static AttributeBoolean CreateShell(Element element)
        {
            return new AttributeBoolean(element, "android:shell");
        }

        internal static AttributeBoolean CreateShowForAllUsers(Element element)
        {
            return new AttributeBoolean(element, "android:showForAllUsers");
        }

        internal static AttributeBoolean CreateSmallScreens(Element element)
        {
            return new AttributeBoolean(element, "android:smallScreens");
        }

        /// <summary>
        /// Uses a bare name like encoding and version, but holds an enum value rather than text.
        /// </summary>
        internal static AttributeEnumString<Standalone> CreateStandalone(Element element)
        {
            return new AttributeEnumString<Standalone>(element, "standalone");
        }

        internal static AttributeBoolean CreateStateNotNeeded(Element element)
        {
            return new AttributeBoolean(element, "android:stateNotNeeded");
        }

        internal static AttributeBoolean CreateSupportsPictureInPicture(Element element)
        {
            return new AttributeBoolean(element, "android:supportsPictureInPicture");
        }

        internal static AttributeBoolean CreateSupportsRtl(Element element)
        {
            return new AttributeBoolean(element, "android:supportsRtl");
        }

        internal static AttributeBoolean CreateSyncable(Element element)
        {
            return new AttributeBoolean(element, "android:syncable");
        }

        internal static AttributeString CreateTargetActivity(Element element)
        {
            return new AttributeString(element, "android:targetActivity");
        }

        internal static AttributeString CreateTargetPackage(Element element)
        {
            return new AttributeString(element, "android:targetPackage");
        }

        /// <summary>
        /// Stored as one plain string, and any separators inside it are left to the caller.
        /// </summary>
        internal static AttributeString CreateTargetProcesses(Element element)
        {
            return new AttributeString(element, "android:targetProcesses");
        }

        /// <summary>
        /// A single enum value. Get returns TargetSandboxVersion's default member when the
        /// attribute is absent.
        /// </summary>
        internal static AttributeEnumString<TargetSandboxVersion> CreateTargetSandboxVersion(Element element)
        {
            return new AttributeEnumString<TargetSandboxVersion>(element, "android:targetSandboxVersion");
        }

        /// <summary>
        /// An integer. Get returns null when absent, so callers can tell an unset target from a
        /// stored number.
        /// </summary>
        internal static AttributeInteger CreateTargetSdkVersion(Element element)
        {
            return new AttributeInteger(element, "android:targetSdkVersion");
        }

        internal static AttributeString CreateTaskAffinity(Element element)
        {
            return new AttributeString(element, "android:taskAffinity");
        }

        internal static AttributeBoolean CreateTestOnly(Element element)
        {
            return new AttributeBoolean(element, "android:testOnly");
        }

        internal static AttributeString CreateTheme(Element element)
        {
            return new AttributeString(element, "android:theme");
        }

        /// <summary>
        /// A single enum value. Get wraps a parse failure in an ArgumentException naming
        /// android:uiOptions.
        /// </summary>
        internal static AttributeEnumString<UIOptions> CreateUiOptions(Element element)
        {
            return new AttributeEnumString<UIOptions>(element, "android:uiOptions");
        }

        internal static AttributeBoolean CreateUsesCleartextTraffic(Element element)
        {
            return new AttributeBoolean(element, "android:usesCleartextTraffic");
        }

        /// <summary>
        /// Stored as plain text, with no type check on what the value holds.
        /// </summary>
        internal static AttributeString CreateValue(Element element)
        {
            return new AttributeString(element, "android:value");
        }

        /// <summary>
        /// Uses a bare name like encoding, and is stored as plain text.
        /// </summary>
        internal static AttributeString CreateVersion(Element element)
        {
            return new AttributeString(element, "version");
        }

        /// <summary>
        /// An integer. A stored value beyond the int range makes Get throw OverflowException.
        /// </summary>
        internal static AttributeInteger CreateVersionCode(Element element)
        {
            return new AttributeInteger(element, "android:versionCode");
        }

        /// <summary>
        /// Stored as text, so any version string is kept as written.
        /// </summary>
        internal static AttributeString CreateVersionName(Element element)
        {
            return new AttributeString(element, "android:versionName");
        }

        internal static AttributeBoolean CreateVmSafeMode(Element element)
        {
            return new AttributeBoolean(element, "android:vmSafeMode");
        }

        internal static AttributeString CreateWritePermission(Element element)
        {
            return new AttributeString(element, "android:writePermission");
        }

        /// <summary>
        /// Wrapped as a single enum value, not as a '|'-joined list.
        /// </summary>
        internal static AttributeEnumString<WindowSoftInputMode> CreateWindowSoftInputMode(Element element)
        {
            return new AttributeEnumString<WindowSoftInputMode>(element, "android:windowSoftInputMode");
        }

        internal static AttributeBoolean CreateXlargeScreens(Element element)
        {
            return new AttributeBoolean(element, "android:xlargeScreens");
        }

        /// <summary>
        /// Sits under the tools: prefix rather than android: and holds a single enum value.
        /// </summary>
        internal static AttributeEnumString<ToolsNode> CreateToolsNode(Element element)
        {
            return new AttributeEnumString<ToolsNode>(element, "tools:node");
        }

        /// <summary>
        /// The tools: lists join entries with ';' and trim each one on read. Set rejects an empty
        /// array.
        /// </summary>
        internal static AttributeStringArray CreateToolsRemove(Element element)
        {
            return new AttributeStringArray(element, "tools:remove");
        }

        /// <summary>
        /// Stored as a ';'-joined list like tools:remove. An absent attribute reads as an empty
        /// array.
        /// </summary>
        internal static AttributeStringArray CreateToolsReplace(Element element)
        {
            return new AttributeStringArray(element, "tools:replace");
        }

        /// <summary>
        /// Stored as a ';'-joined list. An entry containing ';' comes back split in two.
        /// </summary>
        internal static AttributeStringArray CreateToolsSelector(Element element)
        {
            return new AttributeStringArray(element, "tools:selector");
        }

        /// <summary>
        /// Stored as a ';'-joined list. Remove drops the whole attribute.
        /// </summary>
        internal static AttributeStringArray CreateToolsStrict(Element element)
        {
            return new AttributeStringArray(element, "tools:strict");
        }
    }
}
