/*
 * Records a route-completion report: a QualityPairedDateTime completion time and a
 * QualityPairedDistance distance to destination, each in a private OptionalField-marked field
 * behind a DataMember property. Both setters use the same reference-identity guard, so the getters
 * return whatever was last assigned. No relation between the time and the distance is enforced.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for CompleteRouteAction.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="CompleteRouteAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class CompleteRouteAction : MobileDeviceAction
    {

        /// <summary>
        /// the value of CompletionTime for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private QualityPairedDateTime CompletionTimeField;

        /// <summary>
        /// the value of DistanceToDestination for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private QualityPairedDistance DistanceToDestinationField;

        /// <summary>
        /// Gets or sets the value for CompletionTime
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public QualityPairedDateTime CompletionTime
        {
            // Returns the stored field, which holds its type's default until a value is assigned.
            get
            {
                return this.CompletionTimeField;
            }
            set
            {

                // Skips the store only when value is the instance already held. Any other value,
                // including an equal but separate instance, replaces the field, so the end state
                // is always the assigned value.
                if (!Object.ReferenceEquals(this.CompletionTimeField, value))
                {
                    this.CompletionTimeField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for DistanceToDestination
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public QualityPairedDistance DistanceToDestination
        {
            get
            {
                return this.DistanceToDestinationField;
            }
            set
            {

                // Same guard as CompletionTime; the distance object is stored without any
                // inspection of its contents, and a later read returns that same object.
                if (!Object.ReferenceEquals(this.DistanceToDestinationField, value))
                {
                    this.DistanceToDestinationField = value;
                }
            }
        }
    } // End Class
} // End Namespace
