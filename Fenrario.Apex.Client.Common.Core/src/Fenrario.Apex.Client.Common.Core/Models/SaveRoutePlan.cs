/*
 * Carries a region context, route arguments and options as a data contract under the shown name
 * and namespace. Unknown elements read during deserialization are kept in ExtensionData so they
 * are written back out.
 */
using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [Serializable]
    [DataContract( Name = "SaveRoutePlan", Namespace = "http://fenrario.com/apex/" )]
    public class SaveRoutePlan : IExtensibleDataObject
    {
        /// <summary>
        /// Excluded from [Serializable] binary serialization because it only holds data-contract
        /// extension data.
        /// </summary>
        [NonSerialized]
        private ExtensionDataObject         extensionDataField;

        /// <summary>
        /// [OptionalField] lets serialized streams lacking this field still deserialize, leaving it
        /// null; the next two fields behave the same way.
        /// </summary>
        [OptionalField]
        private RegionContext               regionContextField;

        [OptionalField]
        private SaveRoutePlanRouteArgs      routeArgsField;

        [OptionalField]
        private SaveRoutePlanOptions        optionsField;

        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }

        [DataMember]
        public RegionContext regionContext
        {
            get { return regionContextField; }
            set { regionContextField = value; }
        }

        [DataMember]
        public SaveRoutePlanRouteArgs routeArgs
        {
            get { return routeArgsField; }
            set { routeArgsField = value; }
        }

        /// <summary>
        /// Members without Order are written first, alphabetically, so the element order is
        /// regionContext, routeArgs, then options.
        /// </summary>
        [DataMember( Order = 2 )]
        public SaveRoutePlanOptions options
        {
            get { return optionsField; }
            set { optionsField = value; }
        }
    }
}
