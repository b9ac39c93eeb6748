/*
 * Holds the options carried with stop removal: two flags, CancelledStopDeliveryQuantitiesOnVehicle
 * and MakeOrdersUnassignedOnCancelledStops, the MilesAheadCancelledReasonText and
 * MilesAheadCancelledReasonValue strings, and an optional StopCancelReasonCodeEntityKey.
 * ArriveDestinationAction and CancelStopsAction expose this type through their RemoveStopOptions
 * properties and store a reference to it, so one instance can be shared by several actions and
 * edits show in all of them. Each member is independent, and nothing here requires the reason text
 * and value to be set together or checks the key.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for RemoveStopOptions.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="RemoveStopOptions", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class RemoveStopOptions : DataTransferObject
    {

        /// <summary>
        /// the value of CancelledStopDeliveryQuantitiesOnVehicle for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private bool CancelledStopDeliveryQuantitiesOnVehicleField;

        /// <summary>
        /// the value of MakeOrdersUnassignedOnCancelledStops for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private bool MakeOrdersUnassignedOnCancelledStopsField;

        /// <summary>
        /// the value of MilesAheadCancelledReasonText for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private string MilesAheadCancelledReasonTextField;

        /// <summary>
        /// the value of MilesAheadCancelledReasonValue for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private string MilesAheadCancelledReasonValueField;

        /// <summary>
        /// the value of StopCancelReasonCodeEntityKey for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Nullable<long> StopCancelReasonCodeEntityKeyField;

        /// <summary>
        /// Gets or sets the value for CancelledStopDeliveryQuantitiesOnVehicle
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public bool CancelledStopDeliveryQuantitiesOnVehicle
        {
            get
            {
                // A new instance reports false, and so does binary data lacking this field, which
                // OptionalField lets deserialize.
                return this.CancelledStopDeliveryQuantitiesOnVehicleField;
            }
            set
            {

                // bool.Equals compares the two values directly, so the check only avoids rewriting
                // an identical value and the field always ends up as value: true over false stores
                // true, and false over false does nothing.
                if ((this.CancelledStopDeliveryQuantitiesOnVehicleField.Equals(value) != true))
                {
                    this.CancelledStopDeliveryQuantitiesOnVehicleField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for MakeOrdersUnassignedOnCancelledStops
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public bool MakeOrdersUnassignedOnCancelledStops
        {
            get
            {
                return this.MakeOrdersUnassignedOnCancelledStopsField;
            }
            set
            {

                // Independent of CancelledStopDeliveryQuantitiesOnVehicle; the two flags may be
                // set in any combination, including both true or both false.
                if ((this.MakeOrdersUnassignedOnCancelledStopsField.Equals(value) != true))
                {
                    this.MakeOrdersUnassignedOnCancelledStopsField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for MilesAheadCancelledReasonText
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public string MilesAheadCancelledReasonText
        {
            get
            {
                // Returns null until a string is set.
                return this.MilesAheadCancelledReasonTextField;
            }
            set
            {

                // Strings are compared by identity, not content. An "abc" built at run time and a
                // literal "abc" are distinct objects, so the assignment still happens and leaves
                // the same content. Empty strings and null are stored as given.
                if (!Object.ReferenceEquals(this.MilesAheadCancelledReasonTextField, value))
                {
                    this.MilesAheadCancelledReasonTextField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for MilesAheadCancelledReasonValue
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public string MilesAheadCancelledReasonValue
        {
            get
            {
                // Returns the stored text, null until set.
                return this.MilesAheadCancelledReasonValueField;
            }
            set
            {

                // Set independently of MilesAheadCancelledReasonText; nothing requires the two
                // strings to be provided together or to agree.
                if (!Object.ReferenceEquals(this.MilesAheadCancelledReasonValueField, value))
                {
                    this.MilesAheadCancelledReasonValueField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for StopCancelReasonCodeEntityKey
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Nullable<long> StopCancelReasonCodeEntityKey
        {
            get
            {
                // Returns null until a key is assigned or deserialized.
                return this.StopCancelReasonCodeEntityKeyField;
            }
            set
            {

                // Nullable<long> equality treats null and 0 as different. With null stored,
                // assigning 0 stores 0; with 5 stored, assigning null clears it; assigning 5 over
                // 5 is skipped with no change in state.
                if ((this.StopCancelReasonCodeEntityKeyField.Equals(value) != true))
                {
                    this.StopCancelReasonCodeEntityKeyField = value;
                }
            }
        }
    } // End Class
} // End Namespace
