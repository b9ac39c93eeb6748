using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Provides Model for Driver Log screen.
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "DriverLog", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class DriverLog : ImmutableObject
    {
        [OptionalField]
        private string CarrierAddressField;
        [OptionalField]
        private string CarrierDOTField;
        [OptionalField]
        private string CarrierNameField;
        [OptionalField]
        private string CoDriverIDField;
        [OptionalField]
        private string CoDriverNameField;
        [OptionalField]
        private bool DistanceEditField;
        [OptionalField]
        private string DistanceUnitField;
        [OptionalField]
        private int DriveTimeTodayField;
        [OptionalField]
        private bool DriverConfirmedField;
        [OptionalField]
        private string DriverIDField;
        [OptionalField]
        private string DriverNameField;
        [OptionalField]
        private bool EditFlagField;
        [OptionalField]
        private string FleetAddressField;
        [OptionalField]
        private string FleetDOTField;
        [OptionalField]
        private string FleetNameField;
        [OptionalField]
        private string FromLocationField;
        [OptionalField]
        private string HOSRuleSetField;
        [OptionalField]
        private DateTime? LastResetDateTimeField;
        [OptionalField]
        private LogDetailDto[] LogDetailsField;
        [OptionalField]
        private int OffDutyTimeTodayField;
        [OptionalField]
        private int OnDutyTimeTodayField;
        [OptionalField]
        private int OnDutyTimeWeekField;
        [OptionalField]
        private int RemainingWeeklyDutyTimeField;
        [OptionalField]
        private DateTime ReportDateTimeField;
        [OptionalField]
        private bool SensorFailureField;
        [OptionalField]
        private string ShippingInformationField;
        [OptionalField]
        private int SleeperBerthTimeField;
        [OptionalField]
        private string TimeZoneField;
        [OptionalField]
        private string ToLocationField;
        [OptionalField]
        private double TotalDistanceTodayField;
        [OptionalField]
        private int TotalViolationTimeTodayField;
        [OptionalField]
        private string TrailerIDField;
        [OptionalField]
        private string TrailerLicensePlateField;
        [OptionalField]
        private string VehicleEndOdometerField;
        [OptionalField]
        private string VehicleIDField;
        [OptionalField]
        private string VehicleLicensePlateField;
        [OptionalField]
        private string VehicleStartOdometerField;

        /// <summary>
        /// Default Constructor
        /// </summary>
        public DriverLog()
        {
        }

        [DataMember]
        public string CarrierAddress
        {
            get { return CarrierAddressField; }
            set { CarrierAddressField = value; }
        }

        [DataMember]
        public string CarrierDOT
        {
            get { return CarrierDOTField; }
            set { CarrierDOTField = value; }
        }

        [DataMember]
        public string CarrierName
        {
            get { return CarrierNameField; }
            set { CarrierNameField = value; }
        }

        [DataMember]
        public string CoDriverID
        {
            get { return CoDriverIDField; }
            set { CoDriverIDField = value; }
        }

        [DataMember]
        public string CoDriverName
        {
            get { return CoDriverNameField; }
            set { CoDriverNameField = value; }
        }

        [DataMember]
        public bool DistanceEdit
        {
            get { return DistanceEditField; }
            set { DistanceEditField = value; }
        }

        [DataMember]
        public string DistanceUnit
        {
            get { return DistanceUnitField; }
            set { DistanceUnitField = value; }
        }

        [DataMember]
        public int DriveTimeToday
        {
            get { return DriveTimeTodayField; }
            set { DriveTimeTodayField = value; }
        }

        [DataMember]
        public bool DriverConfirmed
        {
            get { return DriverConfirmedField; }
            set { DriverConfirmedField = value; }
        }

        [DataMember]
        public string DriverID
        {
            get { return DriverIDField; }
            set { DriverIDField = value; }
        }

        [DataMember]
        public string DriverName
        {
            get { return DriverNameField; }
            set { DriverNameField = value; }
        }

        [DataMember]
        public bool EditFlag
        {
            get { return EditFlagField; }
            set { EditFlagField = value; }
        }

        [DataMember]
        public string FleetAddress
        {
            get { return FleetAddressField; }
            set { FleetAddressField = value; }
        }

        [DataMember]
        public string FleetDOT
        {
            get { return FleetDOTField; }
            set { FleetDOTField = value; }
        }

        [DataMember]
        public string FleetName
        {
            get { return FleetNameField; }
            set { FleetNameField = value; }
        }

        [DataMember]
        public string FromLocation
        {
            get { return FromLocationField; }
            set { FromLocationField = value; }
        }

        [DataMember]
        public string HOSRuleSet
        {
            get { return HOSRuleSetField; }
            set { HOSRuleSetField = value; }
        }

        [DataMember]
        public DateTime? LastResetDateTime
        {
            get { return LastResetDateTimeField; }
            set { LastResetDateTimeField = value; }
        }

        [DataMember]
        public LogDetailDto[] LogDetails
        {
            get { return LogDetailsField; }
            set { LogDetailsField = value; }
        }

        [DataMember]
        public int OffDutyTimeToday
        {
            get { return OffDutyTimeTodayField; }
            set { OffDutyTimeTodayField = value; }
        }

        [DataMember]
        public int OnDutyTimeToday
        {
            get { return OnDutyTimeTodayField; }
            set { OnDutyTimeTodayField = value; }
        }

        [DataMember]
        public int OnDutyTimeWeek
        {
            get { return OnDutyTimeWeekField; }
            set { OnDutyTimeWeekField = value; }
        }

        [DataMember]
        public int RemainingWeeklyDutyTime
        {
            get { return RemainingWeeklyDutyTimeField; }
            set { RemainingWeeklyDutyTimeField = value; }
        }

        [DataMember]
        public DateTime ReportDateTime
        {
            get { return ReportDateTimeField; }
            set { ReportDateTimeField = value; }
        }

        [DataMember]
        public bool SensorFailure
        {
            get { return SensorFailureField; }
            set { SensorFailureField = value; }
        }

        [DataMember]
        public string ShippingInformation
        {
            get { return ShippingInformationField; }
            set { ShippingInformationField = value; }
        }

        [DataMember]
        public int SleeperBerthTime
        {
            get { return SleeperBerthTimeField; }
            set { SleeperBerthTimeField = value; }
        }

        [DataMember]
        public string TimeZone
        {
            get { return TimeZoneField; }
            set { TimeZoneField = value; }
        }

        [DataMember]
        public string ToLocation
        {
            get { return ToLocationField; }
            set { ToLocationField = value; }
        }

        [DataMember]
        public double TotalDistanceToday
        {
            get { return TotalDistanceTodayField; }
            set { TotalDistanceTodayField = value; }
        }

        [DataMember]
        public int TotalViolationTimeToday
        {
            get { return TotalViolationTimeTodayField; }
            set { TotalViolationTimeTodayField = value; }
        }

        [DataMember]
        public string TrailerID
        {
            get { return TrailerIDField; }
            set { TrailerIDField = value; }
        }

        [DataMember]
        public string TrailerLicensePlate
        {
            get { return TrailerLicensePlateField; }
            set { TrailerLicensePlateField = value; }
        }

        [DataMember]
        public string VehicleEndOdometer
        {
            get { return VehicleEndOdometerField; }
            set { VehicleEndOdometerField = value; }
        }

        [DataMember]
        public string VehicleID
        {
            get { return VehicleIDField; }
            set { VehicleIDField = value; }
        }

        [DataMember]
        public string VehicleLicensePlate
        {
            get { return VehicleLicensePlateField; }
            set { VehicleLicensePlateField = value; }
        }

        [DataMember]
        public string VehicleStartOdometer
        {
            get { return VehicleStartOdometerField; }
            set { VehicleStartOdometerField = value; }
        }
    }
}
