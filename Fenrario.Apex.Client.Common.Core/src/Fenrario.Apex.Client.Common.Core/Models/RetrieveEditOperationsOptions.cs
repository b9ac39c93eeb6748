using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The request options for retrieval of edit operations
    /// </summary>
    [DataContract( Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts" )]
    public class RetrieveEditOperationsOptions : IExtensibleDataObject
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
        /// The maximum number of edit operations to return
        /// </summary>
        [DataMember( IsRequired = false )]
        public int MaxNumberOfEditOperations
        {
            // Zero when the element is absent. Nothing in this class checks or limits the value.
            get;
            set;
        }

        /// <summary>
        /// Controls the inclusion of properties in the response.
        /// </summary>
        [DataMember( IsRequired = false )]
        public PropertyInclusionMode PropertyInclusionMode
        {
            // Takes the enum's zero value when omitted, because the member is not required.
            get;
            set;
        }

        /// <summary>
        /// Controls the inclusion and content of properties in the response.
        /// </summary>
        [DataMember( IsRequired = false )]
        public NetworkEditOperationPropertyOptions PropertyOptions
        {
            // Null when omitted, independent of PropertyInclusionMode.
            get;
            set;
        }
    }
}
