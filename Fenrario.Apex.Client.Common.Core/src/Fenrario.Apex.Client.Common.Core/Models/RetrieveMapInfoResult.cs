using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The result of a map record read request
    /// </summary>
    [DataContract( Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts" )]
    public class RetrieveMapInfoResult : IExtensibleDataObject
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
        /// The version of the edits within the map
        /// </summary>
        [DataMember( IsRequired = false )]
        public int MapEditsVersion
        {
            // Zero when omitted. Unlike the other two versions, this one is an integer.
            get;
            set;
        }

        /// <summary>
        /// The version of the map schema
        /// </summary>
        [DataMember( IsRequired = false )]
        public string MapSchemaVersion
        {
            // Kept as a string, so no format is checked on read. Null when omitted.
            get;
            set;
        }

        /// <summary>
        /// The map version defined by the base map data set
        /// </summary>
        [DataMember( IsRequired = false )]
        public string MapVersion
        {
            get;
            set;
        }
    }
}
