/*
 * Handles the intent element, which holds a list of data entries and a single action. It creates
 * the element, attaches parsed children, passes them to the serializer with data before action,
 * and merges a second intent's children into the base intent.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class IntentOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new Intent();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// Action is single-valued, so a second action child replaces the first, whereas data
        /// children accumulate in parse order. Any other type throws.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var intent = Utils.CastElement<Intent>(parent);
            if (child is Data)
                intent.DataList.Add((Data) child);
            else if (child is Action)
                intent.Action = (Action) child;
            else
                throw new ArgumentException($"Intent can not host child of type {child.GetType()}.");
        }

        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var intent = Utils.CastElement<Intent>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, intent.DataList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, intent.Action);
        }

        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<Intent>(baseElement);
            var lMods = Utils.CastElement<Intent>(mods);
            
            lBase.DataList = Merger.MergeElements(
                lBase.DataList, lMods.DataList, mergeState, modsResolveConflicts);
            
            // The single action goes through the same MergeElements call as the data list, and its
            // result is stored back on the base.
            lBase.Action = Merger.MergeElements(
                lBase.Action, lMods.Action, mergeState, modsResolveConflicts);
        }
        
        private static readonly String[] m_SupportedChildren = new [] { "data", "action" };
    }
}
