using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The options to control inclusion and property level filters for impasse and intersection nodes
    /// </summary>
    [DataContract( Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts" )]
    public class RetrieveNodesDetailOptions : IExtensibleDataObject
    {

        /// <summary>
        /// Gets or sets the data of members not known to this contract.
        /// </summary>
        public ExtensionDataObject ExtensionData
        {
            get;
            set;
        }

        /// <summary>
        /// Controls the inclusion of impasse node properties in the response.
        /// </summary>
        [DataMember( IsRequired = false )]
        public PropertyInclusionMode ImpasseNodePropertyInclusionMode
        {
            // Impasse and intersection nodes each have their own mode and options pair. Setting
            // one pair leaves the other's values unchanged.
            get;
            set;
        }

        /// <summary>
        /// Controls the inclusion and content of impasse node properties in the response.
        /// </summary>
        [DataMember( IsRequired = false )]
        public ImpasseNodePropertyOptions ImpasseNodePropertyOptions
        {
            // Null when the element is omitted.
            get;
            set;
        }

        /// <summary>
        /// Controls the inclusion of a intersection node's properties in the response.
        /// </summary>
        [DataMember( IsRequired = false )]
        public PropertyInclusionMode IntersectionNodePropertyInclusionMode
        {
            get;
            set;
        }

        /// <summary>
        /// Controls the inclusion and content of intersection node properties in the response.
        /// </summary>
        [DataMember( IsRequired = false )]
        public IntersectionNodePropertyOptions IntersectionNodePropertyOptions
        {
            // IntersectionNodePropertyOptions derives from MapNodePropertyOptions, so besides
            // PenalizedTurns this also carries AttachedArcs and AttachedArcsOptions. Null when
            // omitted.
            get;
            set;
        }
    }
}
