using System;
using System.Runtime.Serialization;
namespace Fenrario.Apex.Client.Common.Core.Models {
    [Serializable]
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DataWarehouseStagedRouteCost", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts.DataWarehouse")]
    [KnownType(typeof(DataWarehouseActualStagedRouteCost))]
    [KnownType(typeof(DataWarehousePlannedStagedRouteCost))]
    public class DataWarehouseStagedRouteCost : DataTransferObject {

        [OptionalField()]
        private String DataWarehouseCostType_CostTypeField;

        [OptionalField()]
        private Double PlannedCostField;

        [DataMember()]
        public String DataWarehouseCostType_CostType {
            get {
                return this.DataWarehouseCostType_CostTypeField;
            }
            set {
                this.DataWarehouseCostType_CostTypeField = value;
            }
        }

        [DataMember()]
        public Double PlannedCost {
            get {
                return this.PlannedCostField;
            }
            set {
                this.PlannedCostField = value;
            }
        }

        [DataMember()]
        public DataWarehouseCostType CostType {
            get {
                DataWarehouseCostType result;
                Enum.TryParse<DataWarehouseCostType>(this.DataWarehouseCostType_CostType, out result);
                return result;
            }
            set {
                this.DataWarehouseCostType_CostType = value.ToString();
            }
        }
    }
}
