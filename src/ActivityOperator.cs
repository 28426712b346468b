/*
 * Handles the activity element, which holds intent-filter and meta-data lists plus at most one
 * layout. Parsing attaches children by their runtime type. Serialization passes each collection to
 * the serializer in a fixed order. Merging folds a second activity's children into the base
 * activity one collection at a time.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class ActivityOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new Activity();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// Layout is single-valued, so a second layout child replaces the first; two layout entries
        /// leave only the later one. List children accumulate instead.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var activity = Utils.CastElement<Activity>(parent);
            if (child is IntentFilter)
                activity.IntentFilterList.Add((IntentFilter)child);
            else if (child is MetaData)
                activity.MetaDataList.Add((MetaData)child);
            else if (child is Layout)
                activity.Layout = (Layout)child;
            else
                throw new ArgumentException($"Activity can not host child of type {child.GetType()}.");
        }

        /// <summary>
        /// Children go out one kind at a time in this order, so these calls do not reproduce how
        /// different child kinds were interleaved in the parsed source.
        /// </summary>
        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var activity = Utils.CastElement<Activity>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, activity.IntentFilterList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, activity.MetaDataList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, activity.Layout);
        }

        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<Activity>(baseElement);
            var lMods = Utils.CastElement<Activity>(mods);
            
            lBase.IntentFilterList = Merger.MergeElements(
                lBase.IntentFilterList, lMods.IntentFilterList, mergeState, modsResolveConflicts);
            
            lBase.MetaDataList = Merger.MergeElements(
                lBase.MetaDataList, lMods.MetaDataList, mergeState, modsResolveConflicts);
            
            // The single layout goes through the same MergeElements call as the lists, and the
            // result is stored back on the base.
            lBase.Layout = Merger.MergeElements(
                lBase.Layout, lMods.Layout, mergeState, modsResolveConflicts);
        }
        
        private static readonly String[] m_SupportedChildren = new [] { "intent-filter", "meta-data", "layout" };
    }
}
