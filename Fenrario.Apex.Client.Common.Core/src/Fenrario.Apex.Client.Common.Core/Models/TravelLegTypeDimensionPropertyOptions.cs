namespace Fenrario.Apex.Client.Common.Core.Models
{
using Fenrario.Apex.Client.Common.Foundation;
using System;
using System.Diagnostics;
    
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelLegTypeDimensionPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShare" +
        "d.DataContracts.DataWarehouse")]
    public class TravelLegTypeDimensionPropertyOptions : DomainEntityPropertyOptions {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DataWarehouseTravelLegTypeDimension_TravelLegType_TypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DataWarehouseTravelLegTypeDimension_TravelLegType_Type {
            get {
                return this.DataWarehouseTravelLegTypeDimension_TravelLegType_TypeField;
            }
            set {
                this.DataWarehouseTravelLegTypeDimension_TravelLegType_TypeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type {
            get {
                return this.DataWarehouseTravelLegTypeDimension_TravelLegType_Type;
            }
            set {
                this.DataWarehouseTravelLegTypeDimension_TravelLegType_Type = value;
            }
        }
    }
}
