/*
 * Declares writing an element as XML under a parent node with given xmlns definitions.
 */
using System.Xml;
using System.Collections.Generic;

namespace Unity.Android.GradleProject.Manifest
{
    internal interface ISerializable : IOperator
    {
        void Serialize(
            XmlNode xmlParent,
            Dictionary<string, string> xmlnsDefinitions,
            Element element);
    }
}
