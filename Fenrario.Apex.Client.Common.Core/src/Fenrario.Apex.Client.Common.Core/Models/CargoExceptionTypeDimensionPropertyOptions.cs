using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "CargoExceptionTypeDimensionPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class CargoExceptionTypeDimensionPropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DataWarehouseCargoExceptionType_Type property.
        /// </summary>
        /// <value><c>true</c> if DataWarehouseCargoExceptionType_Type given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DataWarehouseCargoExceptionType_Type {
            // Backing value shared with Type below; false, the default, leaves the property out.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the Type property.
        /// </summary>
        /// <value><c>true</c> if Type given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool Type {
            // Type is an alias for DataWarehouseCargoExceptionType_Type, so setting either changes
            // both, and because both are data members the same value is serialized under both
            // names.
            get { return DataWarehouseCargoExceptionType_Type; }
            set { DataWarehouseCargoExceptionType_Type = value; }
        }
    }
}
