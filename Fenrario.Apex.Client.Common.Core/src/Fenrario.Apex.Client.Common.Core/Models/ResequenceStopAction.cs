/*
 * Carries a resequence request that pairs a Stop.Identity StopKey with a Placement, each held in
 * an OptionalField-marked field behind a DataMember property. The two values are stored
 * separately, and nothing checks that a placement is present when a key is, or the reverse.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for ResequenceStopAction.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="ResequenceStopAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class ResequenceStopAction : MobileDeviceAction
    {

        /// <summary>
        /// the value of Placement for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Placement PlacementField;

        /// <summary>
        /// the value of StopKey for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Stop.Identity StopKeyField;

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
                // Returns the stored placement, its type's default until set.
                return this.PlacementField;
            }
            set
            {

                // Identity check only: the field always ends up as value, and a different
                // Placement object with identical contents still replaces the stored one.
                if (!Object.ReferenceEquals(this.PlacementField, value))
                {
                    this.PlacementField = value;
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

                // The key object is stored as given, with no lookup or check that the stop exists;
                // a later read returns exactly this object.
                if (!Object.ReferenceEquals(this.StopKeyField, value))
                {
                    this.StopKeyField = value;
                }
            }
        }
    } // End Class
} // End Namespace
