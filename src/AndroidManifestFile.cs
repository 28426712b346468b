/*
 * Represents a whole manifest document as an XML prolog plus the root manifest element. Cloning
 * deep-copies both parts through Utils.CloneElement.
 */
using System;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class AndroidManifestFile : ICloneable
    {
        public XmlProlog Xml { get; set; }
        public Manifest Manifest { get; set; }

        public AndroidManifestFile()
        {
            Xml = new XmlProlog();
            Manifest = new Manifest();
        }

        public AndroidManifestFile(AndroidManifestFile androidManifestFile)
        {
            Xml = Utils.CloneElement(androidManifestFile.Xml);
            Manifest = Utils.CloneElement(androidManifestFile.Manifest);
        }

        /// <summary>
        /// The explicit ICloneable member forwards to the strongly typed Clone, so both paths
        /// produce the same deep copy.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        public AndroidManifestFile Clone()
        {
            return new AndroidManifestFile(this);
        }
    }
}
