/*
 * Handles the application element, the largest container below manifest. It keeps lists for native
 * libraries, libraries, services, receivers, providers, meta-data, activities and activity
 * aliases, plus one profileable entry. Parsing routes each child into its collection by runtime
 * type. Serialization hands the collections to the serializer in one fixed sequence. Merging
 * combines a second application's collections into the base application one at a time. The handler
 * is shared and stateless, so all data lives in the Application element passed in.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class ApplicationOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new Application();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// Type tests run top to bottom and the first match wins. List children keep their parse
        /// order, while a later profileable replaces an earlier one. Any other type throws, with
        /// the rejected type named in the message.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var application = Utils.CastElement<Application>(parent);
            if (child is UsesNativeLibrary)
                application.UsesNativeLibraryList.Add((UsesNativeLibrary)child);
            else if (child is UsesLibrary)
                application.UsesLibraryList.Add((UsesLibrary) child);
            else if (child is Service)
                application.ServiceList.Add((Service) child);
            else if (child is Receiver)
                application.ReceiverList.Add((Receiver) child);
            else if (child is Provider)
                application.ProviderList.Add((Provider) child);
            else if (child is MetaData)
                application.MetaDataList.Add((MetaData) child);
            else if (child is Activity)
                application.ActivityList.Add((Activity) child);
            else if (child is ActivityAlias)
                application.ActivityAliasList.Add((ActivityAlias) child);
            else if (child is Profileable)
                application.Profileable = (Profileable) child;
            else   
                throw new ArgumentException($"Application can not host child of type {child.GetType()}.");
        }

        /// <summary>
        /// The call sequence fixes the output grouping: all uses-native-library children come
        /// first, then uses-library, and so on down to profileable, however they were interleaved
        /// in the source.
        /// </summary>
        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var application = Utils.CastElement<Application>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, application.UsesNativeLibraryList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, application.UsesLibraryList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, application.ServiceList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, application.ReceiverList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, application.ProviderList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, application.MetaDataList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, application.ActivityList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, application.ActivityAliasList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, application.Profileable);
        }

        /// <summary>
        /// Every collection, including the single Profileable, is merged independently with the
        /// same state object and conflict flag, and the returned value is written back onto the
        /// base. The mods element is only read.
        /// </summary>
        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<Application>(baseElement);
            var lMods = Utils.CastElement<Application>(mods);
            
            lBase.UsesNativeLibraryList = Merger.MergeElements(
                lBase.UsesNativeLibraryList, lMods.UsesNativeLibraryList, mergeState, modsResolveConflicts);
            
            lBase.UsesLibraryList = Merger.MergeElements(
                lBase.UsesLibraryList, lMods.UsesLibraryList, mergeState, modsResolveConflicts);
            
            lBase.ServiceList = Merger.MergeElements(
                lBase.ServiceList, lMods.ServiceList, mergeState, modsResolveConflicts);
            
            lBase.ReceiverList = Merger.MergeElements(
                lBase.ReceiverList, lMods.ReceiverList, mergeState, modsResolveConflicts);
            
            lBase.ProviderList = Merger.MergeElements(
                lBase.ProviderList, lMods.ProviderList, mergeState, modsResolveConflicts);
            
            lBase.MetaDataList = Merger.MergeElements(
                lBase.MetaDataList, lMods.MetaDataList, mergeState, modsResolveConflicts);
            
            lBase.ActivityList = Merger.MergeElements(
                lBase.ActivityList, lMods.ActivityList, mergeState, modsResolveConflicts);
            
            lBase.ActivityAliasList = Merger.MergeElements(
                lBase.ActivityAliasList, lMods.ActivityAliasList, mergeState, modsResolveConflicts);
            
            lBase.Profileable = Merger.MergeElements(
                lBase.Profileable, lMods.Profileable, mergeState, modsResolveConflicts);
        }

        /// <summary>
        /// Each name matches an OperatorFactory key whose element type has a branch in SetChild. A
        /// new child kind needs an entry here, a SetChild branch, and matching Serialize and Merge
        /// calls; otherwise it would be attached but never serialized or merged by this class.
        /// </summary>
        private static readonly String[] m_SupportedChildren = new [] { 
            "uses-native-library", "uses-library", "service", "receiver",
            "provider", "meta-data", "activity", "activity-alias", "profileable" };
    }
}
