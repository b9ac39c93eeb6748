/*
 * Extends RegionBasedAggregateRootEntityPropertyOptions with sixteen boolean switches, one per
 * named member, for the data-contract serializer. Each private field is read and written only
 * through its matching public property. Only the properties carry DataMember, so the data-contract
 * wire format uses the property names, while the [Serializable] formatter path uses the field
 * names. No member depends on another and no call order is needed. A new instance starts with
 * every switch false.
 */
namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionPropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    public partial class ResourceExceptionPropertyOptions : RegionBasedAggregateRootEntityPropertyOptions {
        
        /// <summary>
        /// OptionalField lets a [Serializable]-formatter stream written without this field still
        /// deserialize, leaving the field false; every field in this class carries it, so any
        /// switch may be absent from such a stream without breaking the read.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoordinateField;
        
        /// <summary>
        /// Under the formatter path the stream entry is named after the field,
        /// EquipmentEntityKeyField, not after the property, so renaming a field breaks streams
        /// already written even when the property name stays the same.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAcknowledgedField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LineItemEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MobileDeviceEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PositionTextField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryWorkerEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PrimaryWorkerNameField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegionDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RegionIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RuleEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SpecialDescriptorField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimestampField;
        
        /// <summary>
        /// DataMember here sets no Name or Order, so the element is named Coordinate. Members of
        /// this class are written after the base class's members in alphabetical order, which here
        /// matches declaration order, running from Coordinate to Timestamp; renaming a property
        /// changes both its element name and its position.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Coordinate {
            // Returns the stored switch as is. The result is false on a fresh instance, and on a
            // deserialized one whose payload omitted Coordinate, because DataMember without
            // IsRequired accepts a missing element.
            get {
                return this.CoordinateField;
            }
            // Stores the value with no validation or change notification, so the last write before
            // serialization is the value sent.
            set {
                this.CoordinateField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentEntityKey {
            get {
                return this.EquipmentEntityKeyField;
            }
            set {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAcknowledged {
            get {
                return this.IsAcknowledgedField;
            }
            set {
                this.IsAcknowledgedField = value;
            }
        }
        
        /// <summary>
        /// EmitDefaultValue is left at its default, so a false LineItemEntityKey is still written
        /// as an element rather than skipped, and a reader cannot tell it from an untouched switch.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItemEntityKey {
            get {
                return this.LineItemEntityKeyField;
            }
            set {
                this.LineItemEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool MobileDeviceEntityKey {
            get {
                return this.MobileDeviceEntityKeyField;
            }
            set {
                this.MobileDeviceEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderEntityKey {
            get {
                return this.OrderEntityKeyField;
            }
            set {
                this.OrderEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PositionText {
            get {
                return this.PositionTextField;
            }
            set {
                this.PositionTextField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryWorkerEntityKey {
            get {
                return this.PrimaryWorkerEntityKeyField;
            }
            set {
                this.PrimaryWorkerEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Alphabetical order puts PrimaryWorkerEntityKey before PrimaryWorkerName because 'E'
        /// sorts before 'N'; a new member should be inserted at its sorted place so the listing
        /// keeps matching the wire order.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PrimaryWorkerName {
            get {
                return this.PrimaryWorkerNameField;
            }
            set {
                this.PrimaryWorkerNameField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionDescription {
            get {
                return this.RegionDescriptionField;
            }
            set {
                this.RegionDescriptionField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RegionIdentifier {
            get {
                return this.RegionIdentifierField;
            }
            set {
                this.RegionIdentifierField = value;
            }
        }
        
        /// <summary>
        /// RouteEntityKey is written before RuleEntityKey because 'o' sorts before 'u' at the first
        /// differing character.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteEntityKey {
            get {
                return this.RouteEntityKeyField;
            }
            set {
                this.RouteEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RuleEntityKey {
            get {
                return this.RuleEntityKeyField;
            }
            set {
                this.RuleEntityKeyField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool SpecialDescriptor {
            get {
                return this.SpecialDescriptorField;
            }
            set {
                this.SpecialDescriptorField = value;
            }
        }
        
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopEntityKey {
            get {
                return this.StopEntityKeyField;
            }
            set {
                this.StopEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// Timestamp sorts last, so it is the final element this class contributes; a new member
        /// whose name sorts after it would follow it on the wire.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Timestamp {
            get {
                return this.TimestampField;
            }
            set {
                this.TimestampField = value;
            }
        }
    }
}
