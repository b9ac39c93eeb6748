using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The options that control item inclusion and properties within a CalculateDistanceByJurisdictionResult
    /// </summary>
    [DataContract( Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts" )]
    public class CalculateDistanceByJurisdictionResultPropertyOptions : PropertyOptions
    {

        /// <summary>
        /// The jurisdiction distances associated with the result
        /// </summary>
        [DataMember( IsRequired = false )]
        public JurisdictionDistancePropertyOptions JurisdictionDistancesOptions
        {
            // Null when omitted. Setting it is the only way the Path flag of
            // JurisdictionDistancePropertyOptions is sent with this result.
            get;
            set;
        }
    }
}
