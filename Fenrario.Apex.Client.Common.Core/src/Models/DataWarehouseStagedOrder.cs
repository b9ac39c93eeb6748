using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;


namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="DataWarehouseStagedOrder", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataCon" +
        "tracts.DataWarehouse")]
    public class DataWarehouseStagedOrder : Fenrario.Apex.Client.Common.Core.Models.DomainEntity
    {
        
        [OptionalField()]
        private double CostNonTransportationField;
        
        [OptionalField()]
        private long IsOffDayCountField;
        
        [OptionalField()]
        private double NetRevenueField;
        
        [DataMember()]
        public double CostNonTransportation
        {
            get
            {
                return this.CostNonTransportationField;
            }
            set
            {
                this.CostNonTransportationField = value;
            }
        }
        
        [DataMember()]
        public long IsOffDayCount
        {
            get
            {
                return this.IsOffDayCountField;
            }
            set
            {
                this.IsOffDayCountField = value;
            }
        }
        
        [DataMember()]
        public double NetRevenue
        {
            get
            {
                return this.NetRevenueField;
            }
            set
            {
                this.NetRevenueField = value;
            }
        }
    }
}
