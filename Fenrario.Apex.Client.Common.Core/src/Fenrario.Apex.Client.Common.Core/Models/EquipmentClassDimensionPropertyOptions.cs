using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "EquipmentClassDimensionPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class EquipmentClassDimensionPropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the EquipmentClassification_Class property.
        /// </summary>
        /// <value><c>true</c> if EquipmentClassification_Class given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EquipmentClassification_Class {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the Class property.
        /// </summary>
        /// <value><c>true</c> if Class given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool Class {
            // Class has no storage of its own and reads EquipmentClassification_Class. Both are
            // data members, so a serialized message carries the same flag twice.
            get { return EquipmentClassification_Class; }
            // Setting Class overwrites EquipmentClassification_Class, so on deserialization
            // whichever of the two is read last wins.
            set { EquipmentClassification_Class = value; }
        }
    }
}
