using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The options that control item inclusion and properties within a IntersectionNode
    /// </summary>
    [DataContract( Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts" )]
    public class IntersectionNodePropertyOptions : MapNodePropertyOptions
    {

        /// <summary>
        /// The turns leaving the node with penalties
        /// </summary>
        [DataMember( IsRequired = false )]
        public bool PenalizedTurns
        {
            // Also carries AttachedArcs and AttachedArcsOptions from MapNodePropertyOptions. This
            // flag reads as false when omitted.
            get;
            set;
        }
    }
}
