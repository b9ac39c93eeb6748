using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "DataWarehouseIntegrationStatusPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class DataWarehouseIntegrationStatusPropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the EndTime property.
        /// </summary>
        /// <value><c>true</c> if EndTime given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EndTime {
            // Every flag here starts false, so a new instance asks for none of these properties.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the IntegrationStatus_Status property.
        /// </summary>
        /// <value><c>true</c> if IntegrationStatus_Status given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool IntegrationStatus_Status {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the StartTime property.
        /// </summary>
        /// <value><c>true</c> if StartTime given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool StartTime {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the Status property.
        /// </summary>
        /// <value><c>true</c> if Status given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool Status {
            // Status has no storage of its own and reads and writes IntegrationStatus_Status, so
            // the two always hold the same value. Both are serialized, and whichever is read last
            // during deserialization sets the shared value.
            get { return IntegrationStatus_Status; }
            set { IntegrationStatus_Status = value; }
        }
    }
}
