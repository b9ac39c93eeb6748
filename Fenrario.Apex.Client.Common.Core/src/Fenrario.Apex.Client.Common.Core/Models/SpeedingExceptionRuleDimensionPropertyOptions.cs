using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "SpeedingExceptionRuleDimensionPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class SpeedingExceptionRuleDimensionPropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DataWarehouseResourceEventType_EventType property.
        /// </summary>
        /// <value><c>true</c> if DataWarehouseResourceEventType_EventType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DataWarehouseResourceEventType_EventType {
            // This is also the storage behind EventType.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the ResourceExceptionRule_RuleType_RuleType property.
        /// </summary>
        /// <value><c>true</c> if ResourceExceptionRule_RuleType_RuleType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool ResourceExceptionRule_RuleType_RuleType {
            // This is also the storage behind RuleType.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the RuleDescription property.
        /// </summary>
        /// <value><c>true</c> if RuleDescription given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RuleDescription {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the RuleIdentifier property.
        /// </summary>
        /// <value><c>true</c> if RuleIdentifier given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RuleIdentifier {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the EventType property.
        /// </summary>
        /// <value><c>true</c> if EventType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EventType {
            // EventType has no storage of its own. It reads and writes
            // DataWarehouseResourceEventType_EventType, so setting either flag sets both. Both are
            // data members, so the value is serialized twice. When reading, the member that comes
            // later in the default alphabetical order, EventType, decides the result.
            get { return DataWarehouseResourceEventType_EventType; }
            set { DataWarehouseResourceEventType_EventType = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the RuleType property.
        /// </summary>
        /// <value><c>true</c> if RuleType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RuleType {
            // RuleType shares its value with ResourceExceptionRule_RuleType_RuleType in the same
            // way. RuleType sorts later, so its serialized value is the one kept on
            // deserialization.
            get { return ResourceExceptionRule_RuleType_RuleType; }
            set { ResourceExceptionRule_RuleType_RuleType = value; }
        }
    }
}
