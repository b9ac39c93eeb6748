/*
 * Holds one order's key together with four strings recording previous delivery days, delivery
 * weeks, origin and territory. Every value passes unchanged through a property to its backing
 * field. No parsing or validation of the strings happens here, so their format is whatever the
 * producer wrote. The contract Name and Namespace fix how the object appears in XML and must match
 * the peer. ExtensionData carries any members this class lacks through a read-and-write cycle.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RecurringOrderDaysAndWeeksData", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Routing")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class RecurringOrderDaysAndWeeksData : object, global::System.Runtime.Serialization.IExtensibleDataObject
    {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Stays 0 if never assigned, because it is a non-nullable long.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OrderEntityKeyField;
        
        /// <summary>
        /// The Previous strings default to null, and null stays distinct from an empty string when
        /// serialized, because DataContractSerializer writes null as an element marked nil.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousDeliveryDaysField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousDeliveryWeeksField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousOriginField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousTerritoryField;
        
        /// <summary>
        /// Not a DataMember; the serializer handles it through IExtensibleDataObject rather than as
        /// an element of its own.
        /// </summary>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// DebuggerStepThrough on the class makes the debugger step over this accessor, and every
        /// other one, instead of into it.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderEntityKey
        {
            get
            {
                return this.OrderEntityKeyField;
            }
            set
            {
                this.OrderEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PreviousDeliveryDays
        {
            get
            {
                return this.PreviousDeliveryDaysField;
            }
            set
            {
                this.PreviousDeliveryDaysField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PreviousDeliveryWeeks
        {
            get
            {
                return this.PreviousDeliveryWeeksField;
            }
            set
            {
                this.PreviousDeliveryWeeksField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PreviousOrigin
        {
            get
            {
                return this.PreviousOriginField;
            }
            set
            {
                this.PreviousOriginField = value;
            }
        }
        
        /// <summary>
        /// Alphabetically last among the members, so it is written last.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string PreviousTerritory
        {
            get
            {
                return this.PreviousTerritoryField;
            }
            set
            {
                this.PreviousTerritoryField = value;
            }
        }
    }
}
