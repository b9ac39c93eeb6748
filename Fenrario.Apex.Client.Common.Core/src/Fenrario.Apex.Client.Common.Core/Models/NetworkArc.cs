using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Base.Regional;
using Fenrario.Base.Spatial;
using Fenrario.Base.TimeZone;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkArc", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NetworkArc : INetworkSpatial, IMappable {

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Speed AdvisoryPostedSpeedLimitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Speed AdvisoryTruckSpeedLimitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndLeftAddressNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EndRightAddressNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> EndZLevelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkInstanceID InstanceIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsEnabledField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsFrontageRoadField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsLoadableField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsTollRoadField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Locality LeftLocalityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NetworkArcRenderingCode_RenderingCodeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NetworkTravelDirection_TravelDirectionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> NoThruTrafficField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Speed NominalSpeedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Speed PostedSpeedLimitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RenderingCodeSpecifiedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Locality RightLocalityField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SchemaVersionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PointPath ShapePointsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StartLeftAddressNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StartRightAddressNumberField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> StartZLevelField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkStreet[] StreetsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeZoneSpecifiedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TravelDirectionSpecifiedField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkTravelRule[] TravelRulesField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Speed TruckSpeedLimitField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private NetworkArcWeeklyTravelSpeed[] WeeklyTravelSpeedsField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorldTimeZone_TimeZoneField;

        private Base.Regional.Locality _leftLocality;

        [System.NonSerializedAttribute()]
        private NetworkTravelDirection? _turnDirection;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed AdvisoryPostedSpeedLimit {
            get {
                return this.AdvisoryPostedSpeedLimitField;
            }
            set {
                this.AdvisoryPostedSpeedLimitField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed AdvisoryTruckSpeedLimit {
            get {
                return this.AdvisoryTruckSpeedLimitField;
            }
            set {
                this.AdvisoryTruckSpeedLimitField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndLeftAddressNumber {
            get {
                return this.EndLeftAddressNumberField;
            }
            set {
                this.EndLeftAddressNumberField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EndRightAddressNumber {
            get {
                return this.EndRightAddressNumberField;
            }
            set {
                this.EndRightAddressNumberField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> EndZLevel {
            get {
                return this.EndZLevelField;
            }
            set {
                this.EndZLevelField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkInstanceID InstanceID {
            get {
                return this.InstanceIDField;
            }
            set {
                this.InstanceIDField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsEnabled {
            get {
                return this.IsEnabledField;
            }
            set {
                this.IsEnabledField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsFrontageRoad {
            get {
                return this.IsFrontageRoadField;
            }
            set {
                this.IsFrontageRoadField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsLoadable {
            get {
                return this.IsLoadableField;
            }
            set {
                this.IsLoadableField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsTollRoad {
            get {
                return this.IsTollRoadField;
            }
            set {
                this.IsTollRoadField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Locality LeftLocality {
            get {
                return this.LeftLocalityField;
            }
            set {
                this.LeftLocalityField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkArcRenderingCode_RenderingCode {
            get {
                return this.NetworkArcRenderingCode_RenderingCodeField;
            }
            set {
                this.NetworkArcRenderingCode_RenderingCodeField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkTravelDirection_TravelDirection {
            get {
                return this.NetworkTravelDirection_TravelDirectionField;
            }
            set {
                this.NetworkTravelDirection_TravelDirectionField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> NoThruTraffic {
            get {
                return this.NoThruTrafficField;
            }
            set {
                this.NoThruTrafficField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed NominalSpeed {
            get {
                return this.NominalSpeedField;
            }
            set {
                this.NominalSpeedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed PostedSpeedLimit {
            get {
                return this.PostedSpeedLimitField;
            }
            set {
                this.PostedSpeedLimitField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RenderingCodeSpecified {
            get {
                return this.RenderingCodeSpecifiedField;
            }
            set {
                this.RenderingCodeSpecifiedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Locality RightLocality {
            get {
                return this.RightLocalityField;
            }
            set {
                this.RightLocalityField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SchemaVersion {
            get {
                return this.SchemaVersionField;
            }
            set {
                this.SchemaVersionField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PointPath ShapePoints {
            get {
                return this.ShapePointsField;
            }
            set {
                this.ShapePointsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartLeftAddressNumber {
            get {
                return this.StartLeftAddressNumberField;
            }
            set {
                this.StartLeftAddressNumberField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StartRightAddressNumber {
            get {
                return this.StartRightAddressNumberField;
            }
            set {
                this.StartRightAddressNumberField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> StartZLevel {
            get {
                return this.StartZLevelField;
            }
            set {
                this.StartZLevelField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkStreet[] Streets {
            get {
                return this.StreetsField;
            }
            set {
                this.StreetsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeZoneSpecified {
            get {
                return this.TimeZoneSpecifiedField;
            }
            set {
                this.TimeZoneSpecifiedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TravelDirectionSpecified {
            get {
                return this.TravelDirectionSpecifiedField;
            }
            set {
                this.TravelDirectionSpecifiedField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkTravelRule[] TravelRules {
            get {
                return this.TravelRulesField;
            }
            set {
                this.TravelRulesField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed TruckSpeedLimit {
            get {
                return this.TruckSpeedLimitField;
            }
            set {
                this.TruckSpeedLimitField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkArcWeeklyTravelSpeed[] WeeklyTravelSpeeds {
            get {
                return this.WeeklyTravelSpeedsField;
            }
            set {
                this.WeeklyTravelSpeedsField = value;
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorldTimeZone_TimeZone {
            get {
                return this.WorldTimeZone_TimeZoneField;
            }
            set {
                this.WorldTimeZone_TimeZoneField = value;
            }
        }

        public NetworkArc() {
            _turnDirection = null;
        }

        /// <summary>
        /// Returns the distance covered by the NetworkArc in miles.
        /// </summary>
        public double GetDistanceInMiles() {
            return GetSpatialPointPath().Length();
        }

        /// <summary>
        /// Returns the NetworkArc shape points as spatial points
        /// </summary>
        public Base.Spatial.PointPath GetSpatialPointPath() {
            Base.Spatial.PointPath path = new Base.Spatial.PointPath(ShapePoints.Points.Length);
            foreach (Coordinate pt in ShapePoints.Points)
                path.Add(new Base.Spatial.Coordinate(pt.Longitude, pt.Latitude));
            return path;
        }

        /// <summary>
        /// Address range of the NetworkArc
        /// </summary>
        public string Range {
            get {
                string min = MinAddressRange(MinAddressRange(StartLeftAddressNumber, EndLeftAddressNumber),
                                             MinAddressRange(StartRightAddressNumber, EndRightAddressNumber));
                string max = MaxAddressRange(MaxAddressRange(StartLeftAddressNumber, EndLeftAddressNumber),
                                             MaxAddressRange(StartRightAddressNumber, EndRightAddressNumber));
                if (!String.IsNullOrEmpty(min)) {
                    return !String.IsNullOrEmpty(max) ? string.Format("{0} - {1}", min, max) : min;
                } else {
                    return max;
                }
            }
        }

        /// <summary>
        /// Street name of the NetworkArc
        /// </summary>
        public string Street {
            get {
                string result = string.Empty;
                if (Streets.Length > 0) {
                    string startStreet = Streets[0].Name;
                    if (Streets[0].Type != null) {
                        startStreet += string.Format(" {0}", Streets[0].Type);
                    }

                    if (Streets.Length > 1) {
                        string endStreet = Streets[Streets.Length - 1].Name;
                        result = string.Format("{0} [{1}]", endStreet, startStreet);
                    } else {
                        result = startStreet;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// City name of the NetworkArc
        /// </summary>
        public string City {
            get {
                if (_leftLocality == null) {
                    // Should not need to do a translation. Could use AdminDivision1Abbr but just be explicit
                    _leftLocality = new Base.Regional.Locality(LeftLocality.CountryISO3Abbr,
                                                 new List<string> {
                                                     LeftLocality.AdminDivision1,
                                                     LeftLocality.AdminDivision2,
                                                     LeftLocality.AdminDivision3,
                                                     LeftLocality.AdminDivision4,
                                                     LeftLocality.AdminDivision5
                                                 }, LeftLocality.PostalCode);
                }

                return _leftLocality.AdminDivisionCity;
            }
        }

        /// <summary>
        /// State name of the NetworkArc
        /// </summary>
        public string State { get { return LeftLocality.AdminDivision1; } }

        /// <summary>
        /// ZipCode of the NetworkArc
        /// </summary>
        public string ZipCode { get { return LeftLocality.PostalCode; } }

        /// <summary>
        /// The address range marker selected for this network arc, if any
        /// </summary>
        public AddressRangeMarker? SelectedAddressRangeMarker { get; set; }

        /// <summary>
        /// Indicates whether this network arc is chosen to display a direction marker
        /// </summary>
        public bool HideDirectionMarker { get; set; }

        /// <summary>
        /// Indicates the direction which the map drawable will traverse a path segment, using TravelDirection by default.
        /// </summary>
        public NetworkTravelDirection TurnDirection {
            get { return _turnDirection ?? TravelDirection; }
            set { _turnDirection = value; }
        }

        #region IMappable

        public string MapDescription { get { return string.Format(ProjectResources.NetworkArcMapDescription, Range, Street); } }

        #endregion

        static string MinAddressRange(string s1, string s2) {
            if (s1 != null) {
                s1 = s1.Trim();
            }

            if (s2 != null) {
                s2 = s2.Trim();
            }

            if (String.IsNullOrEmpty(s1)) {
                return String.IsNullOrEmpty(s2) ? string.Empty : s2;
            }

            if (String.IsNullOrEmpty(s2)) {
                return s1;
            }

            string comparableS1 = string.Format("{0,20}", s1);
            string comparableS2 = string.Format("{0,20}", s2);
            return String.Compare(comparableS1, comparableS2) < 0 ? s1 : s2;
        }

        static string MaxAddressRange(string s1, string s2) {
            if (s1 != null) {
                s1 = s1.Trim();
            }

            if (s2 != null) {
                s2 = s2.Trim();
            }

            if (String.IsNullOrEmpty(s1)) {
                return String.IsNullOrEmpty(s2) ? string.Empty : s2;
            }

            if (String.IsNullOrEmpty(s2)) {
                return s1;
            }

            string comparableS1 = string.Format("{0,20}", s1);
            string comparableS2 = string.Format("{0,20}", s2);
            return String.Compare(comparableS1, comparableS2) > 0 ? s1 : s2;
        }

        #region GENERAL CONVENIENCE PROPERTIES

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkArcRenderingCode RenderingCode {
            get {
                NetworkArcRenderingCode result;
                Enum.TryParse(NetworkArcRenderingCode_RenderingCode, out result);
                return result;
            }
            set { NetworkArcRenderingCode_RenderingCode = value.ToString(); }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkTravelDirection TravelDirection {
            get {
                NetworkTravelDirection result;
                Enum.TryParse(NetworkTravelDirection_TravelDirection, out result);
                return result;
            }
            set { NetworkTravelDirection_TravelDirection = value.ToString(); }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorldTimeZone TimeZone {
            get {
                WorldTimeZone result;
                Enum.TryParse(WorldTimeZone_TimeZone, out result);
                return result;
            }
            set { WorldTimeZone_TimeZone = value.ToString(); }
        }

        #endregion

        #region VALIDATION

        // Setup validation
        public static StringValidationRule StreetNameValidator = new StringValidationRule {
            ValidatedProperty = "Street Name",
            Required = true,
            MaxLength = 255,
            CharacterCasing = CharacterCasing.Upper
        };

        public static StringValidationRule StreetTypeValidator = new StringValidationRule {
            ValidatedProperty = "StreetType",
            MaxLength = 4,
            CharacterCasing = CharacterCasing.Upper
        };

        public static StringValidationRule StreetPrefixValidator = new StringValidationRule {
            ValidatedProperty = "StreetPrefix",
            MaxLength = 2,
            CharacterCasing = CharacterCasing.Upper
        };

        public static StringValidationRule StreetSuffixValidator = new StringValidationRule {
            ValidatedProperty = "StreetSuffix",
            MaxLength = 2,
            CharacterCasing = CharacterCasing.Upper
        };

        public static StringValidationRule StartRightAddressNumberValidator = new StringValidationRule {
            ValidatedProperty = "StartRightAddressNumber",
            MaxLength = 8,
            CharacterCasing = CharacterCasing.Upper
        };

        public static StringValidationRule EndRightAddressNumberValidator = new StringValidationRule {
            ValidatedProperty = "EndRightAddressNumber",
            MaxLength = 8,
            CharacterCasing = CharacterCasing.Upper
        };

        public static StringValidationRule StartLeftAddressNumberValidator = new StringValidationRule {
            ValidatedProperty = "StartLeftAddressNumber",
            MaxLength = 8,
            CharacterCasing = CharacterCasing.Upper
        };

        public static StringValidationRule EndLeftAddressNumberValidator = new StringValidationRule {
            ValidatedProperty = "EndLeftAddressNumber",
            MaxLength = 8,
            CharacterCasing = CharacterCasing.Upper
        };

        /// <summary>
        /// This is a validator for the Route1Name "restriction" (non-SDMS data service rules) strings.
        /// </summary>
        public static StringValidationRule Route1NameValidator = new StringValidationRule {
            ValidatedProperty = "Route1Name",
            MaxLength = 128,
            CharacterCasing = CharacterCasing.Upper
        };

        /// <summary>
        /// This is a validator for the Route2Name "restriction" (non-SDMS data service rules) strings.
        /// </summary>
        public static StringValidationRule Route2NameValidator = new StringValidationRule {
            ValidatedProperty = "Route2Name",
            MaxLength = 128,
            CharacterCasing = CharacterCasing.Upper
        };

        /// <summary>
        /// This is a validator for the Route3Name "restriction" (non-SDMS data service rules) strings.
        /// </summary>
        public static StringValidationRule Route3NameValidator = new StringValidationRule {
            ValidatedProperty = "Route3Name",
            MaxLength = 128,
            CharacterCasing = CharacterCasing.Upper
        };

        /// <summary>
        /// This validator is used to validate the max weight "restriction" (as found in non-SDMS data service rules) data. This is the client side validation rule.
        /// </summary>
        public static DoubleValidationRule MaxWeightValidator = new DoubleValidationRule {
            AllowNullValue = true,
            MaxValue = 9999999,
            Precision = 0
        };

        /// <summary>
        /// This validator is used to validate the max height "restriction" (as found in non-SDMS data service rules) data. This is the client side validation rule.
        /// </summary>
        public static DoubleValidationRule MaxHeightValidator = new DoubleValidationRule {
            AllowNullValue = true,
            MaxValue = 9999,
            Precision = 0
        };

        /// <summary>
        /// This validator is used to validate the physical weight "restriction" (as found in non-SDMS data service rules) data. This is the client side validation rule.
        /// </summary>
        public static DoubleValidationRule PhysicalWeightValidator = new DoubleValidationRule {
            AllowNullValue = true,
            MaxValue = 9999999,
            Precision = 0
        };

        /// <summary>
        /// This validator is used to validate the legal weight restriction data. This is the client side validation rule.
        /// </summary>
        public static DoubleValidationRule LegalWeightValidator = new DoubleValidationRule {
            AllowNullValue = true,
            MaxValue = 9999999,
            Precision = 0
        };

        /// <summary>
        /// This validator is used to validate the physical height "restriction" (as found in non-SDMS data service rules) data. This is the client side validation rule.
        /// </summary>
        public static DoubleValidationRule PhysicalHeightValidator = new DoubleValidationRule {
            AllowNullValue = true,
            MaxValue = 9999,
            Precision = 0
        };

        /// <summary>
        /// This validator is used to validate the legal height "restriction" (as found in non-SDMS data service rules) data. This is the client side validation rule.
        /// </summary>
        public static DoubleValidationRule LegalHeightValidator = new DoubleValidationRule {
            AllowNullValue = true,
            MaxValue = 9999,
            Precision = 0
        };

        /// <summary>
        /// This validator is used to validate the physical width "restriction" (as found in non-SDMS data service rules) data. This is the client side validation rule.
        /// </summary>
        public static DoubleValidationRule PhysicalWidthValidator = new DoubleValidationRule {
            AllowNullValue = true,
            MaxValue = 9999,
            Precision = 0
        };

        /// <summary>
        /// This validator is used to validate the legal width "restriction" (as found in non-SDMS data service rules) data. This is the client side validation rule.
        /// </summary>
        public static DoubleValidationRule LegalWidthValidator = new DoubleValidationRule {
            AllowNullValue = true,
            MaxValue = 9999,
            Precision = 0
        };

        /// <summary>
        /// This validator is used to validate the total length "restriction" (as found in non-SDMS data service rules) data. This is the client side validation rule.
        /// </summary>
        public static DoubleValidationRule TotalLengthValidator = new DoubleValidationRule {
            AllowNullValue = true,
            MaxValue = 9999,
            Precision = 0
        };

        /// <summary>
        /// This validator is used to validate speeds. This is the client side validation rule.
        /// </summary>
        public static IntegerValidationRule SpeedValidator =
            new IntegerValidationRule { MinValue = 1, MaxValue = 999, ValidatedProperty = ProjectResources.SpeedCaption };

        /// <summary>
        /// This validator is used to validate miles per hour speeds. This is the client side validation rule.
        /// </summary>
        public static IntegerValidationRule MilesPerHourSpeedValidator =
            new IntegerValidationRule { MinValue = 1, MaxValue = 99, ValidatedProperty = ProjectResources.SpeedCaption };

        /// <summary>
        /// This validator is used to validate kilometer per hour speeds. This is the client side validation rule.
        /// </summary>
        public static IntegerValidationRule KilometersPerHourSpeedValidator =
            new IntegerValidationRule { MinValue = 1, MaxValue = 199, ValidatedProperty = ProjectResources.SpeedCaption };

        /// <summary>
        /// This validator is used to validate the travel time property. This is the client side validation rule.
        /// </summary>
        public static TimeSpanWithSecondsValidationRule TravelTimeValidator = new TimeSpanWithSecondsValidationRule ();

        #endregion
    }
}
