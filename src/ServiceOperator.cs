/*
 * Handles the service element, which keeps meta-data and intent-filter children in two lists.
 * Parsing appends children by runtime type, serialization passes meta-data and then intent
 * filters, and merging combines each list of a second service with the base one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class ServiceOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new Service();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// Repeated children of either kind are all kept in parse order, and any other type throws.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var service = Utils.CastElement<Service>(parent);
            if (child is MetaData)
                service.MetaDataList.Add((MetaData) child);
            else if (child is IntentFilter)
                service.IntentFilterList.Add((IntentFilter) child);
            else
                throw new ArgumentException($"Service can not host child of type {child.GetType()}.");
        }

        /// <summary>
        /// Because the kinds are stored separately, all meta-data reaches the serializer before any
        /// intent filter, whatever their order in the source.
        /// </summary>
        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var service = Utils.CastElement<Service>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, service.MetaDataList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, service.IntentFilterList);
        }

        /// <summary>
        /// Each list is merged on its own and the result replaces the base list; the mods service
        /// is only read.
        /// </summary>
        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<Service>(baseElement);
            var lMods = Utils.CastElement<Service>(mods);
            
            lBase.MetaDataList = Merger.MergeElements(
                lBase.MetaDataList, lMods.MetaDataList, mergeState, modsResolveConflicts);
            
            lBase.IntentFilterList = Merger.MergeElements(
                lBase.IntentFilterList, lMods.IntentFilterList, mergeState, modsResolveConflicts);
        }
        
        /// <summary>
        /// These names match OperatorFactory keys whose types have branches in SetChild above.
        /// </summary>
        private static readonly String[] m_SupportedChildren = new [] { "meta-data", "intent-filter" };
    }
}
