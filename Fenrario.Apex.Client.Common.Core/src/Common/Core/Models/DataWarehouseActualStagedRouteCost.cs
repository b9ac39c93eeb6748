using System;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models {
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseActualStagedRouteCost", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts.DataWarehouse")]
    public class DataWarehouseActualStagedRouteCost : DataWarehouseStagedRouteCost {

        [OptionalField()]
        private Double ActualCostField;

        [DataMember()]
        public Double ActualCost {
            get {
                return this.ActualCostField;
            }
            set {
                this.ActualCostField = value;
            }
        }
    }
}
