/*
 * Carries a route-start report holding one QualityPairedDateTime, kept in an OptionalField-marked
 * private field and serialized through the StartTime DataMember property.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for StartRouteAction.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="StartRouteAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class StartRouteAction : MobileDeviceAction
    {

        /// <summary>
        /// the value of StartTime for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private QualityPairedDateTime StartTimeField;

        /// <summary>
        /// Gets or sets the value for StartTime
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public QualityPairedDateTime StartTime
        {
            get
            {
                // Returns the stored value, its type's default until assigned.
                return this.StartTimeField;
            }
            set
            {

                // The identity check only avoids re-storing the same instance. Every other
                // assignment, including an equal but distinct object, replaces the field, so reads
                // return the last value set.
                if (!Object.ReferenceEquals(this.StartTimeField, value))
                {
                    this.StartTimeField = value;
                }
            }
        }
    } // End Class
} // End Namespace
