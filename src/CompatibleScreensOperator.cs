/*
 * Handles the compatible-screens element, whose only children are screen entries kept in one list.
 * It creates the empty container, appends each parsed screen, passes the list to the serializer,
 * and merges a second container's screens into the base one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class CompatibleScreensOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new CompatibleScreens();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// Screens accumulate in parse order, and any other child type throws.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var compatibleScreens = Utils.CastElement<CompatibleScreens>(parent);
            if (child is Screen)
                compatibleScreens.ScreenList.Add((Screen)child);
            else
                throw new ArgumentException($"CompatibleScreens can not host child of type {child.GetType()}.");
        }

        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var compatibleScreens = Utils.CastElement<CompatibleScreens>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, compatibleScreens.ScreenList);
        }

        /// <summary>
        /// The merged list returned by MergeElements replaces the base list. The mergeState and the
        /// conflict flag are passed through unchanged.
        /// </summary>
        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<CompatibleScreens>(baseElement);
            var lMods = Utils.CastElement<CompatibleScreens>(mods);
            
            lBase.ScreenList = Merger.MergeElements(
                lBase.ScreenList, lMods.ScreenList, mergeState, modsResolveConflicts);
        }
        
        private static readonly String[] m_SupportedChildren = new [] { "screen" };
    }
}
