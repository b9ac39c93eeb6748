/*
 * Reports one device position sample: a Coordinate, a Heading, GPSSpeed and OBDSpeed of the Speed
 * type from Fenrario.Base.Measurement, and the fix-quality figures HorizontalDilutionOfPrecision
 * and NumberOfSatellitesUsed. Coordinate and both speeds are set through an Object.ReferenceEquals
 * guard, and the nullable numbers through Nullable.Equals. Either way the field ends up holding
 * the assigned value, so each getter returns what was last set. There are no range or consistency
 * checks: a heading of 720, a satellite count of zero or a NaN precision are stored as given, and
 * the two speeds may disagree.
 */
using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Runtime.Serialization;

    /// <summary>
    /// Defines the object data contract for PositionUpdateAction.
    /// </summary>
    [
        Serializable,
        DebuggerStepThrough,
        System.CodeDom.Compiler.GeneratedCode("System.Runtime.Serialization", "4.0.0.0"),
        DataContract(Name="PositionUpdateAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts"),
        SuppressMessage( "Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling" )
    ]
    public class PositionUpdateAction : MobileDeviceAction
    {

        /// <summary>
        /// the value of Coordinate for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Coordinate CoordinateField;

        /// <summary>
        /// the value of GPSSpeed for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Speed GPSSpeedField;

        /// <summary>
        /// the value of Heading for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Nullable<int> HeadingField;

        /// <summary>
        /// the value of HorizontalDilutionOfPrecision for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Nullable<double> HorizontalDilutionOfPrecisionField;

        /// <summary>
        /// the value of NumberOfSatellitesUsed for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Nullable<int> NumberOfSatellitesUsedField;

        /// <summary>
        /// the value of OBDSpeed for this instance.
        /// </summary>
        [
            global::System.Runtime.Serialization.OptionalField(),
            SuppressMessage( "Microsoft.Usage", "CA2235:MarkAllNonSerializableFields", Justification = "This field has been removed from usage in the type" )
        ]
        private Speed OBDSpeedField;

        /// <summary>
        /// Gets or sets the value for Coordinate
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Coordinate Coordinate
        {
            get
            {
                // Returns the stored coordinate as is; no validation happens on read or write.
                return this.CoordinateField;
            }
            set
            {

                // Because the check only skips re-storing the instance already held, the field
                // ends up equal to value in every case, so a distinct coordinate with the same
                // contents still replaces the old one.
                if (!Object.ReferenceEquals(this.CoordinateField, value))
                {
                    this.CoordinateField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for GPSSpeed
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Speed GPSSpeed
        {
            get
            {
                return this.GPSSpeedField;
            }
            set
            {

                // GPSSpeed and OBDSpeed are separate fields with the same guard. Setting one never
                // touches the other, and nothing compares or reconciles them.
                if (!Object.ReferenceEquals(this.GPSSpeedField, value))
                {
                    this.GPSSpeedField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for Heading
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Nullable<int> Heading
        {
            get
            {
                // Returns null until a heading is set, since a nullable field starts without a
                // value.
                return this.HeadingField;
            }
            set
            {

                // Nullable<int> equality treats null and 0 as different: with null stored,
                // assigning 0 stores 0, and assigning null over 90 stores null. Out-of-range
                // headings such as -10 or 720 are kept as given.
                if ((this.HeadingField.Equals(value) != true))
                {
                    this.HeadingField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for HorizontalDilutionOfPrecision
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Nullable<double> HorizontalDilutionOfPrecision
        {
            get
            {
                return this.HorizontalDilutionOfPrecisionField;
            }
            set
            {

                // Double.Equals treats NaN as equal to NaN and -0.0 as equal to 0.0, so assigning
                // -0.0 over a stored 0.0 is skipped and the field keeps 0.0. Any other change in
                // value, or a switch to or from null, is stored.
                if ((this.HorizontalDilutionOfPrecisionField.Equals(value) != true))
                {
                    this.HorizontalDilutionOfPrecisionField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for NumberOfSatellitesUsed
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Nullable<int> NumberOfSatellitesUsed
        {
            get
            {
                // Returns null until a count is set or deserialized.
                return this.NumberOfSatellitesUsedField;
            }
            set
            {

                // Same nullable comparison as Heading: a count of 0 is a stored value distinct
                // from null, and negative counts are not rejected.
                if ((this.NumberOfSatellitesUsedField.Equals(value) != true))
                {
                    this.NumberOfSatellitesUsedField = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the value for OBDSpeed
        /// </summary>
        [
            DataMember,
            SuppressMessage( "Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors" )
        ]
        public Speed OBDSpeed
        {
            get
            {
                return this.OBDSpeedField;
            }
            set
            {

                // Same reference guard as GPSSpeed; the field ends up holding value whether or not
                // the check passes.
                if (!Object.ReferenceEquals(this.OBDSpeedField, value))
                {
                    this.OBDSpeedField = value;
                }
            }
        }
    } // End Class
} // End Namespace
