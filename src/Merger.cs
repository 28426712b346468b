/*
 * Merges a mods element tree into a base tree, recording each change in a MergeState. The
 * single-element overload first handles null on either side and checks that ids and names match.
 * It then pushes the element name onto the state's path, merges attributes, merges raw custom
 * elements and asks the IMergeable operator for that name to merge typed children, before popping
 * the path. The list overload pairs elements by ElementId: base-only elements are removals,
 * mods-only ones are additions and shared ids are merged recursively. When modsResolveConflicts is
 * false, removals and changed values become conflicts and the base keeps its data; when true, mods
 * win and matching conflicts are cleared.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Unity.Android.GradleProject.Manifest
{
    internal static class Merger
    {
        /// <summary>
        /// Returns null when both sides are null, a clone of mods when only base is null, and null
        /// when mods is null and mods win; in that last case it logs a removal and drops every
        /// conflict recorded for that id. When mods is null and mods don't win, it records a
        /// Removing conflict and returns base unchanged. Otherwise it changes the same base
        /// instance in place and returns it.
        /// </summary>
        internal static T MergeElements<T>(T baseElement, T mods, MergeState mergeState, bool modsResolveConflicts)
            where T : Element
        {
            if (baseElement == null && mods == null)
                return default;
            if (baseElement == null)
            {
                baseElement = (T)mods.Clone();
                mergeState.AddLog(new ElementMergeInfo(baseElement.ElementId, mergeState.GetPath(baseElement.ElementName), MergeStateInfoEvent.Adding));
                return baseElement;
            }

            if (mods == null && modsResolveConflicts)
            {
                mergeState.AddLog(new ElementMergeInfo(baseElement.ElementId, mergeState.GetPath(baseElement.ElementName), MergeStateInfoEvent.Removing));
                mergeState.ResolveConflict(baseElement.ElementId);
                return default;
            }
            else if (mods == null)
            {
                mergeState.AddConflict(new ElementMergeInfo(baseElement.ElementId, mergeState.GetPath(baseElement.ElementName), MergeStateInfoEvent.Removing));
                return baseElement;
            }

            // Both checks throw before EnterElement and before any change or log entry, so a
            // rejected pair leaves the base and the state as they were.
            if (baseElement.ElementId != mods.ElementId)
                throw new ArgumentException("Unable to merge two " + baseElement.ElementName + " elements with different base");
            if (baseElement.ElementName != mods.ElementName)
                throw new ArgumentException("Unable to merge two elements with different names." +
                        "Trying to merge elements with names " + baseElement.ElementName + " and " + mods.ElementName);

            // Entries logged between EnterElement and ExitElement carry this element's path; from
            // an empty start, "manifest" then "application" gives ":manifest:application".
            mergeState.EnterElement(baseElement.ElementName);

            MergeAttributes(baseElement, mods, mergeState, modsResolveConflicts);
            MergeCustomElements(baseElement, mods, mergeState, modsResolveConflicts);
            // The operator chosen by element name merges the typed children, and it receives the
            // same state and flag.
            var mergeableElement = OperatorFactory.GetOperator<IMergeable>(baseElement.ElementName);
            mergeableElement.Merge(baseElement, mods, mergeState, modsResolveConflicts);

            mergeState.ExitElement();

            return baseElement;
        }

        /// <summary>
        /// Each list must have unique ElementIds, because ToDictionary throws ArgumentException on
        /// a duplicate key. The method changes baseElements in place and returns that same list.
        /// </summary>
        internal static List<T> MergeElements<T>(List<T> baseElements, List<T> mods, MergeState mergeState, bool modsResolveConflicts)
            where T : Element
        {
            var baseDictionary = baseElements.ToDictionary(item => item.ElementId, item => item);
            var modsDictionary = mods.ToDictionary(item => item.ElementId, item => item);

            var baseKeys = baseDictionary.Keys;
            var modsKeys = modsDictionary.Keys;
            // With base ids {1,2,3} and mods ids {2,4}, extraBaseKeys is {1,3}: id 2 is merged
            // recursively, id 4 is appended, and ids 1 and 3 are removed or become conflicts.
            var extraBaseKeys = baseKeys.Except(modsKeys).ToList();

            if (!modsResolveConflicts)
            {
                foreach (var id in extraBaseKeys)
                {
                    // When mods don't win, base-only elements stay in the list and each one gets a
                    // Removing conflict.
                    mergeState.AddConflict(new ElementMergeInfo(id, mergeState.GetPath(baseElements.First(el => el.ElementId == id).ElementName), MergeStateInfoEvent.Removing));
                }
            }
            else
            {
                foreach (var id in extraBaseKeys)
                {
                    mergeState.AddLog(new ElementMergeInfo(id, mergeState.GetPath(baseElements.First(el => el.ElementId == id).ElementName), MergeStateInfoEvent.Removing));
                    mergeState.ResolveConflict(id);
                    baseDictionary.Remove(id);
                    modsDictionary.Remove(id);
                    // When mods win, the element is taken out of the returned list and its earlier
                    // conflicts are cleared.
                    baseElements.RemoveAll(item => item.ElementId == id);
                }
            }

            foreach (var modElement in modsDictionary)
            {
                if (baseDictionary.TryGetValue(modElement.Key, out var _))
                {
                    // Drops any Modifying conflicts already recorded for this id before the
                    // recursive merge, which may record new ones.
                    mergeState.ResolveConflict(modElement.Key, MergeStateInfoEvent.Modifying);
                    MergeElements(baseDictionary[modElement.Value.ElementId], modElement.Value, mergeState, modsResolveConflicts);
                }
                else
                {
                    // The mods instance itself is appended, not a clone, so afterwards the base
                    // and mods lists share it.
                    baseElements.Add(modElement.Value);
                    mergeState.AddLog(new ElementMergeInfo(modElement.Value.ElementId, mergeState.GetPath(modElement.Value.ElementName), MergeStateInfoEvent.Adding));
                }
            }

            return baseElements;
        }

        /// <summary>
        /// Custom elements are raw XML strings compared whole, so two pieces of markup that differ
        /// only in whitespace or attribute order count as different. Example: base
        /// ["&lt;a/&gt;","&lt;b/&gt;"] and mods ["&lt;b/&gt;","&lt;c/&gt;"] give extra base
        /// "&lt;a/&gt;" and extra mods "&lt;c/&gt;".
        /// </summary>
        private static void MergeCustomElements(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var extraBaseCustomElements = baseElement.CustomElements.Except(mods.CustomElements).ToList();
            var extraModsCustomElements = mods.CustomElements.Except(baseElement.CustomElements).ToList();

            if (!modsResolveConflicts)
            {
                foreach (var customElement in extraBaseCustomElements)
                    mergeState.AddConflict(new CustomElementMergeInfo(mergeState.GetPath(), MergeStateInfoEvent.Removing, customElement));
            }
            else
            {
                foreach (var customElement in extraBaseCustomElements)
                {
                    baseElement.CustomElements.Remove(customElement);
                    mergeState.AddLog(new CustomElementMergeInfo(mergeState.GetPath(), MergeStateInfoEvent.Removing, customElement));
                    mergeState.ResolveConflict(customElement);
                }
                // Content present on both sides clears any conflict stored for that exact string.
                var elementsExistingInBoth = mods.CustomElements.Except(extraModsCustomElements).ToList();
                foreach (var elementExistingInBoth in elementsExistingInBoth)
                    mergeState.ResolveConflict(elementExistingInBoth);
            }

            // Mods-only custom elements are added and logged whichever side wins; an addition
            // never becomes a conflict.
            foreach (var modsCustomElement in extraModsCustomElements)
            {
                baseElement.CustomElements.Add(modsCustomElement);
                mergeState.AddLog(new CustomElementMergeInfo(mergeState.GetPath(), MergeStateInfoEvent.Adding, modsCustomElement));
            }
        }

        /// <summary>
        /// Keys are full qualified names such as "android:name". Example: base {a=1,b=2} and mods
        /// {a=3,c=4}. When mods win, a becomes 3 and is logged as Modifying, c is added and b is
        /// removed. Otherwise a stays 1 with a conflict, c is still added, and b stays with a
        /// Removing conflict.
        /// </summary>
        private static void MergeAttributes(Element baseElement, Element mods, MergeState mergeState, bool modsResolveConflicts)
        {
            var extraBaseAttributeKeys = baseElement.AttributesDictionary.Keys.Except(mods.AttributesDictionary.Keys).ToList();

            foreach (var modsAttribute in mods.AttributesDictionary)
            {
                var modsAttributeValue = mods.AttributesDictionary[modsAttribute.Key];
                if (baseElement.AttributesDictionary.TryGetValue(modsAttribute.Key, out var baseAttributeValue))
                {
                    // Equal values are skipped with no log entry.
                    if (baseAttributeValue.Equals(modsAttributeValue))
                        continue;
                    if (modsResolveConflicts)
                    {
                        baseElement.AttributesDictionary[modsAttribute.Key] = modsAttributeValue;
                        mergeState.AddLog(new AttributeMergeInfo(baseElement.ElementId, mergeState.GetPath(), MergeStateInfoEvent.Modifying, modsAttribute.Key, baseAttributeValue, modsAttributeValue));
                    }
                    else
                    {
                        mergeState.AddConflict(new AttributeMergeInfo(baseElement.ElementId, mergeState.GetPath(), MergeStateInfoEvent.Modifying, modsAttribute.Key, baseAttributeValue, modsAttributeValue));
                    }
                }
                else
                {
                    // A mods-only attribute is added in both modes.
                    baseElement.AttributesDictionary[modsAttribute.Key] = mods.AttributesDictionary[modsAttribute.Key];
                    mergeState.AddLog(new AttributeMergeInfo(baseElement.ElementId, mergeState.GetPath(), MergeStateInfoEvent.Adding, modsAttribute.Key, null, modsAttributeValue));
                }
            }

            if (!modsResolveConflicts)
            {
                foreach (var attributeKey in extraBaseAttributeKeys)
                {
                    if (baseElement.AttributesDictionary.TryGetValue(attributeKey, out var attributeValue))
                        mergeState.AddConflict(new AttributeMergeInfo(baseElement.ElementId, mergeState.GetPath(), MergeStateInfoEvent.Removing, attributeKey, attributeValue, null));
                }
            }
            else
            {
                foreach (var attributeKey in extraBaseAttributeKeys)
                {
                    if (!baseElement.AttributesDictionary.TryGetValue(attributeKey, out var attributeValue))
                        continue;
                    baseElement.AttributesDictionary.Remove(attributeKey);
                    mergeState.AddLog(new AttributeMergeInfo(baseElement.ElementId, mergeState.GetPath(), MergeStateInfoEvent.Removing, attributeKey, attributeValue, null));
                }
            }
        }
    }
}
