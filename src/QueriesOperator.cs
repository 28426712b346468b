/*
 * Handles the queries element, which holds lists of package, intent and provider children. Parsing
 * appends each child to the list for its runtime type. Serialization passes the lists in package,
 * intent, provider order. Merging combines each list of a second queries element with the base
 * one.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class QueriesOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new Queries();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// Intent and provider children are full elements with children of their own, attached here
        /// as whole objects. Repeated entries of any kind accumulate, and any other type throws.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var queries = Utils.CastElement<Queries>(parent);
            if (child is Package)
                queries.PackageList.Add((Package) child);
            else if (child is Intent)
                queries.IntentList.Add((Intent) child);
            else if (child is Provider)
                queries.ProviderList.Add((Provider) child);
            else
                throw new ArgumentException($"Queries can not host child of type {child.GetType()}.");
        }

        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var queries = Utils.CastElement<Queries>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, queries.PackageList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, queries.IntentList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, queries.ProviderList);
        }

        /// <summary>
        /// The lists are merged independently and the returned lists replace the base ones, so the
        /// base element is updated while the mods element is only read.
        /// </summary>
        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<Queries>(baseElement);
            var lMods = Utils.CastElement<Queries>(mods);
            
            lBase.PackageList = Merger.MergeElements(
                lBase.PackageList, lMods.PackageList, mergeState, modsResolveConflicts);
            
            lBase.IntentList = Merger.MergeElements(
                lBase.IntentList, lMods.IntentList, mergeState, modsResolveConflicts);
            
            lBase.ProviderList = Merger.MergeElements(
                lBase.ProviderList, lMods.ProviderList, mergeState, modsResolveConflicts);
        }
        
        private static readonly String[] m_SupportedChildren = new [] { "package", "intent", "provider" };
    }
}
