/*
 * Handles the receiver element, whose children are kept in meta-data and intent-filter lists. It
 * creates an empty Receiver, appends parsed children by runtime type, passes meta-data and then
 * intent-filter to the serializer, and merges each list of a second receiver into the base one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class ReceiverOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new Receiver();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// Both kinds accumulate in parse order, and any other child type throws.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var receiver = Utils.CastElement<Receiver>(parent);
            if (child is MetaData)
                receiver.MetaDataList.Add((MetaData) child);
            else if (child is IntentFilter)
                receiver.IntentFilterList.Add((IntentFilter) child);
            else
                throw new ArgumentException($"Receiver can not host child of type {child.GetType()}.");
        }

        /// <summary>
        /// Meta-data goes out before intent filters even when the source interleaved them, because
        /// the two kinds are stored in separate lists.
        /// </summary>
        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var receiver = Utils.CastElement<Receiver>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, receiver.MetaDataList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, receiver.IntentFilterList);
        }

        /// <summary>
        /// The two merge results are written back onto the base receiver, and the mods receiver is
        /// only read.
        /// </summary>
        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<Receiver>(baseElement);
            var lMods = Utils.CastElement<Receiver>(mods);
            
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
