/*
 * Covers the main flows on the Full manifest: parsing into typed elements, serializing back to
 * identical XML, reading and writing typed attributes, merging a changed copy in both directions,
 * deep cloning, the path-keyed ManifestManager and the helper methods. Each test parses its own
 * fresh file through TestManifests.Parse, so no element is shared between tests. The two merge
 * tests share ChangedCopy, whose three edits give exactly one Modifying, one Adding and one
 * Removing entry. The manager comes from the GradleProject singleton, so its entries outlive a
 * single test.
 */
using System.Linq;
using Xunit;
using static Unity.Android.GradleProject.Manifest.Tests.TestManifests;

namespace Unity.Android.GradleProject.Manifest.Tests
{
    public class JobTests
    {
        [Fact]
        public void Parse_PutsTypedElementsAndAttributesInPlaceAndKeepsUnknownElement()
        {
            var file = Parse();
            var manifest = file.Manifest;
            var application = manifest.Application;
            // Assert.Single checks that there is exactly one item and returns it, so the later
            // asserts run on that item.
            var activity = Assert.Single(application.ActivityList);
            var filter = Assert.Single(activity.IntentFilterList);

            Assert.Equal("1.0", file.Xml.DeclarationAttributes.Version.Get());
            Assert.Equal("utf-8", file.Xml.DeclarationAttributes.Encoding.Get());
            Assert.Equal(AndroidNamespace, manifest.Attributes.AndroidNamespace.Get());
            Assert.Equal("com.example.app", manifest.Attributes.Package.Get());
            Assert.Equal("android.permission.INTERNET", Assert.Single(manifest.UsesPermissionList).Attributes.Name.Get());
            Assert.Equal("App", application.Attributes.Label.Get());
            Assert.Equal(".Main", activity.Attributes.Name.Get());
            Assert.Equal("android.intent.action.MAIN", Assert.Single(filter.ActionList).Attributes.Name.Get());
            Assert.Equal("android.intent.category.LAUNCHER", Assert.Single(filter.CategoryList).Attributes.Name.Get());
            Assert.Equal(".Sync", Assert.Single(application.ServiceList).Attributes.Name.Get());
            Assert.Equal(".Boot", Assert.Single(application.ReceiverList).Attributes.Name.Get());
            Assert.Equal(".Files", Assert.Single(application.ProviderList).Attributes.Name.Get());
            // The unknown <foo> element is not dropped: it is kept with its own children as its
            // outer XML text in CustomElements.
            Assert.Equal("<foo bar=\"1\"><baz /></foo>", Assert.Single(manifest.CustomElements));
        }

        [Fact]
        public void Serialize_GivesBackTheParsedDocument()
        {
            var document = Serializer.Serialize(Parse());

            // OuterXml equality with a freshly loaded Full means that child order, prefixes,
            // attribute order and the declaration all survive a parse followed by a serialize.
            Assert.Equal(Load(Full).OuterXml, document.OuterXml);
            // Beyond matching text, the tools:replace attribute must carry the tools namespace
            // URI, not just the prefix.
            Assert.Equal(ToolsNamespace, document.DocumentElement["application"].GetAttributeNode("replace", ToolsNamespace).NamespaceURI);
        }

        [Fact]
        public void TypedAttributes_GetSetRemoveChangeTheXml()
        {
            var file = Parse();
            var manifest = file.Manifest;
            var application = manifest.Application;
            var activity = application.ActivityList[0];
            var provider = application.ProviderList[0];

            // Typed reads convert the raw text: "3" becomes the int 3, an absent android:exported
            // reads as null, and an absent installLocation reads as the enum member
            // InstallLocation.Null rather than null.
            Assert.Equal(3, manifest.Attributes.VersionCode.Get());
            Assert.Null(activity.Attributes.Exported.Get());
            Assert.Equal(InstallLocation.Null, manifest.Attributes.InstallLocation.Get());
            Assert.Equal(new[] { "com.example.files" }, provider.Attributes.Authorities.Get());
            Assert.Equal(new[] { "android:label" }, application.Attributes.ToolsReplace.Get());

            manifest.Attributes.VersionCode.Set(4);
            manifest.Attributes.InstallLocation.Set(InstallLocation.PreferExternal);
            activity.Attributes.Exported.Set(true);
            activity.Attributes.LockTaskMode.Set(LockTaskMode.IfWhitelisted);
            provider.Attributes.Authorities.Set(new[] { "a", "b" });
            application.Attributes.ToolsNode.Set(ToolsNode.RemoveAll);
            // Remove deletes the attribute itself, so the serialized XML lacks it entirely instead
            // of holding an empty value.
            application.Attributes.ToolsReplace.Remove();
            application.Attributes.Label.Remove();

            Assert.Equal(4, manifest.Attributes.VersionCode.Get());
            Assert.Equal(InstallLocation.PreferExternal, manifest.Attributes.InstallLocation.Get());
            Assert.True(activity.Attributes.Exported.Get());
            Assert.Equal(LockTaskMode.IfWhitelisted, activity.Attributes.LockTaskMode.Get());
            Assert.Equal(new[] { "a", "b" }, provider.Attributes.Authorities.Get());
            Assert.Equal(ToolsNode.RemoveAll, application.Attributes.ToolsNode.Get());

            var root = Serialize(file);
            var xmlApplication = root["application"];
            var xmlActivity = xmlApplication["activity"];
            // Writes use Android spellings rather than enum names: PreferExternal becomes
            // "preferExternal", IfWhitelisted becomes "if_whitelisted", and the authorities list
            // {"a", "b"} is joined as "a;b".
            Assert.Equal("4", root.GetAttribute("versionCode", AndroidNamespace));
            Assert.Equal("preferExternal", root.GetAttribute("installLocation", AndroidNamespace));
            Assert.Equal("true", xmlActivity.GetAttribute("exported", AndroidNamespace));
            Assert.Equal("if_whitelisted", xmlActivity.GetAttribute("lockTaskMode", AndroidNamespace));
            Assert.Equal("a;b", xmlApplication["provider"].GetAttribute("authorities", AndroidNamespace));
            Assert.Equal("removeAll", xmlApplication.GetAttribute("node", ToolsNamespace));
            Assert.False(xmlApplication.HasAttribute("replace", ToolsNamespace));
            Assert.False(xmlApplication.HasAttribute("label", AndroidNamespace));
        }

        [Fact]
        public void Merge_ModsWin_ChangesBaseAndLogsWithoutConflicts()
        {
            var file = Parse();
            var mods = ChangedCopy(file);
            var state = new MergeState();

            // True lets mods win. The result is the base object itself, so the merge changes
            // file.Manifest in place rather than building a new tree.
            var result = Merger.MergeElements(file.Manifest, mods.Manifest, state, true);

            Assert.Same(file.Manifest, result);
            Assert.Equal("com.example.other", file.Manifest.Attributes.Package.Get());
            // There are two permissions, INTERNET kept from the base plus VIBRATE added from mods,
            // and the services are gone because mods cleared them and mods win.
            Assert.Equal(2, file.Manifest.UsesPermissionList.Count);
            Assert.Empty(file.Manifest.Application.ServiceList);
            // Paths join element names from the root with ':', so the removed service is logged
            // under :manifest:application:service.
            Assert.Equal(new[]
                {
                    (MergeStateInfoEvent.Modifying, ":manifest"),
                    (MergeStateInfoEvent.Adding, ":manifest:uses-permission"),
                    (MergeStateInfoEvent.Removing, ":manifest:application:service"),
                },
                state.Log.Select(entry => (entry.Event, entry.Path)));
            Assert.Equal("Modifying attribute: package with previous value: com.example.app to new value: com.example.other in parent: :manifest",
                state.Log[0].GenerateLogMessage());
            Assert.Empty(state.Conflicts);
        }

        [Fact]
        public void Merge_BaseKeeps_RecordsConflictsThatResolveConflictClears()
        {
            var file = Parse();
            var mods = ChangedCopy(file);
            var state = new MergeState();

            // False keeps the base: the package stays, yet the added permission is still applied,
            // so only the overwrite and the removal become conflicts.
            Merger.MergeElements(file.Manifest, mods.Manifest, state, false);

            Assert.Equal("com.example.app", file.Manifest.Attributes.Package.Get());
            Assert.Equal(2, file.Manifest.UsesPermissionList.Count);
            var service = Assert.Single(file.Manifest.Application.ServiceList);
            // The Log still holds all three entries, while Conflicts holds only the two that were
            // not applied, each flagged Conflict.
            Assert.Equal(3, state.Log.Count);
            Assert.Equal(2, state.Conflicts.Count);
            Assert.All(state.Conflicts, conflict => Assert.True(conflict.Conflict));
            Assert.Equal("Conflict: Modifying attribute: package with previous value: com.example.app to new value: com.example.other in parent: :manifest",
                state.Conflicts[0].GenerateLogMessage());
            Assert.Equal("Conflict: Removing element :manifest:application:service", state.Conflicts[1].GenerateLogMessage());

            // ResolveConflict matches on element id and, when one is given, on event. The manifest
            // has no Removing conflict, so nothing is cleared; the service id alone clears the
            // service removal; Modifying on the manifest clears the last one. The Log keeps all
            // three entries throughout.
            state.ResolveConflict(file.Manifest.ElementId, MergeStateInfoEvent.Removing);
            Assert.Equal(2, state.Conflicts.Count);
            state.ResolveConflict(service.ElementId);
            Assert.Equal(MergeStateInfoEvent.Modifying, Assert.Single(state.Conflicts).Event);
            state.ResolveConflict(file.Manifest.ElementId, MergeStateInfoEvent.Modifying);
            Assert.Empty(state.Conflicts);
            Assert.Equal(3, state.Log.Count);
        }

        /// <summary>
        /// Clones the file and makes three edits that each differ from the base in one way: a
        /// changed package, an added permission and an emptied service list.
        /// </summary>
        private static AndroidManifestFile ChangedCopy(AndroidManifestFile file)
        {
            var mods = file.Clone();
            mods.Manifest.Attributes.Package.Set("com.example.other");
            mods.Manifest.AddUsesPermission("android.permission.VIBRATE");
            mods.Manifest.Application.ServiceList.Clear();
            return mods;
        }

        [Fact]
        public void Clone_IsDeepAndKeepsElementIds()
        {
            var file = Parse();

            // These edits on the clone reach into nested lists, custom elements and the XML
            // declaration, and none of them may show in the original.
            var copy = file.Clone();
            copy.Manifest.Application.ActivityList[0].Attributes.Name.Set(".Other");
            copy.Manifest.Application.ActivityList[0].IntentFilterList.Clear();
            copy.Manifest.AddCustomElement("<bar />");
            copy.Xml.DeclarationAttributes.Version.Set("1.1");

            var activity = file.Manifest.Application.ActivityList[0];
            Assert.Equal(".Main", activity.Attributes.Name.Get());
            Assert.Single(activity.IntentFilterList);
            Assert.Single(file.Manifest.CustomElements);
            Assert.Equal("1.0", file.Xml.DeclarationAttributes.Version.Get());
            // Unlike the objects, ElementIds are copied unchanged; merge rejects elements whose
            // ids differ, so this is what lets a clone be merged back into its source.
            Assert.Equal(file.Manifest.ElementId, copy.Manifest.ElementId);
            Assert.Equal(file.Manifest.Application.ElementId, copy.Manifest.Application.ElementId);
            Assert.Equal(activity.ElementId, copy.Manifest.Application.ActivityList[0].ElementId);
        }

        [Fact]
        public void ManifestManager_AddsFindsCopiesAndRemovesByPath()
        {
            const string path = "store/AndroidManifest.xml";
            // The manager is process-wide, so this path is unique to this test and is removed at
            // its end.
            var manager = GradleProject.GetInstance().ManifestManager;
            Assert.Same(manager, GradleProject.GetInstance().ManifestManager);
            var file = Parse();

            manager.AddManifest(new AndroidProjectFile<AndroidManifestFile>(path, file));
            Assert.True(manager.ContainsManifest(path));
            var copy = manager.GetManifestCopy(path);
            copy.Manifest.Attributes.Package.Set("com.example.other");

            Assert.NotSame(file, copy);
            Assert.Equal(file.Manifest.ElementId, copy.Manifest.ElementId);
            // A fresh GetManifestCopy still shows the old package, so edits made to a copy never
            // reach the stored file.
            Assert.Equal("com.example.app", manager.GetManifestCopy(path).Manifest.Attributes.Package.Get());

            manager.RemoveManifest(path);
            Assert.False(manager.ContainsManifest(path));
            // An unknown path gives null instead of throwing.
            Assert.Null(manager.GetManifestCopy(path));
        }

        [Fact]
        public void Helpers_AddChildrenAndFindTheLauncherActivity()
        {
            var file = Parse();
            var manifest = file.Manifest;
            var activity = manifest.Application.ActivityList[0];

            Assert.Same(activity, manifest.GetActivityWithLauncherIntent());
            Assert.Null(new Manifest().GetActivityWithLauncherIntent());
            // Changing only the category to DEFAULT is enough to lose the match, so the LAUNCHER
            // category is part of the check.
            activity.IntentFilterList[0].CategoryList[0].Attributes.Name.Set("android.intent.category.DEFAULT");
            Assert.Null(manifest.GetActivityWithLauncherIntent());

            manifest.AddUsesPermission("android.permission.VIBRATE");
            manifest.AddUsesFeature("android.hardware.touchscreen", false);
            manifest.Application.AddMetaDataValue("app.value", "1");
            manifest.Application.AddMetaDataResource("app.resource", "@xml/app");
            activity.AddMetaDataValue("activity.value", "2");
            activity.AddMetaDataResource("activity.resource", "@xml/activity");

            var root = Serialize(file);
            var permissions = root.GetElementsByTagName("uses-permission");
            // Index 1, because the new permission is appended after the existing INTERNET one.
            Assert.Equal("android.permission.VIBRATE", ((System.Xml.XmlElement)permissions[1]).GetAttribute("name", AndroidNamespace));
            Assert.Equal("false", root["uses-feature"].GetAttribute("required", AndroidNamespace));
            AssertMetaData(root["application"], "app.value", "1", "app.resource", "@xml/app");
            AssertMetaData(root["application"]["activity"], "activity.value", "2", "activity.resource", "@xml/activity");
        }

        /// <summary>
        /// Expects exactly two meta-data children, with the value entry before the resource entry
        /// in the order they were added, and no android:value on the resource entry.
        /// </summary>
        private static void AssertMetaData(System.Xml.XmlElement parent, string valueName, string value, string resourceName, string resource)
        {
            var metaData = parent.ChildNodes.Cast<System.Xml.XmlElement>().Where(e => e.Name == "meta-data").ToList();
            Assert.Equal(2, metaData.Count);
            Assert.Equal(valueName, metaData[0].GetAttribute("name", AndroidNamespace));
            Assert.Equal(value, metaData[0].GetAttribute("value", AndroidNamespace));
            Assert.Equal(resourceName, metaData[1].GetAttribute("name", AndroidNamespace));
            Assert.Equal(resource, metaData[1].GetAttribute("resource", AndroidNamespace));
            Assert.False(metaData[1].HasAttribute("value", AndroidNamespace));
        }
    }
}
