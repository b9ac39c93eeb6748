using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0"), Serializable, DataContract(Name = "CustomerPlanningLicenseInfo", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Query.DataContracts")]
    public class CustomerPlanningLicenseInfo : IExtensibleDataObject
    {
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        [OptionalField]
        private Int64 LicensedModelingVehiclesField;
        [OptionalField]
        private Int64 LicensedOperationalVehiclesField;
        [OptionalField]
        private DateTime PlanningTermStartDateField;
        [OptionalField]
        private Int64 UsedModelingVehiclesField;
        [OptionalField]
        private Int64 UsedOperationalVehiclesField;
        public ExtensionDataObject ExtensionData
        {
            get { return extensionDataField; }
            set { extensionDataField = value; }
        }
        [DataMember]
        public Int64 LicensedModelingVehicles
        {
            get { return LicensedModelingVehiclesField; }
            set { LicensedModelingVehiclesField = value; }
        }
        [DataMember]
        public Int64 LicensedOperationalVehicles
        {
            get { return LicensedOperationalVehiclesField; }
            set { LicensedOperationalVehiclesField = value; }
        }
        [DataMember]
        public DateTime PlanningTermStartDate
        {
            get { return PlanningTermStartDateField; }
            set { PlanningTermStartDateField = value; }
        }
        [DataMember]
        public Int64 UsedModelingVehicles
        {
            get { return UsedModelingVehiclesField; }
            set { UsedModelingVehiclesField = value; }
        }
        [DataMember]
        public Int64 UsedOperationalVehicles
        {
            get { return UsedOperationalVehiclesField; }
            set { UsedOperationalVehiclesField = value; }
        }
    }
}
