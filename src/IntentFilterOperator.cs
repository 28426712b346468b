/*
 * Handles the intent-filter element, which keeps separate category, data and action lists. Parsing
 * sorts each child into the list matching its runtime type. Serialization passes the lists in
 * category, data, action order. Merging combines each list of a second filter with the base one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class IntentFilterOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new IntentFilter();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// All three child kinds are lists, so repeated entries accumulate. For example, two action
        /// children and one category end up as an ActionList of two and a CategoryList of one.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var intentFilter = Utils.CastElement<IntentFilter>(parent);
            if (child is Category)
                intentFilter.CategoryList.Add((Category)child);
            else if (child is Data)
                intentFilter.DataList.Add((Data)child);
            else if (child is Action)
                intentFilter.ActionList.Add((Action)child);
            else
                throw new ArgumentException($"IntentFilter can not host child of type {child.GetType()}.");
        }

        /// <summary>
        /// Because children are stored per kind, an action that came before a category in the
        /// source reaches the serializer after it.
        /// </summary>
        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var intentFilter = Utils.CastElement<IntentFilter>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, intentFilter.CategoryList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, intentFilter.DataList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, intentFilter.ActionList);
        }

        /// <summary>
        /// The three lists are merged independently. The base element is updated in place and the
        /// mods filter is only read.
        /// </summary>
        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<IntentFilter>(baseElement);
            var lMods = Utils.CastElement<IntentFilter>(mods);
           
            lBase.CategoryList = Merger.MergeElements(
                lBase.CategoryList, lMods.CategoryList, mergeState, modsResolveConflicts);
            
            lBase.DataList = Merger.MergeElements(
                lBase.DataList, lMods.DataList, mergeState, modsResolveConflicts);
            
            lBase.ActionList = Merger.MergeElements(
                lBase.ActionList, lMods.ActionList, mergeState, modsResolveConflicts);
        }
        
        private static readonly String[] m_SupportedChildren = new [] { "category", "data", "action" };
    }
}
