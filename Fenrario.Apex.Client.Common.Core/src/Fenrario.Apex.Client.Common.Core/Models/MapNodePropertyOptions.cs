using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The options that control item inclusion and properties within a MapNode
    /// </summary>
    [DataContract( Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts" )]
    [KnownType( typeof( IntersectionNodePropertyOptions ) )]
    [KnownType( typeof( ImpasseNodePropertyOptions ) )]
    public class MapNodePropertyOptions : PropertyOptions
    {

        /// <summary>
        /// The arcs attached to the node
        /// </summary>
        [DataMember( IsRequired = false )]
        public bool AttachedArcs
        {
            // The KnownType attributes let a member typed as this class carry the intersection or
            // impasse subclasses. Without them, the serializer rejects those instances.
            get;
            set;
        }

        /// <summary>
        /// The options that control item inclusion and properties within a NetworkArc
        /// </summary>
        [DataMember( IsRequired = false )]
        public NetworkArcPropertyOptions AttachedArcsOptions
        {
            // Null when omitted, and set independently of the AttachedArcs flag.
            get;
            set;
        }
    }
}
