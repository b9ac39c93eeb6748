using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "RouteInfoDimensionPropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class RouteInfoDimensionPropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the CeaseDispatchUsed property.
        /// </summary>
        /// <value><c>true</c> if CeaseDispatchUsed given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool CeaseDispatchUsed {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DataWarehousePlannedAndActualType_PlannedAndActual property.
        /// </summary>
        /// <value><c>true</c> if DataWarehousePlannedAndActualType_PlannedAndActual given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DataWarehousePlannedAndActualType_PlannedAndActual {
            // Each flag is serialized under its property name. Renaming this property or its short
            // alias changes the contract the other side reads.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceType property.
        /// </summary>
        /// <value><c>true</c> if DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceType {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceType property.
        /// </summary>
        /// <value><c>true</c> if DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceType {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DataWarehouseTimeVarianceType_RouteEndTimeVarianceType property.
        /// </summary>
        /// <value><c>true</c> if DataWarehouseTimeVarianceType_RouteEndTimeVarianceType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DataWarehouseTimeVarianceType_RouteEndTimeVarianceType {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DataWarehouseTimeVarianceType_RouteStartTimeVarianceType property.
        /// </summary>
        /// <value><c>true</c> if DataWarehouseTimeVarianceType_RouteStartTimeVarianceType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DataWarehouseTimeVarianceType_RouteStartTimeVarianceType {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the RouteDataTransferUsed property.
        /// </summary>
        /// <value><c>true</c> if RouteDataTransferUsed given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RouteDataTransferUsed {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the PlannedAndActual property.
        /// </summary>
        /// <value><c>true</c> if PlannedAndActual given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool PlannedAndActual {
            // This alias has no storage of its own. Reading or setting it reads or sets
            // DataWarehousePlannedAndActualType_PlannedAndActual, so the two always agree. Both
            // are data members, so both names are written with the same value.
            get { return DataWarehousePlannedAndActualType_PlannedAndActual; }
            // When a message carries both names, DataContractSerializer applies members in
            // alphabetical order. This name is therefore set after the long one and wins if the
            // two differ.
            set { DataWarehousePlannedAndActualType_PlannedAndActual = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the RouteArrivalTimeVarianceType property.
        /// </summary>
        /// <value><c>true</c> if RouteArrivalTimeVarianceType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RouteArrivalTimeVarianceType {
            // This is an alias for DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceType,
            // with the same rules as PlannedAndActual. It also sorts after the long name, so its
            // value is applied last when both arrive.
            get { return DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceType; }
            set { DataWarehouseTimeVarianceType_RouteArrivalTimeVarianceType = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the RouteDepartureTimeVarianceType property.
        /// </summary>
        /// <value><c>true</c> if RouteDepartureTimeVarianceType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RouteDepartureTimeVarianceType {
            // This is an alias for DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceType,
            // and its value is applied last when both names arrive.
            get { return DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceType; }
            set { DataWarehouseTimeVarianceType_RouteDepartureTimeVarianceType = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the RouteEndTimeVarianceType property.
        /// </summary>
        /// <value><c>true</c> if RouteEndTimeVarianceType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RouteEndTimeVarianceType {
            // This is an alias for DataWarehouseTimeVarianceType_RouteEndTimeVarianceType, and its
            // value is applied last when both names arrive.
            get { return DataWarehouseTimeVarianceType_RouteEndTimeVarianceType; }
            set { DataWarehouseTimeVarianceType_RouteEndTimeVarianceType = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to include the RouteStartTimeVarianceType property.
        /// </summary>
        /// <value><c>true</c> if RouteStartTimeVarianceType given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RouteStartTimeVarianceType {
            // This is an alias for DataWarehouseTimeVarianceType_RouteStartTimeVarianceType, and
            // its value is applied last when both names arrive.
            get { return DataWarehouseTimeVarianceType_RouteStartTimeVarianceType; }
            set { DataWarehouseTimeVarianceType_RouteStartTimeVarianceType = value; }
        }
    }
}
