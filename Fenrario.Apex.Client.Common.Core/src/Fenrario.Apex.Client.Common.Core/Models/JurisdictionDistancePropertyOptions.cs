using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The options that control item inclusion and properties within a JurisdictionDistances
    /// </summary>
    [DataContract( Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts" )]
    public class JurisdictionDistancePropertyOptions : PropertyOptions
    {

        /// <summary>
        /// The path associated with the jurisdiction distances
        /// </summary>
        [DataMember( IsRequired = false )]
        public bool Path
        {
            // Optional member. It reads as false whenever the element is absent from the message.
            get;
            set;
        }
    }
}
