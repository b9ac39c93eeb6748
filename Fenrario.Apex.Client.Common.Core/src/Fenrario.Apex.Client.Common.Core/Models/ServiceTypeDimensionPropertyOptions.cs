namespace Fenrario.Apex.Client.Common.Core.Models
{
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceTypeDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared.Dat" +
        "aContracts.DataWarehouse")]
    public class ServiceTypeDimensionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseServiceType_TypeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopActionType_ServiceTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseServiceType_Type {
            get {
                return this.DataWarehouseServiceType_TypeField;
            }
            set {
                this.DataWarehouseServiceType_TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopActionType_ServiceType {
            get {
                return this.StopActionType_ServiceTypeField;
            }
            set {
                this.StopActionType_ServiceTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type {
            get {
                return this.DataWarehouseServiceType_Type;
            }
            set {
                this.DataWarehouseServiceType_Type = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceType {
            get {
                return this.StopActionType_ServiceType;
            }
            set {
                this.StopActionType_ServiceType = value;
            }
        }
    }
}
