using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="DataWarehouseStagedStopQuantity", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Data" +
        "Contracts.DataWarehouse")]
    [KnownType(typeof(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseActualStagedStopQuantity))]
    [KnownType(typeof(Fenrario.Apex.Client.Common.Core.Models.DataWarehousePlannedStagedStopQuantity))]
    public class DataWarehouseStagedStopQuantity : Fenrario.Apex.Client.Common.Core.Models.DomainEntity
    {
        
        [OptionalField()]
        private double CapacityField;
        
        [OptionalField()]
        private string DataWarehouseStagedStopQuantityServiceType_TypeField;
        
        [OptionalField()]
        private double QuantityField;
        
        [OptionalField()]
        private double RunningQuantityAfterField;
        
        [OptionalField()]
        private string UnitTypeField;
        
        [DataMember()]
        public double Capacity
        {
            get
            {
                return this.CapacityField;
            }
            set
            {
                this.CapacityField = value;
            }
        }
        
        [DataMember()]
        public string DataWarehouseStagedStopQuantityServiceType_Type
        {
            get
            {
                return this.DataWarehouseStagedStopQuantityServiceType_TypeField;
            }
            set
            {
                this.DataWarehouseStagedStopQuantityServiceType_TypeField = value;
            }
        }
        
        [DataMember()]
        public double Quantity
        {
            get
            {
                return this.QuantityField;
            }
            set
            {
                this.QuantityField = value;
            }
        }
        
        [DataMember()]
        public double RunningQuantityAfter
        {
            get
            {
                return this.RunningQuantityAfterField;
            }
            set
            {
                this.RunningQuantityAfterField = value;
            }
        }
        
        [DataMember()]
        public string UnitType
        {
            get
            {
                return this.UnitTypeField;
            }
            set
            {
                this.UnitTypeField = value;
            }
        }
        
        [DataMember()]
        public Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStopQuantityServiceType Type
        {
            get
            {
                Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStopQuantityServiceType _enumValue;
                if (Enum.TryParse(this.DataWarehouseStagedStopQuantityServiceType_Type, out _enumValue))
                {
                    return _enumValue;
                }
                return default(Fenrario.Apex.Client.Common.Core.Models.DataWarehouseStagedStopQuantityServiceType);
            }
            set
            {
                this.DataWarehouseStagedStopQuantityServiceType_Type = value.ToString();
            }
        }
    }
}
