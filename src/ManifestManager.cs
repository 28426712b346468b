/*
 * Keeps the project's manifest files in a list, matched by Path.Equals: adding a path already
 * present throws, and removing an absent path does nothing. Reads return a Clone of the stored
 * AndroidManifestFile rather than the stored object, or null when the path is unknown.
 */
using System;
using System.Collections.Generic;

namespace Unity.Android.GradleProject.Manifest
{
    internal class ManifestManager
    {
        private readonly List<AndroidProjectFile<AndroidManifestFile>> m_ManifestFiles = new List<AndroidProjectFile<AndroidManifestFile>>();

        internal void AddManifest(AndroidProjectFile<AndroidManifestFile> androidProjectFile)
        {
            if (ContainsManifest(androidProjectFile.Path))
                throw new ArgumentException("Attempting to add file which already exists: " + androidProjectFile.Path);
            m_ManifestFiles.Add(androidProjectFile);
        }

        internal void RemoveManifest(string path)
        {
            var file = m_ManifestFiles.Find(f => f.Path.Equals(path));
            if (file == null)
                return;
            m_ManifestFiles.Remove(file);
        }

        public AndroidManifestFile GetManifestCopy(string path)
        {
            var file = m_ManifestFiles.Find(f => f.Path.Equals(path));
            return file?.Data.Clone();
        }

        public bool ContainsManifest(string path)
        {
            return m_ManifestFiles.Find(f => f.Path.Equals(path)) != null;
        }
    }
}
