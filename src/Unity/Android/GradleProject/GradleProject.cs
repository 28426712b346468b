/*
 * Holds one lazily created shared project object, which owns a single ManifestManager built
 * together with it.
 */
using Unity.Android.GradleProject.Manifest;

namespace Unity.Android.GradleProject
{
    internal class GradleProject
    {
        private static GradleProject m_Instance;

        /// <summary>
        /// The first call creates the instance and later calls return that same one.
        /// </summary>
        public static GradleProject GetInstance()
        {
            if (m_Instance == null)
                m_Instance = new GradleProject();
            
            return m_Instance;
        }

        public ManifestManager ManifestManager { get; } = new ManifestManager();
        
        internal GradleProject() { }
    }
}
