using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// Represents options to get or not the property
    /// </summary>
    [Serializable]
    [DataContract(Name = "DataWarehouseRoutePropertyOptions", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.DataContracts.DataWarehouse")]
    public class DataWarehouseRoutePropertyOptions : DomainEntityPropertyOptions {

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the DataWarehouseRouteInternalKey property.
        /// </summary>
        /// <value><c>true</c> if DataWarehouseRouteInternalKey given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool DataWarehouseRouteInternalKey {
            // Each flag is sent as a data member under its property name, so renaming one changes
            // the name on the wire that the server type with this contract name and namespace
            // expects. All flags start false, and unlike Status in the integration status options,
            // no flag here forwards to another.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the Description property.
        /// </summary>
        /// <value><c>true</c> if Description given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool Description {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the EquipmentClasses property.
        /// </summary>
        /// <value><c>true</c> if EquipmentClasses given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EquipmentClasses {
            // The equipment flags are independent. Setting EquipmentIds does not also request
            // EquipmentDescriptions, EquipmentClasses or the equipment type values, so set each
            // one that is needed.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the EquipmentDescriptions property.
        /// </summary>
        /// <value><c>true</c> if EquipmentDescriptions given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EquipmentDescriptions {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the EquipmentIds property.
        /// </summary>
        /// <value><c>true</c> if EquipmentIds given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EquipmentIds {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the EquipmentTypeDescriptions property.
        /// </summary>
        /// <value><c>true</c> if EquipmentTypeDescriptions given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EquipmentTypeDescriptions {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the EquipmentTypeIds property.
        /// </summary>
        /// <value><c>true</c> if EquipmentTypeIds given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool EquipmentTypeIds {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the RegionIdentifier property.
        /// </summary>
        /// <value><c>true</c> if RegionIdentifier given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RegionIdentifier {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the RouteDate property.
        /// </summary>
        /// <value><c>true</c> if RouteDate given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RouteDate {
            // RouteDate and StartTime are separate flags, and requesting one does not bring the
            // other.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the RouteIdentifier property.
        /// </summary>
        /// <value><c>true</c> if RouteIdentifier given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool RouteIdentifier {
            // RouteIdentifier, RegionIdentifier and ScenarioIdentifier are not linked to
            // DataWarehouseRouteInternalKey or Description; each must be set on its own.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the ScenarioIdentifier property.
        /// </summary>
        /// <value><c>true</c> if ScenarioIdentifier given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool ScenarioIdentifier {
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
        /// Gets or sets a value indicating whether to inlcude the WorkerIds property.
        /// </summary>
        /// <value><c>true</c> if WorkerIds given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool WorkerIds {
            // As with equipment, the worker flags are independent, so WorkerIds alone does not
            // request names or type values.
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the WorkerNames property.
        /// </summary>
        /// <value><c>true</c> if WorkerNames given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool WorkerNames {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the WorkerTypeDescriptions property.
        /// </summary>
        /// <value><c>true</c> if WorkerTypeDescriptions given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool WorkerTypeDescriptions {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether to inlcude the WorkerTypeIds property.
        /// </summary>
        /// <value><c>true</c> if WorkerTypeIds given, otherwise <c>false</c>.</value>
        [DataMember]
        public bool WorkerTypeIds {
            get;
            set;
        }
    }
}
