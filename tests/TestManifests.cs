/*
 * Holds the values both test classes share: the Android and tools namespace URIs, the Full
 * manifest text, and helpers that load text into an XmlDocument, parse it into an
 * AndroidManifestFile and serialize a file back to its root element.
 */
using System.Xml;
using Unity.Android.GradleProject.Manifest;
using Xunit;

// Element ids come from one shared static counter, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Unity.Android.GradleProject.Manifest.Tests
{
    internal static class TestManifests
    {
        /// <summary>
        /// Tests look attributes up by these exact URIs, so they must match the ones the manifest
        /// texts declare.
        /// </summary>
        internal const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
        internal const string ToolsNamespace = "http://schemas.android.com/tools";

        // Children are written in the order the Serializer puts them, so a round trip gives the
        // same text.
        internal const string Full =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<manifest xmlns:android=\"" + AndroidNamespace + "\" xmlns:tools=\"" + ToolsNamespace + "\" package=\"com.example.app\" android:versionCode=\"3\">" +
            "<uses-permission android:name=\"android.permission.INTERNET\" />" +
            "<application android:label=\"App\" tools:replace=\"android:label\">" +
            "<service android:name=\".Sync\" />" +
            "<receiver android:name=\".Boot\" />" +
            "<provider android:name=\".Files\" android:authorities=\"com.example.files\" />" +
            "<activity android:name=\".Main\">" +
            "<intent-filter>" +
            "<category android:name=\"android.intent.category.LAUNCHER\" />" +
            "<action android:name=\"android.intent.action.MAIN\" />" +
            "</intent-filter>" +
            "</activity>" +
            "</application>" +
            "<foo bar=\"1\"><baz /></foo>" +
            "</manifest>";

        internal static XmlDocument Load(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            return document;
        }

        /// <summary>
        /// Defaults to Full; pass other text for edge cases.
        /// </summary>
        internal static AndroidManifestFile Parse(string xml = Full) => Parser.Parse(Load(xml));

        /// <summary>
        /// Returns only the &lt;manifest&gt; root; tests that check the declaration call
        /// Serializer.Serialize themselves.
        /// </summary>
        internal static XmlElement Serialize(AndroidManifestFile file) => Serializer.Serialize(file).DocumentElement;
    }
}
