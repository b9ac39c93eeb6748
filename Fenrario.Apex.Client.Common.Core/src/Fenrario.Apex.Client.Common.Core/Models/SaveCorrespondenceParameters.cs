/*
 * Describes a request to save a correspondence. It carries the text, a priority, the sender's user
 * and business-unit keys, and recipients given as separate long-key arrays for depots, mailing
 * lists, regions, routes and workers, along with ActiveOnly, ReturnSavedEntity and Send flags.
 * EntityKey is the only nullable value, so it alone can signal "no key" without using 0. Each
 * property simply stores and returns its backing field. ExtensionData keeps unknown incoming
 * members, so a read-modify-write cycle preserves them. The XML name and namespace come from the
 * DataContract attribute and must match the peer's contract.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [global::System.Runtime.Serialization.DataContractAttribute(Name="SaveCorrespondenceParameters", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public partial class SaveCorrespondenceParameters : object, global::System.Runtime.Serialization.IExtensibleDataObject
    {
        
        /// <summary>
        /// Binary serialization of the [Serializable] class skips this field; it travels only
        /// through the data contract path.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveOnlyField;
        
        /// <summary>
        /// The five recipient arrays are independent: any may be null or empty, or may overlap
        /// another, and nothing here merges or deduplicates them.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] DepotRecipientsField;
        
        /// <summary>
        /// Nullable&lt;long&gt;: null means no key was given and is serialized as a nil element,
        /// while 0 is sent as an actual value.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] MailingListRecipientsField;
        
        /// <summary>
        /// Holds the default value of its type until assigned.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private CorrespondencePriority PriorityField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] RegionRecipientsField;
        
        /// <summary>
        /// ReturnSavedEntity and Send are plain bools; they are false unless set, and also false
        /// when incoming XML leaves them out.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ReturnSavedEntityField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] RouteRecipientsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SendField;
        
        /// <summary>
        /// Both sender keys are non-nullable and read 0 when unset, unlike EntityKey above.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SenderBusinessUnitEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long SenderUserEntityKeyField;
        
        /// <summary>
        /// Text is stored as given: null and empty stay distinct, and no length or content check
        /// occurs.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TextField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] WorkerRecipientsField;
        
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
        public bool ActiveOnly
        {
            get
            {
                return this.ActiveOnlyField;
            }
            set
            {
                this.ActiveOnlyField = value;
            }
        }
        
        /// <summary>
        /// Returns the stored array reference, so writing to its elements alters this request
        /// directly.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] DepotRecipients
        {
            get
            {
                return this.DepotRecipientsField;
            }
            set
            {
                this.DepotRecipientsField = value;
            }
        }
        
        /// <summary>
        /// Declared in the full System.Nullable&lt;long&gt; form, which is the same type as long?.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EntityKey
        {
            get
            {
                return this.EntityKeyField;
            }
            set
            {
                this.EntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] MailingListRecipients
        {
            get
            {
                return this.MailingListRecipientsField;
            }
            set
            {
                this.MailingListRecipientsField = value;
            }
        }
        
        /// <summary>
        /// OptionalField affects only binary deserialization. For DataContractSerializer, whether a
        /// missing member is accepted depends on DataMember's IsRequired, which is left false here.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public CorrespondencePriority Priority
        {
            get
            {
                return this.PriorityField;
            }
            set
            {
                this.PriorityField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] RegionRecipients
        {
            get
            {
                return this.RegionRecipientsField;
            }
            set
            {
                this.RegionRecipientsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReturnSavedEntity
        {
            get
            {
                return this.ReturnSavedEntityField;
            }
            set
            {
                this.ReturnSavedEntityField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] RouteRecipients
        {
            get
            {
                return this.RouteRecipientsField;
            }
            set
            {
                this.RouteRecipientsField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Send
        {
            get
            {
                return this.SendField;
            }
            set
            {
                this.SendField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SenderBusinessUnitEntityKey
        {
            get
            {
                return this.SenderBusinessUnitEntityKeyField;
            }
            set
            {
                this.SenderBusinessUnitEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long SenderUserEntityKey
        {
            get
            {
                return this.SenderUserEntityKeyField;
            }
            set
            {
                this.SenderUserEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string Text
        {
            get
            {
                return this.TextField;
            }
            set
            {
                this.TextField = value;
            }
        }
        
        /// <summary>
        /// Alphabetically last, so DataContractSerializer, which orders unnumbered members by name,
        /// writes this element last.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] WorkerRecipients
        {
            get
            {
                return this.WorkerRecipientsField;
            }
            set
            {
                this.WorkerRecipientsField = value;
            }
        }
    }
}
