/*
 * Handles the provider element, which keeps meta-data, grant-uri-permission, intent-filter and
 * path-permission children in four lists. Parsing sorts children into those lists by runtime type,
 * serialization passes them in that same order, and merging combines each list of a second
 * provider with the base one. Both the application and queries handlers accept Provider children,
 * and the single shared provider handler serves both.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class ProviderOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new Provider();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// All four child kinds accumulate in parse order. For example, two meta-data entries and
        /// one path-permission give a MetaDataList of two and a PathPermissionList of one. Any
        /// other type throws.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var provider = Utils.CastElement<Provider>(parent);
            if (child is MetaData)
                provider.MetaDataList.Add((MetaData) child);
            else if (child is GrantUriPermission)
                provider.GrantUriPermissionList.Add((GrantUriPermission) child);
            else if (child is IntentFilter)
                provider.IntentFilterList.Add((IntentFilter) child);
            else if (child is PathPermission)
                provider.PathPermissionList.Add((PathPermission) child);
            else
                throw new ArgumentException($"Provider can not host child of type {child.GetType()}.");
        }

        /// <summary>
        /// Children reach the serializer grouped by kind in this order, not in the order they were
        /// interleaved in the source.
        /// </summary>
        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var provider = Utils.CastElement<Provider>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, provider.MetaDataList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, provider.GrantUriPermissionList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, provider.IntentFilterList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, provider.PathPermissionList);
        }

        /// <summary>
        /// Each list's merge result replaces the base list, and the mods element is only read.
        /// </summary>
        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<Provider>(baseElement);
            var lMods = Utils.CastElement<Provider>(mods);
            
            lBase.MetaDataList = Merger.MergeElements(
                lBase.MetaDataList, lMods.MetaDataList, mergeState, modsResolveConflicts);
            
            lBase.GrantUriPermissionList = Merger.MergeElements(
                lBase.GrantUriPermissionList, lMods.GrantUriPermissionList, mergeState, modsResolveConflicts);
            
            lBase.IntentFilterList = Merger.MergeElements(
                lBase.IntentFilterList, lMods.IntentFilterList, mergeState, modsResolveConflicts);
            
            lBase.PathPermissionList = Merger.MergeElements(
                lBase.PathPermissionList, lMods.PathPermissionList, mergeState, modsResolveConflicts);
        }
        
        private static readonly String[] m_SupportedChildren = new [] { "meta-data", "grant-uri-permission", "intent-filter", "path-permission" };
    }
}
