/*
 * Models a compatible-screens element that holds a list of screen children. It has no typed
 * attributes of its own. Construction and cloning follow the shared pattern: an empty list by
 * default, and a deep-cloned list plus a rebuilt container in the copy constructor.
 */
using System.Collections.Generic;

namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class CompatibleScreens : Element
    {
        public List<Screen> ScreenList { get; internal set; }

        public AttributesContainer Attributes { get; }

        /// <summary>
        /// Here the container is created before the list, unlike most elements; the two assignments
        /// do not depend on each other.
        /// </summary>
        public CompatibleScreens() : base("compatible-screens")
        {
            Attributes = new AttributesContainer(this);
            ScreenList = new List<Screen>();
        }

        public CompatibleScreens(CompatibleScreens compatibleScreens) : base(compatibleScreens)
        {
            Attributes = new AttributesContainer(this);
            ScreenList = Utils.CloneElementsList(compatibleScreens.ScreenList);
        }

        public override Element Clone()
        {
            return new CompatibleScreens(this);
        }

        /// <summary>
        /// The container is empty, so any attribute on this element has to be set through the
        /// custom-attribute methods.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            internal AttributesContainer(Element parent) : base(parent)
            {
            }
        }
    }
}
