/*
 * Handles the activity-alias element. It builds an empty ActivityAlias, attaches parsed
 * intent-filter and meta-data children to their lists, passes those lists to the serializer, and
 * merges them from a second alias into a base one. The instance is shared through OperatorFactory
 * and holds no state of its own, so every call works only on the elements it is given.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class ActivityAliasOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new ActivityAlias();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// Children are appended in arrival order. Any type other than IntentFilter or MetaData
        /// throws, so the supported-names list and these branches must stay in step.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var activityAlias = Utils.CastElement<ActivityAlias>(parent);
            if (child is IntentFilter)
                activityAlias.IntentFilterList.Add((IntentFilter)child);
            else if (child is MetaData)
                activityAlias.MetaDataList.Add((MetaData)child);
            else
                throw new ArgumentException($"ActivityAlias can not host child of type {child.GetType()}.");
        }

        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var activityAlias = Utils.CastElement<ActivityAlias>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, activityAlias.IntentFilterList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, activityAlias.MetaDataList);
        }

        /// <summary>
        /// Each list is merged separately and the returned list replaces the base list. The mods
        /// element is only read.
        /// </summary>
        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<ActivityAlias>(baseElement);
            var lMods = Utils.CastElement<ActivityAlias>(mods);
            
            lBase.IntentFilterList = Merger.MergeElements(
                lBase.IntentFilterList, lMods.IntentFilterList, mergeState, modsResolveConflicts);
            
            lBase.MetaDataList = Merger.MergeElements(
                lBase.MetaDataList, lMods.MetaDataList, mergeState, modsResolveConflicts);
        }
        
        private static readonly String[] m_SupportedChildren = new [] { "intent-filter", "meta-data" };
    }
}
