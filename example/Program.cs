/*
 * Example: parses the manifest named by the argument, stores it in the GradleProject's
 * ManifestManager, changes a copy through the model's helpers, merges the copy back with mods
 * winning, prints the merge log, the launcher activity and the merged manifest.
 */
using System;
using System.IO;
using System.Xml;
using Unity.Android.GradleProject;
using Unity.Android.GradleProject.Manifest;

internal static class Program
{
    private static int Main(string[] args)
    {
        try
        {
            // Exactly one argument is accepted; the ArgumentException thrown here is caught below,
            // so the usage text goes to stderr and Main returns 1.
            if (args.Length != 1)
                throw new ArgumentException("Usage: dotnet run --project example -- path/to/AndroidManifest.xml");

            var path = args[0];
            var xmlDocument = new XmlDocument();
            xmlDocument.Load(path);
            var manifestFile = Parser.Parse(xmlDocument);

            var manifestManager = GradleProject.GetInstance().ManifestManager;
            manifestManager.AddManifest(new AndroidProjectFile<AndroidManifestFile>(path, manifestFile));
            // The copy is a separate object from manifestFile, so the edits below change nothing
            // in manifestFile until the merge folds them in.
            var copy = manifestManager.GetManifestCopy(path);

            copy.Manifest.AddUsesPermission("android.permission.VIBRATE");
            copy.Manifest.AddUsesFeature("android.hardware.touchscreen", false);
            copy.Manifest.Application.AddMetaDataValue("example.merged", "true");

            var mergeState = new MergeState();
            // Passing true lets the copy's values win: manifestFile is changed in place, and each
            // difference is recorded in mergeState.Log.
            Merger.MergeElements(manifestFile.Manifest, copy.Manifest, mergeState, true);
            foreach (var entry in mergeState.Log)
                Console.WriteLine($"{entry.Event} {entry.Path}");
            Console.WriteLine($"Conflicts: {mergeState.Conflicts.Count}");

            // Null when no activity has a launcher intent filter, hence the check.
            var launcher = manifestFile.Manifest.GetActivityWithLauncherIntent();
            if (launcher != null)
                Console.WriteLine($"Launcher activity: {launcher.Attributes.Name.Get()}");

            Serializer.Serialize(manifestFile).Save(Console.Out);
            Console.WriteLine();
            return 0;
        }
        catch (Exception e) when (e is ArgumentException || e is IOException || e is XmlException || e is UnauthorizedAccessException)
        {
            // Only argument, I/O, XML and access errors are caught here; any other exception
            // escapes Main.
            Console.Error.WriteLine($"Error: {e.Message}");
            return 1;
        }
    }
}
