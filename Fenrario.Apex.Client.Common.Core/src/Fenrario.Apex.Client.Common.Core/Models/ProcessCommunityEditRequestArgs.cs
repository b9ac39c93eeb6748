using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Arguments for processing a community edit request
    /// </summary>
    [DataContract( Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Mapping.DataContracts" )]
    public class ProcessCommunityEditRequestArgs : IExtensibleDataObject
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
        /// Boolean value indicating whether we should approve or reject the edit request
        /// </summary>
        [DataMember( IsRequired = false )]
        public bool Approve
        {
            // An omitted element leaves this false, so a request that leaves it out reads as a
            // rejection.
            get;
            set;
        }

        /// <summary>
        /// A comment associated with the request
        /// </summary>
        [DataMember( IsRequired = false )]
        public string Comment
        {
            // Null when the element is omitted.
            get;
            set;
        }

        /// <summary>
        /// The request ID returned from RequestEdit when we originally made the edit request
        /// </summary>
        [DataMember( IsRequired = false )]
        public int RequestIdentifier
        {
            // Zero when the element is omitted.
            get;
            set;
        }
    }
}
