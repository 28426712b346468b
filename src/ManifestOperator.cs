/*
 * Handles the root manifest element. Parsing creates an empty Manifest and routes each top-level
 * child, by runtime type, into one of nine lists or five single-valued slots. Serialization hands
 * those collections to the serializer in a fixed sequence that ends with application,
 * configuration, screen and SDK entries. Merging folds each collection of a second manifest into
 * the base manifest one by one. The operator is shared through OperatorFactory and keeps no state,
 * so the Manifest passed in holds all data.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Unity.Android.GradleProject.Manifest
{
    internal class ManifestOperator : IParseable, IOperator, ISerializable, IMergeable
    {
        Element IParseable.CreateElement()
        {
            return new Manifest();
        }

        String[] IParseable.GetSupportedChildrenNames()
        {
            return m_SupportedChildren;
        }
        
        /// <summary>
        /// Type tests run top to bottom and the first match wins, which is why UsesPermissionSdk23
        /// is tested before UsesPermission. If one element class derived from another, reordering
        /// these branches would change which collection receives it.
        /// </summary>
        void IParseable.SetChild(Element parent, Element child)
        {
            var manifest = Utils.CastElement<Manifest>(parent);
            // List children accumulate in parse order: repeated uses-permission entries all stay
            // in UsesPermissionList. The five single-valued slots keep only the last one seen, so
            // two application entries leave only the second.
            if (child is SupportsGlTexture)
                manifest.SupportsGlTextureList.Add((SupportsGlTexture) child);
            else if (child is UsesPermissionSdk23)
                manifest.UsesPermissionSdk23List.Add((UsesPermissionSdk23) child);
            else if (child is Instrumentation)
                manifest.InstrumentationList.Add((Instrumentation) child);
            else if (child is PermissionGroup)
                manifest.PermissionGroupList.Add((PermissionGroup) child);
            else if (child is PermissionTree)
                manifest.PermissionTreeList.Add((PermissionTree) child);
            else if (child is UsesPermission)
                manifest.UsesPermissionList.Add((UsesPermission) child);
            else if (child is UsesFeature)
                manifest.UsesFeatureList.Add((UsesFeature) child);
            else if (child is Permission)
                manifest.PermissionList.Add((Permission) child);
            else if (child is Queries)
                manifest.QueriesList.Add((Queries) child);
            else if (child is Application)
                manifest.Application = (Application) child;
            else if (child is UsesConfiguration)
                manifest.UsesConfiguration = (UsesConfiguration) child;
            else if (child is SupportsScreens)
                manifest.SupportsScreens = (SupportsScreens) child;
            else if (child is CompatibleScreens)
                manifest.CompatibleScreens = (CompatibleScreens) child;
            else if (child is UsesSdk)
                manifest.UsesSdk = (UsesSdk) child;
            else
                throw new ArgumentException($"Manifest can not host child of type {child.GetType()}.");
        }

        /// <summary>
        /// Output groups children by kind in this call order: the nine lists first, then
        /// application, uses-configuration, supports-screens, compatible-screens and uses-sdk. A
        /// uses-sdk entry placed before application in the source therefore reaches the serializer
        /// after it.
        /// </summary>
        void ISerializable.Serialize(XmlNode xmlParent, Dictionary<String, String> xmlnsDefinitions, Element container)
        {
            var manifest = Utils.CastElement<Manifest>(container);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.SupportsGlTextureList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.UsesPermissionSdk23List);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.InstrumentationList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.PermissionGroupList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.PermissionTreeList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.UsesPermissionList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.UsesFeatureList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.PermissionList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.QueriesList);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.Application);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.UsesConfiguration);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.SupportsScreens);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.CompatibleScreens);
            Serializer.SerializeElement(xmlParent, xmlnsDefinitions, manifest.UsesSdk);
        }

        /// <summary>
        /// Each collection is merged independently with the same state object and conflict flag,
        /// and the result is written back onto the base. Single-valued slots such as Application go
        /// through the same MergeElements call as the lists. The mods manifest is only read.
        /// </summary>
        void IMergeable.Merge(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var lBase = Utils.CastElement<Manifest>(baseElement);
            var lMods = Utils.CastElement<Manifest>(mods);
            
            lBase.SupportsGlTextureList = Merger.MergeElements(
                lBase.SupportsGlTextureList, lMods.SupportsGlTextureList, mergeState, modsResolveConflicts);
            
            lBase.UsesPermissionSdk23List = Merger.MergeElements(
                lBase.UsesPermissionSdk23List, lMods.UsesPermissionSdk23List, mergeState, modsResolveConflicts);
            
            lBase.InstrumentationList = Merger.MergeElements(
                lBase.InstrumentationList, lMods.InstrumentationList, mergeState, modsResolveConflicts);
            
            lBase.PermissionGroupList = Merger.MergeElements(
                lBase.PermissionGroupList, lMods.PermissionGroupList, mergeState, modsResolveConflicts);
            
            lBase.PermissionTreeList = Merger.MergeElements(
                lBase.PermissionTreeList, lMods.PermissionTreeList, mergeState, modsResolveConflicts);
            
            lBase.UsesPermissionList = Merger.MergeElements(
                lBase.UsesPermissionList, lMods.UsesPermissionList, mergeState, modsResolveConflicts);
            
            lBase.UsesFeatureList = Merger.MergeElements(
                lBase.UsesFeatureList, lMods.UsesFeatureList, mergeState, modsResolveConflicts);
            
            lBase.PermissionList = Merger.MergeElements(
                lBase.PermissionList, lMods.PermissionList, mergeState, modsResolveConflicts);
            
            lBase.QueriesList = Merger.MergeElements(
                lBase.QueriesList, lMods.QueriesList, mergeState, modsResolveConflicts);
            
            lBase.Application = Merger.MergeElements(
                lBase.Application, lMods.Application, mergeState, modsResolveConflicts);
            
            lBase.UsesConfiguration = Merger.MergeElements(
                lBase.UsesConfiguration, lMods.UsesConfiguration, mergeState, modsResolveConflicts);
            
            lBase.SupportsScreens = Merger.MergeElements(
                lBase.SupportsScreens, lMods.SupportsScreens, mergeState, modsResolveConflicts);
            
            lBase.CompatibleScreens = Merger.MergeElements(
                lBase.CompatibleScreens, lMods.CompatibleScreens, mergeState, modsResolveConflicts);
            
            lBase.UsesSdk = Merger.MergeElements(
                lBase.UsesSdk, lMods.UsesSdk, mergeState, modsResolveConflicts);
        }
        
        /// <summary>
        /// Each name matches an OperatorFactory key whose element type has a SetChild branch.
        /// Adding a top-level child kind means updating this list, SetChild, Serialize and Merge
        /// together.
        /// </summary>
        private static readonly String[] m_SupportedChildren = new [] { 
            "supports-gl-texture", "uses-permission-sdk-23", "instrumentation", "permission-group",
            "permission-tree", "uses-permission", "uses-feature", "permission", "queries", "application",
            "uses-configuration", "supports-screens", "compatible-screens", "uses-sdk" };
    }
}
