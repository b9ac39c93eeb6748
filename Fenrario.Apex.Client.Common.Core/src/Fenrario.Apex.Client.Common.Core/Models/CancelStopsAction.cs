/*
 * Carries a stop cancellation: a nullable CancelTime, the StopKeys array of Stop.Identity values,
 * and a RemoveStopOptions object, each in an OptionalField-marked private field behind a
 * DataMember property. CancelTime is guarded by Nullable.Equals and the two reference members by
 * Object.ReferenceEquals; in every case the field ends up holding the assigned value. A null or
 * empty StopKeys and a null CancelTime are all accepted, since nothing here validates the request.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for CancelStopsAction.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="CancelStopsAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class CancelStopsAction : MobileDeviceAction
    {

        /// <summary>
        /// the value of CancelTime for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Nullable<System.DateTime> CancelTimeField;

        /// <summary>
        /// the value of RemoveStopOptions for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private RemoveStopOptions RemoveStopOptionsField;

        /// <summary>
        /// the value of StopKeys for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Stop.Identity[] StopKeysField;

        /// <summary>
        /// Gets or sets the value for CancelTime
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Nullable<System.DateTime> CancelTime
        {
            // A Nullable field starts without a value, so this returns null until a time is
            // assigned or deserialized.
            get
            {
                return this.CancelTimeField;
            }
            set
            {

                // Nullable.Equals treats two nulls as equal and otherwise compares DateTime ticks
                // only, ignoring Kind. With 08:00 Local stored, assigning 08:00 Utc with the same
                // ticks counts as equal, so the assignment is skipped and the stored value keeps
                // Kind Local.
                if ((this.CancelTimeField.Equals(value) != true))
                {
                    this.CancelTimeField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for RemoveStopOptions
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public RemoveStopOptions RemoveStopOptions
        {
            get
            {
                return this.RemoveStopOptionsField;
            }
            set
            {

                // Stores the caller's RemoveStopOptions instance itself, not a copy, so later
                // changes the caller makes to that object also show here.
                if (!Object.ReferenceEquals(this.RemoveStopOptionsField, value))
                {
                    this.RemoveStopOptionsField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for StopKeys
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Stop.Identity[] StopKeys
        {
            get
            {
                return this.StopKeysField;
            }
            set
            {

                // The array reference is stored as given: an empty array, null and an array with
                // duplicate keys are all accepted, and the elements stay shared with whoever built
                // the array.
                if (!Object.ReferenceEquals(this.StopKeysField, value))
                {
                    this.StopKeysField = value;
                }
            }
        }
    } // End Class
} // End Namespace
