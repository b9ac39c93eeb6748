/*
 * Describes transferring recurring orders, named by key in RecurringOrderEntityKeys, to the
 * strategic sessions in DestinationStrategicSessionEntityKeys. It also carries territory keys and
 * several switches: MaintainTerritoryAssignment, TransferCopy, UpdateCustomProperties,
 * UpdatePrevious and the three-state SetAssignDays. The class does nothing beyond storing values:
 * each property returns or replaces its backing field, and nothing here relates one switch to
 * another. ExtensionData carries unrecognised members through deserialization and back. The
 * DataContract Name and Namespace fix the XML identity the peer expects; the two string pieces are
 * joined into one namespace.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [global::System.Runtime.Serialization.DataContractAttribute(Name="TransferRecurringOrdersParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Tran" +
        "sferSession")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class TransferRecurringOrdersParameters : object, global::System.Runtime.Serialization.IExtensibleDataObject
    {
        
        /// <summary>
        /// Skipped by binary serialization and filled only by DataContractSerializer through
        /// ExtensionData.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// The three key arrays are separate references, and nothing here checks that they are
        /// non-null or that their lengths agree.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] DestinationStrategicSessionEntityKeysField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MaintainTerritoryAssignmentField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] RecurringOrderEntityKeysField;
        
        /// <summary>
        /// Unlike the other flags this is Nullable&lt;bool&gt;, so it has three states: null when
        /// not given, true and false. A null value is written as a nil element.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> SetAssignDaysField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] TerritoryEntityKeysField;
        
        /// <summary>
        /// This and the three plain bools below default to false when unset or when missing from
        /// incoming XML.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TransferCopyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpdateCustomPropertiesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpdatePreviousField;
        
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
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] DestinationStrategicSessionEntityKeys
        {
            get
            {
                return this.DestinationStrategicSessionEntityKeysField;
            }
            set
            {
                this.DestinationStrategicSessionEntityKeysField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MaintainTerritoryAssignment
        {
            get
            {
                return this.MaintainTerritoryAssignmentField;
            }
            set
            {
                this.MaintainTerritoryAssignmentField = value;
            }
        }
        
        /// <summary>
        /// The setter stores the caller's array itself, so later changes the caller makes to its
        /// elements show up in this request.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] RecurringOrderEntityKeys
        {
            get
            {
                return this.RecurringOrderEntityKeysField;
            }
            set
            {
                this.RecurringOrderEntityKeysField = value;
            }
        }
        
        /// <summary>
        /// A reader must test HasValue, or compare with null, before using Value, which throws
        /// InvalidOperationException when no value is present.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> SetAssignDays
        {
            get
            {
                return this.SetAssignDaysField;
            }
            set
            {
                this.SetAssignDaysField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] TerritoryEntityKeys
        {
            get
            {
                return this.TerritoryEntityKeysField;
            }
            set
            {
                this.TerritoryEntityKeysField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool TransferCopy
        {
            get
            {
                return this.TransferCopyField;
            }
            set
            {
                this.TransferCopyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateCustomProperties
        {
            get
            {
                return this.UpdateCustomPropertiesField;
            }
            set
            {
                this.UpdateCustomPropertiesField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdatePrevious
        {
            get
            {
                return this.UpdatePreviousField;
            }
            set
            {
                this.UpdatePreviousField = value;
            }
        }
    }
}
