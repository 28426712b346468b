/*
 * Holds the running path, the full log and the open conflicts of one merge. EnterElement appends
 * ':' and the name, and ExitElement cuts at the last ':', so from an empty start "manifest" gives
 * ":manifest" and the exit returns to "". A conflict goes into both lists. ResolveConflict removes
 * matches only from Conflicts, so the log keeps them.
 */
using System;
using System.Collections.Generic;

namespace Unity.Android.GradleProject.Manifest
{
    internal class MergeState
    {
        internal const string PathSeparator = ":";

        private string m_Path = string.Empty;
        private readonly List<MergeStateInfo> m_Log = new List<MergeStateInfo>();
        private readonly List<MergeStateInfo> m_Conflicts = new List<MergeStateInfo>();
        internal IReadOnlyList<MergeStateInfo> Log => m_Log;
        internal IReadOnlyList<MergeStateInfo> Conflicts => m_Conflicts;

        internal string GetPath() => m_Path;
        internal string GetPath(string name) => m_Path + PathSeparator + name;

        internal void EnterElement(string name) => m_Path = GetPath(name);
        internal void ExitElement() => m_Path = m_Path.Substring(0,m_Path.LastIndexOf(PathSeparator));

        internal void AddLog(MergeStateInfo info) => m_Log.Add(info);
        internal void AddConflict(MergeStateInfo info)
        {
            info.Conflict = true;
            m_Conflicts.Add(info);
            AddLog(info);
        }
        internal void ResolveConflict(int elementId) => m_Conflicts.RemoveAll(c => c.ElementId == elementId);
        /// <summary>
        /// Matches on both id and event, so a Removing conflict with the same id survives.
        /// </summary>
        internal void ResolveConflict(int elementId, MergeStateInfoEvent infoEvent) => m_Conflicts.RemoveAll(c => c.Event == infoEvent && c.ElementId == elementId);
        internal void ResolveConflict(string content) => m_Conflicts.RemoveAll(c => c is CustomElementMergeInfo info && info.Content.Equals(content));
    }
}
