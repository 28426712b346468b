/*
 * Probes edge cases of the same library: how the parser treats declarations, comments, nested
 * unknown elements and a wrongly cased root; exact name lookup in OperatorFactory; prefix
 * resolution in the serializer; merging of raw attributes and custom elements in both modes;
 * repeated and partial merges; the checks merge runs before changing anything; duplicate paths in
 * ManifestManager; and validation of typed attribute values. Tests that touch the shared manager
 * or the current culture restore them in finally blocks.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Xunit;
using static Unity.Android.GradleProject.Manifest.Tests.TestManifests;

namespace Unity.Android.GradleProject.Manifest.Tests
{
    public class RuleTests
    {
        /// <summary>
        /// Small has no XML declaration, and it has a comment, an icon attribute to remove, an
        /// unknown element inside the activity and two unknown elements under manifest.
        /// </summary>
        private const string Small =
            "<manifest xmlns:android=\"" + AndroidNamespace + "\" package=\"com.example.app\">" +
            "<!-- dropped --><application android:label=\"App\" android:icon=\"@mipmap/icon\">" +
            "<activity android:name=\".Main\"><foo /></activity>" +
            "</application>" +
            "<a /><b />" +
            "</manifest>";

        [Fact]
        public void Parser_FillsDeclarationDefaultsKeepsNestedUnknownElementsAndDropsComments()
        {
            // The declaration lacks an encoding, so the parser fills in "utf-8", while
            // standalone="yes" is kept through serialization.
            var file = Parse("<?xml version=\"1.0\" standalone=\"yes\"?>" + Small);

            Assert.Equal("utf-8", file.Xml.DeclarationAttributes.Encoding.Get());
            // An unknown element belongs to the element it sits in: <foo /> is on the activity,
            // and application has none.
            Assert.Equal("<foo />", Assert.Single(file.Manifest.Application.ActivityList[0].CustomElements));
            Assert.Empty(file.Manifest.Application.CustomElements);

            var document = Serializer.Serialize(file);
            Assert.Equal("yes", ((System.Xml.XmlDeclaration)document.FirstChild).Standalone);
            Assert.DoesNotContain("dropped", document.OuterXml);
            Assert.Equal("foo", document.DocumentElement["application"]["activity"].FirstChild.Name);
        }

        [Fact]
        public void Parser_IgnoresARootThatIsNotManifest()
        {
            // Root matching is case-sensitive: <Manifest> is not read, so even its package stays
            // unset, and no exception is thrown.
            var file = Parse("<Manifest package=\"com.example.app\"><application /></Manifest>");

            Assert.Null(file.Manifest.Attributes.Package.Get());
        }

        [Fact]
        public void OperatorFactory_MatchesElementNamesExactly()
        {
            // Lookup is exact and case-sensitive, and an unknown name throws ArgumentException
            // rather than returning null.
            Assert.IsType<ActivityOperator>(OperatorFactory.GetOperator<IParseable>("activity"));
            Assert.Throws<ArgumentException>(() => OperatorFactory.GetOperator<IParseable>("Activity"));
            Assert.Throws<ArgumentException>(() => OperatorFactory.GetOperator<IParseable>("foo"));
        }

        [Fact]
        public void Serializer_ResolvesCustomPrefixesFromTheElementAndItsAncestorsOnly()
        {
            var file = Parse();
            var application = file.Manifest.Application;
            // Prefixes resolve from the element's own attributes and from its ancestors: custom is
            // declared on manifest and used on application, while own is declared and used on the
            // service.
            file.Manifest.SetCustomAttribute("xmlns:custom", "urn:custom");
            application.SetCustomAttribute("custom:flag", "1");
            application.ServiceList[0].SetCustomAttribute("xmlns:own", "urn:own");
            application.ServiceList[0].SetCustomAttribute("own:flag", "2");

            var root = Serialize(file);
            Assert.Equal("1", root["application"].GetAttribute("flag", "urn:custom"));
            Assert.Equal("2", root["application"]["service"].GetAttribute("flag", "urn:own"));

            // The receiver is a sibling of the service, not a descendant, so own cannot resolve
            // there and Serialize throws.
            application.ReceiverList[0].SetCustomAttribute("own:flag", "3");
            Assert.Throws<ArgumentException>(() => Serializer.Serialize(file));
        }

        [Fact]
        public void Merge_AttributesAndCustomElements_ModsWinRemovesBaseOnlyAndBaseKeepsThemAsConflicts()
        {
            // The same edits are merged once with mods winning and once with the base kept, and
            // the results are checked against both outcomes.
            foreach (var modsWin in new[] { true, false })
            {
                var file = Parse(Small);
                var mods = file.Clone();
                mods.Manifest.Application.RemoveCustomAttribute("android:icon");
                mods.Manifest.Application.SetCustomAttribute("android:theme", "@style/Game");
                mods.Manifest.CustomElements.Remove("<a />");
                mods.Manifest.AddCustomElement("<c />");
                var state = new MergeState();

                Merger.MergeElements(file.Manifest, mods.Manifest, state, modsWin);

                var application = file.Manifest.Application;
                // The added theme lands in both modes, while the icon removal and the <a />
                // removal apply only when mods win. Base custom elements keep their order and <c
                // /> is appended, so base-keeps ends with <a />, <b />, <c />.
                Assert.Equal("@style/Game", application.GetCustomAttribute("android:theme"));
                Assert.Equal(modsWin ? null : "@mipmap/icon", application.GetCustomAttribute("android:icon"));
                Assert.Equal(modsWin ? new[] { "<b />", "<c />" } : new[] { "<a />", "<b />", "<c />" }, file.Manifest.CustomElements);
                var messages = state.Log.Select(entry => entry.GenerateLogMessage()).ToList();
                // Entries flagged as conflicts get "Conflict: " in front of their message; the
                // additions here never carry it.
                var conflict = modsWin ? "" : "Conflict: ";
                Assert.Contains(conflict + "Removing custom element: <a /> in parent: :manifest", messages);
                Assert.Contains("Adding custom element: <c /> in parent: :manifest", messages);
                Assert.Contains("Adding attribute: android:theme with value: @style/Game to parent: :manifest:application", messages);
                Assert.Contains(conflict + "Removing attribute: android:icon with value: @mipmap/icon from parent: :manifest:application", messages);
                // Base-keeps gives two conflicts: the <a /> removal and the icon removal.
                Assert.Equal(modsWin ? 0 : 2, state.Conflicts.Count);

                if (!modsWin)
                {
                    // The string overload clears the custom-element conflict whose text matches,
                    // which leaves only the attribute conflict.
                    state.ResolveConflict("<a />");
                    Assert.IsType<AttributeMergeInfo>(Assert.Single(state.Conflicts));
                }
            }
        }

        [Fact]
        public void Merge_ListConflictsFromAnEarlierMergeAreClearedWhenModsWinLater()
        {
            // Renaming the service and clearing the receivers give one modification and one
            // removal. The first merge keeps the base and records both as conflicts; the second
            // merge on the same state applies both and clears those stale conflicts.
            var file = Parse();
            var mods = file.Clone();
            mods.Manifest.Application.ServiceList[0].Attributes.Name.Set(".Other");
            mods.Manifest.Application.ReceiverList.Clear();
            var state = new MergeState();

            Merger.MergeElements(file.Manifest, mods.Manifest, state, false);
            Assert.Equal(2, state.Conflicts.Count);
            Merger.MergeElements(file.Manifest, mods.Manifest, state, true);

            Assert.Empty(state.Conflicts);
            Assert.Equal(".Other", file.Manifest.Application.ServiceList[0].Attributes.Name.Get());
            Assert.Empty(file.Manifest.Application.ReceiverList);
        }

        [Fact]
        public void Merge_MissingSingleChild_IsAddedRemovedOrKeptAsConflict()
        {
            var file = Parse(Small);
            var withoutApplication = file.Clone();
            withoutApplication.Manifest.Application = null;

            var baseKeeps = new MergeState();
            Merger.MergeElements(file.Manifest, withoutApplication.Manifest, baseKeeps, false);
            Assert.NotNull(file.Manifest.Application);
            Assert.Equal("Conflict: Removing element :manifest:application", Assert.Single(baseKeeps.Conflicts).GenerateLogMessage());

            var modsWin = new MergeState();
            // Cloned before the removing merge, so this copy still has an application to add back.
            var copy = file.Clone();
            Merger.MergeElements(file.Manifest, withoutApplication.Manifest, modsWin, true);
            Assert.Null(file.Manifest.Application);
            Assert.Equal(MergeStateInfoEvent.Removing, Assert.Single(modsWin.Log).Event);

            var adding = new MergeState();
            Merger.MergeElements(file.Manifest, copy.Manifest, adding, true);
            // The added application takes the copy's ElementId but is not the copy's object
            // itself.
            Assert.Equal(copy.Manifest.Application.ElementId, file.Manifest.Application.ElementId);
            Assert.NotSame(copy.Manifest.Application, file.Manifest.Application);
            Assert.Equal((MergeStateInfoEvent.Adding, ":manifest:application"), (adding.Log[0].Event, adding.Log[0].Path));
        }

        [Fact]
        public void Merge_RejectsElementsWithDifferentIdsOrNamesBeforeAnyChange()
        {
            // Each new Activity takes the next id from the shared counter, so these two ids
            // differ, the merge throws, and the base name stays .Main.
            var state = new MergeState();
            var activity = new Activity();
            activity.Attributes.Name.Set(".Main");
            var other = new Activity();
            other.Attributes.Name.Set(".Other");

            Assert.Throws<ArgumentException>(() => Merger.MergeElements(activity, other, state, true));
            Assert.Equal(".Main", activity.Attributes.Name.Get());

            // Reads the private static id counter by reflection, lets a Service take that id, then
            // winds the counter back so the next Activity gets the same id; equal ids on different
            // element types must still be refused.
            var counter = typeof(Element).GetField("s_ElementIdCounter", BindingFlags.NonPublic | BindingFlags.Static);
            var next = (int)counter.GetValue(null);
            var service = new Service();
            counter.SetValue(null, next);
            var sameId = new Activity();
            Assert.Equal(service.ElementId, sameId.ElementId);

            Assert.Throws<ArgumentException>(() => Merger.MergeElements<Element>(sameId, service, state, true));
            // Neither failed merge logs anything, and the state's current path is left empty.
            Assert.Empty(state.Log);
            Assert.Equal(string.Empty, state.GetPath());
        }

        [Fact]
        public void ManifestManager_RefusesAPathTwiceAndKeepsTheFirstFile()
        {
            const string path = "twice/AndroidManifest.xml";
            var manager = GradleProject.GetInstance().ManifestManager;
            manager.AddManifest(new AndroidProjectFile<AndroidManifestFile>(path, Parse()));
            // The manager is shared across tests, so the finally removes the path even when an
            // assert fails.
            try
            {
                Assert.Throws<ArgumentException>(() => manager.AddManifest(new AndroidProjectFile<AndroidManifestFile>(path, Parse(Small))));
                // Still the first file: Full has one permission, while Small has none.
                Assert.Single(manager.GetManifestCopy(path).Manifest.UsesPermissionList);
                // Removing a path that was never added does nothing and throws nothing.
                manager.RemoveManifest("absent");
                Assert.True(manager.ContainsManifest(path));
            }
            finally
            {
                manager.RemoveManifest(path);
            }
        }

        [Fact]
        public void TypedAttributes_RefuseBadValuesAndParseListsAndUnits()
        {
            var activity = new Activity();
            var layout = new Layout();
            var attributes = activity.Attributes;

            // Set refuses LaunchMode.Null and empty lists, for both the config-change flags and
            // the authorities.
            Assert.Throws<ArgumentException>(() => attributes.LaunchMode.Set(LaunchMode.Null));
            Assert.Throws<ArgumentException>(() => attributes.ConfigChanges.Set(new ConfigChanges[0]));
            Assert.Throws<ArgumentException>(() => new Provider().Attributes.Authorities.Set(new string[0]));

            attributes.LaunchMode.Set(LaunchMode.SingleTop);
            // Typed setters write the raw attribute in Android spelling, here "singleTop"; flag
            // lists are joined with '|'.
            Assert.Equal("singleTop", activity.GetCustomAttribute("android:launchMode"));
            Assert.Equal(LaunchMode.SingleTop, attributes.LaunchMode.Get());
            attributes.ConfigChanges.Set(new[] { ConfigChanges.KeyboardHidden, ConfigChanges.Orientation });
            Assert.Equal("keyboardHidden|orientation", activity.GetCustomAttribute("android:configChanges"));
            Assert.Equal(new[] { ConfigChanges.KeyboardHidden, ConfigChanges.Orientation }, attributes.ConfigChanges.Get());
            // Dimension parsing trims spaces, so " 450dp " reads as 450 with Unit.Dp, and Set
            // writes back "450dp" with no spaces.
            layout.SetCustomAttribute("android:defaultHeight", " 450dp ");
            Assert.Equal((450, Unit.Dp), (layout.Attributes.DefaultHeight.Get().Value.Value, layout.Attributes.DefaultHeight.Get().Value.Unit));
            layout.Attributes.DefaultHeight.Set(450, Unit.Dp);
            Assert.Equal("450dp", layout.GetCustomAttribute("android:defaultHeight"));

            var culture = CultureInfo.CurrentCulture;
            try
            {
                // de-DE uses a comma as its decimal separator, yet floats still read "2.5" and
                // write "1.5", so the conversion does not follow the current culture.
                CultureInfo.CurrentCulture = new CultureInfo("de-DE");
                activity.SetCustomAttribute("android:maxAspectRatio", "2.5");
                Assert.Equal(2.5f, attributes.MaxAspectRatio.Get());
                attributes.MaxAspectRatio.Set(1.5f);
                Assert.Equal("1.5", activity.GetCustomAttribute("android:maxAspectRatio"));
            }
            finally
            {
                // The current culture is per-thread state, so it is put back for the tests that
                // follow.
                CultureInfo.CurrentCulture = culture;
            }

            // Raw writes are not checked, and bad text only fails on the typed Get:
            // ArgumentException for unknown enum or flag names and for bad dimensions,
            // FormatException for a non-boolean and a non-integer.
            activity.SetCustomAttribute("android:launchMode", "sometimes");
            activity.SetCustomAttribute("android:configChanges", "orientation|tilt");
            activity.SetCustomAttribute("android:exported", "yes");
            activity.SetCustomAttribute("android:maxRecents", "1.5");
            layout.SetCustomAttribute("android:defaultHeight", "tall");
            Assert.Throws<ArgumentException>(() => attributes.LaunchMode.Get());
            Assert.Throws<ArgumentException>(() => attributes.ConfigChanges.Get());
            Assert.Throws<FormatException>(() => attributes.Exported.Get());
            Assert.Throws<FormatException>(() => attributes.MaxRecents.Get());
            Assert.Throws<ArgumentException>(() => layout.Attributes.DefaultHeight.Get());
        }
    }
}
