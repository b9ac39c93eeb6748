using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="NetworkTravelModel", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class NetworkTravelModel : DataTransferObject
    {
        public static Fenrario.Apex.Client.Common.Core.Validation.HourMinuteStringValidationRule HourMinuteValidator = new Fenrario.Apex.Client.Common.Core.Validation.HourMinuteStringValidationRule();

        public static Fenrario.Apex.Client.Common.Core.Validation.PercentValidationRule GlobalSpeedVariationValidator = new Fenrario.Apex.Client.Common.Core.Validation.PercentValidationRule() { MinValue = 5d, MaxValue = 200d };

        [System.Runtime.Serialization.OptionalField()]
        private bool CommercialVehicleRestrictionsEnabledField;
        [System.Runtime.Serialization.OptionalField()]
        private bool HazmatRestrictionsEnabledField;
        [System.Runtime.Serialization.OptionalField()]
        private bool HistoricalTravelSpeedsEnabledField;
        [System.Runtime.Serialization.OptionalField()]
        private Length MaxHeightField;
        [System.Runtime.Serialization.OptionalField()]
        private Weight MaxWeightField;
        [System.Runtime.Serialization.OptionalField()]
        private NetworkDateTimePeriod RestrictedTimePeriod1Field;
        [System.Runtime.Serialization.OptionalField()]
        private bool RestrictedTimePeriod1IsActiveField;
        [System.Runtime.Serialization.OptionalField()]
        private NetworkDateTimePeriod RestrictedTimePeriod2Field;
        [System.Runtime.Serialization.OptionalField()]
        private bool RestrictedTimePeriod2IsActiveField;
        [System.Runtime.Serialization.OptionalField()]
        private NetworkDateTimePeriod RestrictedTimePeriod3Field;
        [System.Runtime.Serialization.OptionalField()]
        private bool RestrictedTimePeriod3IsActiveField;
        [System.Runtime.Serialization.OptionalField()]
        private ushort RushHour1SpeedAdjustmentPercentageField;
        [System.Runtime.Serialization.OptionalField()]
        private bool RushHour1SpeedAdjustmentPercentageEnabledField;
        [System.Runtime.Serialization.OptionalField()]
        private ushort RushHour2SpeedAdjustmentPercentageField;
        [System.Runtime.Serialization.OptionalField()]
        private bool RushHour2SpeedAdjustmentPercentageEnabledField;
        [System.Runtime.Serialization.OptionalField()]
        private ushort RushHour3SpeedAdjustmentPercentageField;
        [System.Runtime.Serialization.OptionalField()]
        private bool RushHour3SpeedAdjustmentPercentageEnabledField;
        [System.Runtime.Serialization.OptionalField()]
        private NetworkDateTimePeriod RushHourTimePeriod1Field;
        [System.Runtime.Serialization.OptionalField()]
        private bool RushHourTimePeriod1IsActiveField;
        [System.Runtime.Serialization.OptionalField()]
        private NetworkDateTimePeriod RushHourTimePeriod2Field;
        [System.Runtime.Serialization.OptionalField()]
        private bool RushHourTimePeriod2IsActiveField;
        [System.Runtime.Serialization.OptionalField()]
        private NetworkDateTimePeriod RushHourTimePeriod3Field;
        [System.Runtime.Serialization.OptionalField()]
        private bool RushHourTimePeriod3IsActiveField;

        public NetworkTravelModel()
        {
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CommercialVehicleRestrictionsEnabled
        {
            get
            {
                return this.CommercialVehicleRestrictionsEnabledField;
            }
            set
            {
                this.CommercialVehicleRestrictionsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HazmatRestrictionsEnabled
        {
            get
            {
                return this.HazmatRestrictionsEnabledField;
            }
            set
            {
                this.HazmatRestrictionsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HistoricalTravelSpeedsEnabled
        {
            get
            {
                return this.HistoricalTravelSpeedsEnabledField;
            }
            set
            {
                this.HistoricalTravelSpeedsEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Length MaxHeight
        {
            get
            {
                return this.MaxHeightField;
            }
            set
            {
                this.MaxHeightField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Weight MaxWeight
        {
            get
            {
                return this.MaxWeightField;
            }
            set
            {
                this.MaxWeightField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkDateTimePeriod RestrictedTimePeriod1
        {
            get
            {
                return this.RestrictedTimePeriod1Field;
            }
            set
            {
                this.RestrictedTimePeriod1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestrictedTimePeriod1IsActive
        {
            get
            {
                return this.RestrictedTimePeriod1IsActiveField;
            }
            set
            {
                this.RestrictedTimePeriod1IsActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkDateTimePeriod RestrictedTimePeriod2
        {
            get
            {
                return this.RestrictedTimePeriod2Field;
            }
            set
            {
                this.RestrictedTimePeriod2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestrictedTimePeriod2IsActive
        {
            get
            {
                return this.RestrictedTimePeriod2IsActiveField;
            }
            set
            {
                this.RestrictedTimePeriod2IsActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkDateTimePeriod RestrictedTimePeriod3
        {
            get
            {
                return this.RestrictedTimePeriod3Field;
            }
            set
            {
                this.RestrictedTimePeriod3Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RestrictedTimePeriod3IsActive
        {
            get
            {
                return this.RestrictedTimePeriod3IsActiveField;
            }
            set
            {
                this.RestrictedTimePeriod3IsActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort RushHour1SpeedAdjustmentPercentage
        {
            get
            {
                return this.RushHour1SpeedAdjustmentPercentageField;
            }
            set
            {
                this.RushHour1SpeedAdjustmentPercentageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RushHour1SpeedAdjustmentPercentageEnabled
        {
            get
            {
                return this.RushHour1SpeedAdjustmentPercentageEnabledField;
            }
            set
            {
                this.RushHour1SpeedAdjustmentPercentageEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort RushHour2SpeedAdjustmentPercentage
        {
            get
            {
                return this.RushHour2SpeedAdjustmentPercentageField;
            }
            set
            {
                this.RushHour2SpeedAdjustmentPercentageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RushHour2SpeedAdjustmentPercentageEnabled
        {
            get
            {
                return this.RushHour2SpeedAdjustmentPercentageEnabledField;
            }
            set
            {
                this.RushHour2SpeedAdjustmentPercentageEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ushort RushHour3SpeedAdjustmentPercentage
        {
            get
            {
                return this.RushHour3SpeedAdjustmentPercentageField;
            }
            set
            {
                this.RushHour3SpeedAdjustmentPercentageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RushHour3SpeedAdjustmentPercentageEnabled
        {
            get
            {
                return this.RushHour3SpeedAdjustmentPercentageEnabledField;
            }
            set
            {
                this.RushHour3SpeedAdjustmentPercentageEnabledField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkDateTimePeriod RushHourTimePeriod1
        {
            get
            {
                return this.RushHourTimePeriod1Field;
            }
            set
            {
                this.RushHourTimePeriod1Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RushHourTimePeriod1IsActive
        {
            get
            {
                return this.RushHourTimePeriod1IsActiveField;
            }
            set
            {
                this.RushHourTimePeriod1IsActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkDateTimePeriod RushHourTimePeriod2
        {
            get
            {
                return this.RushHourTimePeriod2Field;
            }
            set
            {
                this.RushHourTimePeriod2Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RushHourTimePeriod2IsActive
        {
            get
            {
                return this.RushHourTimePeriod2IsActiveField;
            }
            set
            {
                this.RushHourTimePeriod2IsActiveField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkDateTimePeriod RushHourTimePeriod3
        {
            get
            {
                return this.RushHourTimePeriod3Field;
            }
            set
            {
                this.RushHourTimePeriod3Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RushHourTimePeriod3IsActive
        {
            get
            {
                return this.RushHourTimePeriod3IsActiveField;
            }
            set
            {
                this.RushHourTimePeriod3IsActiveField = value;
            }
        }

        public bool CustomRushHourEnabled
        {
            get
            {
                return !this.HistoricalTravelSpeedsEnabled && (this.RushHourTimePeriod1IsActive || this.RushHourTimePeriod2IsActive || this.RushHourTimePeriod3IsActive);
            }
        }

        public bool RestrictedTimePeriodEnabled
        {
            get
            {
                return this.RestrictedTimePeriod1IsActive || this.RestrictedTimePeriod2IsActive || this.RestrictedTimePeriod3IsActive;
            }
        }
    }

    #pragma warning restore 1591
}
