/*
 * Holds the tag names of manifest elements in the lowercase, hyphenated form used in the file, so
 * code that reads and writes elements can share one string per tag.
 */
namespace Unity.Android.GradleProject.Manifest
{
    internal static class ElementNames
    {
        public const string Action = "action";
        public const string Activity = "activity";
        public const string ActivityAlias = "activity-alias";
        public const string Application = "application";
        public const string Category = "category";
        public const string CompatibleScreens = "compatible-screens";
        public const string Data = "data";
        public const string GrantUriPermission = "grant-uri-permission";
        public const string Instrumentation = "instrumentation";
        /// <summary>
        /// This intent tag is the one nested in queries, distinct from intent-filter below.
        /// </summary>
        public const string Intent = "intent";
        public const string IntentFilter = "intent-filter";
        public const string Layout = "layout";
        /// <summary>
        /// This is the root tag; the package attribute and the xmlns:android declaration from
        /// AttributeNames belong on it.
        /// </summary>
        public const string Manifest = "manifest";
        public const string MetaData = "meta-data";
        /// <summary>
        /// Same text as AttributeNames.Package, but this names the package element, not the root's
        /// attribute.
        /// </summary>
        public const string Package = "package";
        public const string PathPermission = "path-permission";
        public const string Permission = "permission";
        public const string PermissionGroup = "permission-group";
        public const string PermissionTree = "permission-tree";
        public const string Profileable = "profileable";
        public const string Provider = "provider";
        public const string Queries = "queries";
        public const string Receiver = "receiver";
        public const string Screen = "screen";
        public const string Service = "service";
        public const string SupportsGlTexture = "supports-gl-texture";
        public const string SupportsScreens = "supports-screens";
        public const string UsesConfiguration = "uses-configuration";
        public const string UsesFeature = "uses-feature";
        public const string UsesLibrary = "uses-library";
        public const string UsesNativeLibrary = "uses-native-library";
        public const string UsesPermission = "uses-permission";
        /// <summary>
        /// A separate tag from uses-permission; the 23 is part of the name, not a value.
        /// </summary>
        public const string UsesPermissionSdk23 = "uses-permission-sdk-23";
        public const string UsesSdk = "uses-sdk";
    }
}
