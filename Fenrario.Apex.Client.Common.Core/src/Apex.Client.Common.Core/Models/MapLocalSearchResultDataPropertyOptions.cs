using System.ComponentModel;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The options that control item inclusion and properties within a MapLocalSearchResultData
    /// </summary>
    [DataContract( Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts" )]
    public class MapLocalSearchResultDataPropertyOptions : PropertyOptions
    {

        /// <summary>
        /// The address formatted of the local search result
        /// </summary>
        [DataMember( IsRequired = false )]
        public bool AddressFormatted
        {
            // Each flag here is optional and reads as false when the element is absent. The
            // property name is the wire name, so renaming a property breaks matching with the
            // server contract.
            get;
            set;
        }

        /// <summary>
        /// The description of the local search result
        /// </summary>
        [DataMember( IsRequired = false )]
        public bool Description
        {
            get;
            set;
        }

        /// <summary>
        /// The location of the local search result
        /// </summary>
        [DataMember( IsRequired = false )]
        public bool Location
        {
            get;
            set;
        }

        /// <summary>
        /// The phone number of the local search result
        /// </summary>
        [DataMember( IsRequired = false )]
        public bool PhoneNumber
        {
            get;
            set;
        }
    }
}
