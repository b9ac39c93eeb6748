/*
 * Describes a change to a non-serviceable stop: StopKey and RelatedStopKey as Stop.Identity
 * values, a SaveNonServiceableStopArgs payload, a Placement, a PlannedArrive time, an optional
 * StopReasonCodeEntityKey and two enum settings. The enums PlacementMethodType and StopType have
 * no fields of their own. Each is kept as text in an underscore-named string field, and its typed
 * property parses that text with Enum.TryParse on read and writes ToString text on write. Each
 * string property and its enum property are thus two views of one field, and since all are
 * DataMember, each enum travels both as text and as enum.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for UpdateNonServiceableStopAction.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="UpdateNonServiceableStopAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class UpdateNonServiceableStopAction : MobileDeviceAction
    {

        /// <summary>
        /// the value of NonServiceableStopArgs for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private SaveNonServiceableStopArgs NonServiceableStopArgsField;

        /// <summary>
        /// the value of NonServiceableStopPlacementMethodType_PlacementMethodType for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private string NonServiceableStopPlacementMethodType_PlacementMethodTypeField;

        /// <summary>
        /// the value of NonServiceableStopType_StopType for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private string NonServiceableStopType_StopTypeField;

        /// <summary>
        /// the value of Placement for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Placement PlacementField;

        /// <summary>
        /// the value of PlannedArrive for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private System.DateTime PlannedArriveField;

        /// <summary>
        /// the value of RelatedStopKey for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Stop.Identity RelatedStopKeyField;

        /// <summary>
        /// the value of StopKey for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Stop.Identity StopKeyField;

        /// <summary>
        /// the value of StopReasonCodeEntityKey for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Nullable<long> StopReasonCodeEntityKeyField;

        /// <summary>
        /// Gets or sets the value for NonServiceableStopArgs
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public SaveNonServiceableStopArgs NonServiceableStopArgs
        {
            get
            {
                // Returns the stored SaveNonServiceableStopArgs object itself, so changes made to
                // it through this reference affect what is later serialized.
                return this.NonServiceableStopArgsField;
            }
            set
            {

                // Identity check only: the field ends up holding value in every case, including a
                // distinct object with equal contents.
                if (!Object.ReferenceEquals(this.NonServiceableStopArgsField, value))
                {
                    this.NonServiceableStopArgsField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for NonServiceableStopPlacementMethodType_PlacementMethodType
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public string NonServiceableStopPlacementMethodType_PlacementMethodType
        {
            get
            {
                return this.NonServiceableStopPlacementMethodType_PlacementMethodTypeField;
            }
            set
            {

                // Writes the raw text behind PlacementMethodType. Any string is accepted, and text
                // that names no NonServiceableStopPlacementMethodType member reads back through
                // PlacementMethodType as the enum's zero value. Because strings are compared by
                // reference, an equal string from another instance is still stored.
                if (!Object.ReferenceEquals(this.NonServiceableStopPlacementMethodType_PlacementMethodTypeField, value))
                {
                    this.NonServiceableStopPlacementMethodType_PlacementMethodTypeField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for NonServiceableStopType_StopType
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public string NonServiceableStopType_StopType
        {
            get
            {
                return this.NonServiceableStopType_StopTypeField;
            }
            set
            {

                // Same as the placement-method text: this field is the only storage for StopType,
                // and unmatched text reads back through StopType as the zero value.
                if (!Object.ReferenceEquals(this.NonServiceableStopType_StopTypeField, value))
                {
                    this.NonServiceableStopType_StopTypeField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for Placement
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Placement Placement
        {
            get
            {
                return this.PlacementField;
            }
            set
            {

                // Separate from PlacementMethodType; setting one leaves the other as it was.
                if (!Object.ReferenceEquals(this.PlacementField, value))
                {
                    this.PlacementField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for PlannedArrive
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public System.DateTime PlannedArrive
        {
            get
            {
                // A non-nullable DateTime starts at DateTime.MinValue and stays there until
                // assigned, so an unset arrival cannot be told apart from one set to MinValue.
                return this.PlannedArriveField;
            }
            set
            {

                // DateTime.Equals compares ticks only and ignores Kind. With 09:30 Local stored,
                // assigning 09:30 Utc with the same ticks counts as equal and is skipped, so the
                // stored value keeps Kind Local; a one-tick difference is stored.
                if ((this.PlannedArriveField.Equals(value) != true))
                {
                    this.PlannedArriveField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for RelatedStopKey
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Stop.Identity RelatedStopKey
        {
            get
            {
                return this.RelatedStopKeyField;
            }
            set
            {

                // RelatedStopKey and StopKey are independent fields; nothing prevents both from
                // naming the same stop or either from being left unset.
                if (!Object.ReferenceEquals(this.RelatedStopKeyField, value))
                {
                    this.RelatedStopKeyField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for StopKey
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Stop.Identity StopKey
        {
            get
            {
                return this.StopKeyField;
            }
            set
            {

                // StopKey is stored as given, with no check that the stop exists or differs from
                // RelatedStopKey.
                if (!Object.ReferenceEquals(this.StopKeyField, value))
                {
                    this.StopKeyField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for StopReasonCodeEntityKey
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Nullable<long> StopReasonCodeEntityKey
        {
            get
            {
                return this.StopReasonCodeEntityKeyField;
            }
            set
            {

                // Nullable<long> equality treats null and 0 as different: assigning 0 over null
                // stores 0, assigning null over a key clears it, and an equal key leaves the state
                // unchanged.
                if ((this.StopReasonCodeEntityKeyField.Equals(value) != true))
                {
                    this.StopReasonCodeEntityKeyField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for PlacementMethodType
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public global::Fenrario.Apex.Client.Common.Core.Models.NonServiceableStopPlacementMethodType PlacementMethodType
        {
            get
            {
                // Parses the stored text on every read and ignores the TryParse success flag. A
                // null, empty, misspelled or differently cased string leaves result at the zero
                // value, which a new instance therefore reports. Digit strings such as "2" parse
                // to that numeric value even if no member has it.
                Models.NonServiceableStopPlacementMethodType result;
                Enum.TryParse<Models.NonServiceableStopPlacementMethodType>(this.NonServiceableStopPlacementMethodType_PlacementMethodType, out result);
                return result;
            }
            set
            {
                // Writes ToString text into the shared string field: the member name, or digits
                // for an unnamed value. The getter parses both forms, so the assigned value
                // round-trips, and the string property now reports this text.
                this.NonServiceableStopPlacementMethodType_PlacementMethodType = value.ToString();
            }
        }

        /// <summary>
        /// Gets or sets the value for StopType
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public global::Fenrario.Apex.Client.Common.Core.Models.NonServiceableStopType StopType
        {
            get
            {
                // Same parsing as PlacementMethodType, reading NonServiceableStopType_StopType;
                // unset or unmatched text yields NonServiceableStopType's zero value.
                Models.NonServiceableStopType result;
                Enum.TryParse<Models.NonServiceableStopType>(this.NonServiceableStopType_StopType, out result);
                return result;
            }
            set
            {
                // Overwrites the text that NonServiceableStopType_StopType returns. When
                // deserialization supplies both StopType and the string member, whichever is
                // assigned later determines the stored value.
                this.NonServiceableStopType_StopType = value.ToString();
            }
        }
    } // End Class
} // End Namespace
