/*
 * Holds three independent true/false flags for a staged order, named CostNonTransportation,
 * IsOffDayCount and NetRevenue, exchanged as the data contract StagedOrderPropertyOptions. Each
 * flag lives in a private field behind a plain get/set property. DataContractSerializer reads and
 * writes the properties, while [Serializable] binary serialization uses the fields. The flags can
 * be set in any combination and order.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// Specifies the properties of the <see cref="T:Fenrario.Apex.Core.DataWarehouse.StagedOrder" />
    /// domain class that should be populated when the data is fetched.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StagedOrderPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routin" +
        "g.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class StagedOrderPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {
        
        /// <summary>
        /// OptionalField lets a binary stream that lacks this field still load. The flag then stays
        /// false, and the same holds for the two fields below.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CostNonTransportationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsOffDayCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetRevenueField;
        
        /// <summary>
        /// DataMember gives no Name, so the property name is the element name on the wire, and
        /// renaming it changes the contract. Members are written after those of
        /// DomainEntityPropertyOptions, in alphabetical order.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CostNonTransportation {
            get {
                return this.CostNonTransportationField;
            }
            set {
                this.CostNonTransportationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsOffDayCount {
            get {
                return this.IsOffDayCountField;
            }
            set {
                this.IsOffDayCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetRevenue {
            get {
                return this.NetRevenueField;
            }
            set {
                this.NetRevenueField = value;
            }
        }
    }
}
#pragma warning restore 1591
