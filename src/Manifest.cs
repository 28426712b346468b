/*
 * Models the root manifest element: it holds lists of repeatable children, single-valued children
 * and a typed attribute container, and copies itself through the copy constructor that Clone
 * calls. A new instance starts with empty lists, a fresh Application and no uses-configuration,
 * supports-screens, compatible-screens or uses-sdk child. Callers build the tree by adding to the
 * lists, either directly or through AddUsesFeature and AddUsesPermission.
 * GetActivityWithLauncherIntent reads the tree by walking the Application's activities. Each
 * instance gets its own attribute container, so a copy does not share attribute objects with its
 * source.
 */
using System.Collections.Generic;
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Manifest : Element
    {
        public List<SupportsGlTexture> SupportsGlTextureList {get;internal set;}

        public List<UsesPermissionSdk23> UsesPermissionSdk23List {get;internal set;}

        public List<Instrumentation> InstrumentationList {get;internal set;}

        public List<PermissionGroup> PermissionGroupList {get;internal set;}

        public List<PermissionTree> PermissionTreeList {get;internal set;}

        public List<UsesPermission> UsesPermissionList {get;internal set;}

        public List<UsesFeature> UsesFeatureList {get;internal set;}

        public List<Permission> PermissionList {get;internal set;}

        public List<Queries> QueriesList {get;internal set;}

        /// <summary>
        /// Unlike the other single children, this starts non-null, and
        /// GetActivityWithLauncherIntent dereferences it, so setting it to null makes that method
        /// throw.
        /// </summary>
        public Application Application {get;set;}

        /// <summary>
        /// Starts null, as do the next three, so code that reads any of them must handle absence.
        /// </summary>
        public UsesConfiguration UsesConfiguration {get;set;}

        public SupportsScreens SupportsScreens {get;set;}

        public CompatibleScreens CompatibleScreens {get;set;}

        public UsesSdk UsesSdk {get;set;}

        public AttributesContainer Attributes {get;}

        public Manifest() : base("manifest")
        {
            SupportsGlTextureList = new List<SupportsGlTexture>();
            UsesPermissionSdk23List = new List<UsesPermissionSdk23>();
            InstrumentationList = new List<Instrumentation>();
            PermissionGroupList = new List<PermissionGroup>();
            PermissionTreeList = new List<PermissionTree>();
            UsesPermissionList = new List<UsesPermission>();
            UsesFeatureList = new List<UsesFeature>();
            PermissionList = new List<Permission>();
            QueriesList = new List<Queries>();

            Application = new Application();
            UsesConfiguration = null;
            SupportsScreens = null;
            CompatibleScreens = null;
            UsesSdk = null;


            Attributes = new AttributesContainer(this);
        }

        /// <summary>
        /// Each list and optional child is cloned through Utils instead of assigned, so the copy
        /// does not take the source's list or child objects; the base constructor receives the
        /// source for whatever the base element copies.
        /// </summary>
        public Manifest(Manifest manifest) : base(manifest)
        {
            SupportsGlTextureList = Utils.CloneElementsList(manifest.SupportsGlTextureList);
            UsesPermissionSdk23List = Utils.CloneElementsList(manifest.UsesPermissionSdk23List);
            InstrumentationList = Utils.CloneElementsList(manifest.InstrumentationList);
            PermissionGroupList = Utils.CloneElementsList(manifest.PermissionGroupList);
            PermissionTreeList = Utils.CloneElementsList(manifest.PermissionTreeList);
            UsesPermissionList = Utils.CloneElementsList(manifest.UsesPermissionList);
            UsesFeatureList = Utils.CloneElementsList(manifest.UsesFeatureList);
            PermissionList = Utils.CloneElementsList(manifest.PermissionList);
            QueriesList = Utils.CloneElementsList(manifest.QueriesList);

            Application = Utils.CloneElement(manifest.Application);
            UsesConfiguration = Utils.CloneElement(manifest.UsesConfiguration);
            SupportsScreens = Utils.CloneElement(manifest.SupportsScreens);
            CompatibleScreens = Utils.CloneElement(manifest.CompatibleScreens);
            UsesSdk = Utils.CloneElement(manifest.UsesSdk);

            // Bound to the copy; reusing manifest.Attributes would leave the copy's attributes
            // tied to the source element they were created for.
            Attributes = new AttributesContainer(this);
        }

        public override Element Clone()
        {
            return new Manifest(this);
        }

        /// <summary>
        /// Scans activities in list order and returns the first whose GetLauncherIntentFilter is
        /// non-null: with A (no launcher filter) followed by B and C (both with one), it returns B.
        /// Returns null when the list is empty or no activity qualifies.
        /// </summary>
        internal Activity GetActivityWithLauncherIntent()
        {
            foreach (var activity in Application.ActivityList)
            {
                if (activity.GetLauncherIntentFilter() != null)
                    return activity;
            }

            return null;
        }

        /// <summary>
        /// Always appends a new uses-feature without checking for an existing entry, so two calls
        /// with the same name leave two elements. The element is returned so the caller can set
        /// further attributes such as GlEsVersion.
        /// </summary>
        internal UsesFeature AddUsesFeature(string name, bool required)
        {
            var usesFeature = new UsesFeature();
            usesFeature.Attributes.Name.Set(name);
            usesFeature.Attributes.Required.Set(required);
            UsesFeatureList.Add(usesFeature);

            return usesFeature;
        }

        /// <summary>
        /// Like AddUsesFeature, this appends without a duplicate check and sets only Name;
        /// MaxSdkVersion is left for the caller to set on the returned element.
        /// </summary>
        internal UsesPermission AddUsesPermission(string name)
        {
            var usesPermission = new UsesPermission();
            usesPermission.Attributes.Name.Set(name);
            UsesPermissionList.Add(usesPermission);

            return usesPermission;
        }

        /// <summary>
        /// Each attribute is made by AttributeFactory against the owning element that is passed in.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            public AttributeDefaultValue AndroidNamespace {get;}

            public AttributeString Package {get;}

            public AttributeString SharedUserId {get;}

            public AttributeString SharedUserLabel {get;}

            public AttributeString VersionName {get;}

            public AttributeInteger VersionCode {get;}

            public AttributeEnumString<InstallLocation> InstallLocation {get;}

            public AttributeEnumString<TargetSandboxVersion> TargetSandboxVersion {get;}

            internal AttributesContainer(Element parent) : base(parent)
            {
                AndroidNamespace = AttributeFactory.CreateAndroidNamespace(parent);
                Package = AttributeFactory.CreatePackage(parent);
                SharedUserId = AttributeFactory.CreateSharedUserId(parent);
                SharedUserLabel = AttributeFactory.CreateSharedUserLabel(parent);
                VersionName = AttributeFactory.CreateVersionName(parent);
                VersionCode = AttributeFactory.CreateVersionCode(parent);
                InstallLocation = AttributeFactory.CreateInstallLocation(parent);
                TargetSandboxVersion = AttributeFactory.CreateTargetSandboxVersion(parent);
            }
        }
    }
}
