/*
 * Holds the filter settings for an equipment status request as a data contract that
 * DataContractSerializer writes under the contract name RetrieveEquipmentStatusOptions. Each
 * public property is a plain get/set pair over a private backing field. There are no checks,
 * defaults or links between members, so any mix of flags can be sent as set. The KnownType
 * attribute lets a RetrieveEquipmentStatusDetailsOptions instance be serialized where this type is
 * declared. IExtensibleDataObject keeps members the local contract does not know, so a
 * read-modify-send round trip does not drop them.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// There are no comments for Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusOptions in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="RetrieveEquipmentStatusOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.KnownTypeAttribute(typeof(global::Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusDetailsOptions))]
    public class RetrieveEquipmentStatusOptions : global::System.Runtime.Serialization.IExtensibleDataObject
    {
        /// <summary>
        /// NonSerialized keeps this out of [Serializable]-style formatting. DataContractSerializer
        /// fills and writes it through the IExtensibleDataObject interface instead.
        /// </summary>
        [global::System.NonSerializedAttribute()]
        private global::System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        /// <summary>
        /// OptionalField lets a [Serializable]-style stream that lacks this field still
        /// deserialize. The field then keeps its default, which is null here.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private long[] DepotEntityKeysField;
        
        /// <summary>
        /// Null unless set. Nothing in this class ties it to RetrieveByProximity, so the two are
        /// set independently.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private global::Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusProximityOptions ProximityOptionsField;
        
        /// <summary>
        /// Like every bool flag below, this is false when incoming data omits it. DataMember
        /// defaults to not required, and a missing member keeps the type default.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrieveActiveEquipmentField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrieveByProximityField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrieveEquipmentWithSecurityAlertsOnlyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrieveInactiveEquipmentField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrieveInactiveForLessThan24HoursField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrieveInactiveForMoreThan24HoursField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrieveInsideDepotServiceAreasField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrieveNonPowerUnitsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrieveOutsideDepotServiceAreasField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrievePowerUnitsField;
        
        /// <summary>
        /// This is a separate field from RetrievePowerUnits, and setting one leaves the other
        /// unchanged.
        /// </summary>
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RetrievePowerUnitsOnlyField;
        
        /// <summary>
        /// There are no comments for ExtensionData in the schema.
        /// </summary>
        public global::System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            // This property is not marked DataMember; the serializer reaches it only through
            // IExtensibleDataObject.
            get
            {
                return this.extensionDataField;
            }
            // Assigning null discards any unknown members collected during deserialization, so
            // they are not written back on the next send.
            set
            {
                this.extensionDataField = value;
            }
        }

        /// <summary>
        /// There are no comments for DepotEntityKeys in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public long[] DepotEntityKeys
        {
            // Returns the stored array itself, so element changes made through this getter are
            // seen by everything holding this options object.
            get
            {
                return this.DepotEntityKeysField;
            }
            // Stores the caller's array reference without copying it. Null and empty arrays are
            // both kept as given and stay distinguishable in the serialized output.
            set
            {
                this.DepotEntityKeysField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ProximityOptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::Fenrario.Apex.Client.Common.Core.Models.RetrieveEquipmentStatusProximityOptions ProximityOptions
        {
            // Returns the same object that was assigned, so edits made to it after assignment
            // still reach the serialized request.
            get
            {
                return this.ProximityOptionsField;
            }
            set
            {
                this.ProximityOptionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrieveActiveEquipment in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveActiveEquipment
        {
            get
            {
                return this.RetrieveActiveEquipmentField;
            }
            set
            {
                this.RetrieveActiveEquipmentField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrieveByProximity in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveByProximity
        {
            // Setting this to true does not create or fill ProximityOptions; the caller has to
            // assign that object separately.
            get
            {
                return this.RetrieveByProximityField;
            }
            set
            {
                this.RetrieveByProximityField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrieveEquipmentWithSecurityAlertsOnly in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveEquipmentWithSecurityAlertsOnly
        {
            get
            {
                return this.RetrieveEquipmentWithSecurityAlertsOnlyField;
            }
            set
            {
                this.RetrieveEquipmentWithSecurityAlertsOnlyField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrieveInactiveEquipment in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveInactiveEquipment
        {
            get
            {
                return this.RetrieveInactiveEquipmentField;
            }
            set
            {
                this.RetrieveInactiveEquipmentField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrieveInactiveForLessThan24Hours in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveInactiveForLessThan24Hours
        {
            // This flag is independent of RetrieveInactiveEquipment and
            // RetrieveInactiveForMoreThan24Hours. The setters never adjust one another, so a
            // caller must set each flag it needs explicitly.
            get
            {
                return this.RetrieveInactiveForLessThan24HoursField;
            }
            set
            {
                this.RetrieveInactiveForLessThan24HoursField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrieveInactiveForMoreThan24Hours in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveInactiveForMoreThan24Hours
        {
            get
            {
                return this.RetrieveInactiveForMoreThan24HoursField;
            }
            set
            {
                this.RetrieveInactiveForMoreThan24HoursField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrieveInsideDepotServiceAreas in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveInsideDepotServiceAreas
        {
            get
            {
                return this.RetrieveInsideDepotServiceAreasField;
            }
            set
            {
                this.RetrieveInsideDepotServiceAreasField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrieveNonPowerUnits in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveNonPowerUnits
        {
            get
            {
                return this.RetrieveNonPowerUnitsField;
            }
            set
            {
                this.RetrieveNonPowerUnitsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrieveOutsideDepotServiceAreas in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrieveOutsideDepotServiceAreas
        {
            get
            {
                return this.RetrieveOutsideDepotServiceAreasField;
            }
            set
            {
                this.RetrieveOutsideDepotServiceAreasField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrievePowerUnits in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrievePowerUnits
        {
            get
            {
                return this.RetrievePowerUnitsField;
            }
            set
            {
                this.RetrievePowerUnitsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for RetrievePowerUnitsOnly in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool RetrievePowerUnitsOnly
        {
            get
            {
                return this.RetrievePowerUnitsOnlyField;
            }
            set
            {
                // No validation happens here: this may be true together with
                // RetrieveNonPowerUnits, and the contract sends both values exactly as set.
                this.RetrievePowerUnitsOnlyField = value;
            }
        }
    }
}
