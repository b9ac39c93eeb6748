/*
 * Carries an arrival-at-destination report as a serializable data contract: a
 * QualityPairedDateTime arrival time and a RemoveStopOptions object, each held in a private field
 * and exposed through a public property. Only the properties carry DataMember, so the contract
 * uses the property names. The fields carry OptionalField, so binary deserialization of data that
 * lacks them leaves their defaults. The two values are set independently, and nothing here checks
 * or links them.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for ArriveDestinationAction.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="ArriveDestinationAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class ArriveDestinationAction : MobileDeviceAction
    {

        /// <summary>
        /// the value of ArrivalTime for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private QualityPairedDateTime ArrivalTimeField;

        /// <summary>
        /// the value of RemoveStopOptions for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private RemoveStopOptions RemoveStopOptionsField;

        /// <summary>
        /// Gets or sets the value for ArrivalTime
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public QualityPairedDateTime ArrivalTime
        {
            // Returns the field untouched; before any assignment it holds the default of its type.
            get
            {
                return this.ArrivalTimeField;
            }
            set
            {

                // The reference check only skips storing the very instance already held, so in
                // every case the field ends up holding value and the getter returns exactly what
                // was last set; an equal but distinct instance is still stored.
                if (!Object.ReferenceEquals(this.ArrivalTimeField, value))
                {
                    this.ArrivalTimeField = value;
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

                // As with ArrivalTime, identity alone decides. The stored RemoveStopOptions is a
                // reference to the caller's object, so one instance may be shared with other
                // actions, and changes made through any of them show here.
                if (!Object.ReferenceEquals(this.RemoveStopOptionsField, value))
                {
                    this.RemoveStopOptionsField = value;
                }
            }
        }
    } // End Class
} // End Namespace
