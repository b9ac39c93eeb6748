/*
 * Carries five boolean flags for a staged stop quantity: Capacity, Quantity, RunningQuantityAfter,
 * Type and UnitType. They are exchanged under the data contract StagedStopQuantityPropertyOptions.
 * Each flag is a private field behind a get/set property. The serializer writes any members of
 * DomainEntityPropertyOptions first, then these five in alphabetical order.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// Specifies the properties of the <see cref="T:Fenrario.Apex.Core.DataWarehouse.StagedStopQuantity" />
    /// domain class that should be populated when the data is fetched.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="StagedStopQuantityPropertyOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routin" +
        "g.DataContracts.DataWarehouse")]
    [System.SerializableAttribute()]
    public class StagedStopQuantityPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions {
        
        /// <summary>
        /// Like the four fields after it, this one is marked OptionalField. Binary data missing any
        /// of them still loads, with false in that place.
        /// </summary>
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CapacityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool QuantityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RunningQuantityAfterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UnitTypeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Capacity {
            get {
                return this.CapacityField;
            }
            set {
                this.CapacityField = value;
            }
        }
        
        /// <summary>
        /// Quantity and RunningQuantityAfter are independent flags. Turning one on leaves the other
        /// at whatever value it already had.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Quantity {
            get {
                return this.QuantityField;
            }
            set {
                this.QuantityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RunningQuantityAfter {
            get {
                return this.RunningQuantityAfterField;
            }
            set {
                this.RunningQuantityAfterField = value;
            }
        }
        
        /// <summary>
        /// The element is named Type, exactly as the property, because DataMember sets no Name.
        /// Renaming the property therefore changes the contract the other side expects.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
            }
        }
        
        /// <summary>
        /// UnitType sorts after Type alphabetically, so the serializer writes it last of the five.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UnitType {
            get {
                return this.UnitTypeField;
            }
            set {
                this.UnitTypeField = value;
            }
        }
    }
}
#pragma warning restore 1591
