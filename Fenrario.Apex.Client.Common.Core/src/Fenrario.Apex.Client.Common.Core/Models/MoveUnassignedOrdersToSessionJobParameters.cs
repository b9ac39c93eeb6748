/*
 * Describes a job request that names a source routing session and a destination routing session by
 * their long keys, plus two flags about updating order begin and end dates. All four values are
 * value types, so an unset instance carries 0 for both keys and false for both flags rather than
 * null. The serializer still emits these defaults, since nothing here turns off EmitDefaultValue.
 * ExtensionData is stored in a field that binary serialization skips, and it keeps unknown members
 * that arrive from the other side.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [global::System.Runtime.Serialization.DataContractAttribute(Name="MoveUnassignedOrdersToSessionJobParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Move" +
        "UnassignedOrdersToSession")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class MoveUnassignedOrdersToSessionJobParameters : object, global::System.Runtime.Serialization.IExtensibleDataObject
    {
        
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// Both session keys default to 0, and no check here stops the source and destination from
        /// being equal or zero.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long DestinationRoutingSessionEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SourceRoutingSessionEntityKeyField;
        
        /// <summary>
        /// The two date flags are independent; setting one leaves the other unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpdateOrderBeginDateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UpdateOrderEndDateField;
        
        /// <summary>
        /// DataContractSerializer assigns this when it reads members it has no property for and
        /// writes them back from it. Copying an instance property by property without this value
        /// therefore drops those members.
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
        /// The XML element name comes from the property name, so renaming the property renames the
        /// element the other side expects.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long DestinationRoutingSessionEntityKey
        {
            get
            {
                return this.DestinationRoutingSessionEntityKeyField;
            }
            set
            {
                this.DestinationRoutingSessionEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SourceRoutingSessionEntityKey
        {
            get
            {
                return this.SourceRoutingSessionEntityKeyField;
            }
            set
            {
                this.SourceRoutingSessionEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateOrderBeginDate
        {
            get
            {
                return this.UpdateOrderBeginDateField;
            }
            set
            {
                this.UpdateOrderBeginDateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool UpdateOrderEndDate
        {
            get
            {
                return this.UpdateOrderEndDateField;
            }
            set
            {
                this.UpdateOrderEndDateField = value;
            }
        }
    }
}
