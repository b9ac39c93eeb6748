/*
 * Carries a departure-from-origin report holding one QualityPairedDateTime, stored in an
 * OptionalField-marked private field and serialized through the DepartureTime DataMember property.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for DepartOriginAction.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="DepartOriginAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class DepartOriginAction : MobileDeviceAction
    {

        /// <summary>
        /// the value of DepartureTime for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private QualityPairedDateTime DepartureTimeField;

        /// <summary>
        /// Gets or sets the value for DepartureTime
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public QualityPairedDateTime DepartureTime
        {
            get
            {
                // Returns the field as stored; it holds its type's default until set.
                return this.DepartureTimeField;
            }
            set
            {

                // The identity check only avoids re-storing the instance already held. The field
                // always ends up as value, so a later read returns exactly the assigned object,
                // even when an equal but distinct one was stored before.
                if (!Object.ReferenceEquals(this.DepartureTimeField, value))
                {
                    this.DepartureTimeField = value;
                }
            }
        }
    } // End Class
} // End Namespace
