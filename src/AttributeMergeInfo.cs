/*
 * Records one attribute change found during a merge: the attribute name with its old and new
 * values. It renders the change as a log line, prefixed "Conflict: " when flagged.
 */
using System;

namespace Unity.Android.GradleProject.Manifest
{
    internal class AttributeMergeInfo: MergeStateInfo
    {
        private string NewValue { get; }
        private string PreviousValue { get; }
        private string AttributeName { get; }

        /// <summary>
        /// Merger passes null as oldValue for additions and null as newValue for removals; each
        /// event's message reads only the value that event has.
        /// </summary>
        internal AttributeMergeInfo(int elementId, string path, MergeStateInfoEvent infoEvent, string attribute, string oldValue, string newValue) : base(elementId, path, infoEvent)
        {
            AttributeName = attribute;
            PreviousValue = oldValue;
            NewValue = newValue;
        }

        internal override string GenerateLogMessage()
        {
            var conflict = Conflict ? "Conflict: " : "";

            switch (Event)
            {
                case MergeStateInfoEvent.Adding:
                    return conflict + "Adding attribute: " + AttributeName + " with value: " + NewValue + " to parent: " +  Path;
                case MergeStateInfoEvent.Removing:
                    return conflict + "Removing attribute: " + AttributeName + " with value: " + PreviousValue + " from parent: " +  Path;
                case MergeStateInfoEvent.Modifying:
                    return conflict + "Modifying attribute: " + AttributeName + " with previous value: " + PreviousValue + " to new value: " + NewValue + " in parent: " + Path;
            }

            // Returned only for an event value the switch doesn't cover.
            return "Unable to generate log while working with Attribute: " + AttributeName + " in Element: " + Path;
        }
    }
}
