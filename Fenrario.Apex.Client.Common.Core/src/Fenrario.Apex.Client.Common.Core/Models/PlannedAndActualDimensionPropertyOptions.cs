using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "PlannedAndActualDimensionPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class PlannedAndActualDimensionPropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DataWarehousePlannedAndActualType_PlannedAndActual property.
        /// </summary>
        /// <value><c>true</c> if DataWarehousePlannedAndActualType_PlannedAndActual given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DataWarehousePlannedAndActualType_PlannedAndActual {
            // This is the only storage; PlannedAndActual reads and writes through this property.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the PlannedAndActual property.
        /// </summary>
        /// <value><c>true</c> if PlannedAndActual given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool PlannedAndActual {
            // Both properties are DataMembers over one value, so the flag is written twice. With
            // no Order set, members are read alphabetically. When both elements arrive,
            // PlannedAndActual is set last and its value wins.
            get { return DataWarehousePlannedAndActualType_PlannedAndActual; }
            set { DataWarehousePlannedAndActualType_PlannedAndActual = value; }
        }
    }
}
