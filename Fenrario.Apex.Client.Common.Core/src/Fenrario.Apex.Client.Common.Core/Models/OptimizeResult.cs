/*
 * Holds the outcome of an optimization: an array of RouteResult items and the route constraints
 * encountered. The constraints exist only as text in one string field.
 * RouteConstraintFlags_ConstraintsEncountered exposes that text directly, while
 * ConstraintsEncountered parses it into RouteConstraintFlags on each read and writes the enum's
 * ToString text on each write. Both properties are DataMember and share the one field, so
 * whichever is assigned last, by a caller or by deserialization, decides what both report.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for OptimizeResult.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="OptimizeResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class OptimizeResult : DataTransferObject
    {

        /// <summary>
        /// the value of RouteConstraintFlags_ConstraintsEncountered for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private string RouteConstraintFlags_ConstraintsEncounteredField;

        /// <summary>
        /// the value of RouteResults for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private RouteResult[] RouteResultsField;

        /// <summary>
        /// Gets or sets the value for RouteConstraintFlags_ConstraintsEncountered
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public string RouteConstraintFlags_ConstraintsEncountered
        {
            get
            {
                return this.RouteConstraintFlags_ConstraintsEncounteredField;
            }
            set
            {

                // Strings are compared by reference, so an equal string from a different instance
                // is still stored; either way the field ends up holding value. Any text is
                // accepted here, even text that no enum name matches.
                if (!Object.ReferenceEquals(this.RouteConstraintFlags_ConstraintsEncounteredField, value))
                {
                    this.RouteConstraintFlags_ConstraintsEncounteredField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for RouteResults
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public RouteResult[] RouteResults
        {
            get
            {
                return this.RouteResultsField;
            }
            set
            {

                // Stores the caller's array itself; null and empty arrays are kept as given.
                if (!Object.ReferenceEquals(this.RouteResultsField, value))
                {
                    this.RouteResultsField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for ConstraintsEncountered
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public global::Fenrario.Apex.Client.Common.Core.Models.RouteConstraintFlags ConstraintsEncountered
        {
            get
            {
                // The TryParse success flag is ignored: a null, empty, misspelled or differently
                // cased string leaves result at the enum's zero value, so a fresh instance reports
                // (RouteConstraintFlags)0. Digit strings and comma-separated names also parse.
                Models.RouteConstraintFlags result;
                Enum.TryParse<Models.RouteConstraintFlags>(this.RouteConstraintFlags_ConstraintsEncountered, out result);
                return result;
            }
            set
            {
                // ToString writes the member name, comma-separated names when a flags enum
                // combines named bits, or digits for a value with no name. The getter parses each
                // of these forms, so a value set here reads back unchanged.
                this.RouteConstraintFlags_ConstraintsEncountered = value.ToString();
            }
        }
    } // End Class
} // End Namespace
