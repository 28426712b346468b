/*
 * Models a queries element that holds package, intent and provider child lists and an attribute
 * container that defines no attributes of its own. Copying clones each list through Utils and
 * binds a new container to the copy.
 */
using System.Collections.Generic;
namespace Unity.Android.GradleProject.Manifest
{
    internal sealed class Queries : Element
    {
        public AttributesContainer Attributes {get;}

        public List<Package> PackageList {get;internal set;}

        /// <summary>
        /// Holds Intent elements, a type separate from the IntentFilter lists kept by Provider,
        /// Receiver and Service.
        /// </summary>
        public List<Intent> IntentList {get;internal set;}

        public List<Provider> ProviderList {get;internal set;}

        public Queries() : base("queries")
        {
            Attributes = new AttributesContainer(this);
            PackageList = new List<Package>();
            IntentList = new List<Intent>();
            ProviderList = new List<Provider>();
        }

        public Queries(Queries queries) : base(queries)
        {
            Attributes = new AttributesContainer(this);
            PackageList = Utils.CloneElementsList(queries.PackageList);
            IntentList = Utils.CloneElementsList(queries.IntentList);
            ProviderList = Utils.CloneElementsList(queries.ProviderList);
        }

        public override Element Clone()
        {
            return new Queries(this);
        }

        /// <summary>
        /// Adds nothing to BaseAttributesContainer, so Attributes here carries only what the base
        /// container provides.
        /// </summary>
        public sealed class AttributesContainer : BaseAttributesContainer
        {
            internal AttributesContainer(Element parent) : base(parent)
            {
            }
        }
    }
}
