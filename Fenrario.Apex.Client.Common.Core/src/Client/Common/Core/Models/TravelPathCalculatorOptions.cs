using Fenrario.Base.Measurement;
namespace Fenrario.Apex.Client.Common.Core.Models
{
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TravelPathCalculatorOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TravelPathCalculatorOptions : DataTransferObject
    {
        [System.Runtime.Serialization.OptionalField()]
        private bool AvoidDirtRoadsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AvoidLocalRoadShortcutsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AvoidTollwaysField;
        [System.Runtime.Serialization.OptionalField()]
        private bool AvoidUTurnsField;
        [System.Runtime.Serialization.OptionalField()]
        private System.DateTime DepartureTimeField;
        [System.Runtime.Serialization.OptionalField()]
        private bool IgnoreLegalRestrictionsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LoadEndpointsToLoadableRoadsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool LoadEndpointsToNodesField;
        [System.Runtime.Serialization.OptionalField()]
        private string NetworkHazmatTypeFlags_HazmatTypesField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PreferBelbemexRoadsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool PreferTruckingRoadsField;
        [System.Runtime.Serialization.OptionalField()]
        private Speed RestrictedTravelSpeedInterstateField;
        [System.Runtime.Serialization.OptionalField()]
        private Speed RestrictedTravelSpeedLocalField;
        [System.Runtime.Serialization.OptionalField()]
        private Speed RestrictedTravelSpeedPrimaryField;
        [System.Runtime.Serialization.OptionalField()]
        private Speed RestrictedTravelSpeedRampField;
        [System.Runtime.Serialization.OptionalField()]
        private Speed RestrictedTravelSpeedSecondaryField;
        [System.Runtime.Serialization.OptionalField()]
        private Speed RestrictedTravelSpeedUnpavedField;
        [System.Runtime.Serialization.OptionalField()]
        private string RushHourOverrides_RushHourOverrideField;
        [System.Runtime.Serialization.OptionalField()]
        private bool ShortestDistanceField;
        [System.Runtime.Serialization.OptionalField()]
        private TravelPointPenalty TravelPointPenaltyField;
        [System.Runtime.Serialization.OptionalField()]
        private TravelVehicle TravelVehicleField;
        [System.Runtime.Serialization.OptionalField()]
        private bool UseHistoricTravelSpeedsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool UseRealTimeTravelSpeedsField;
        [System.Runtime.Serialization.OptionalField()]
        private bool UseVehicleHeadingField;
        [System.Runtime.Serialization.OptionalField()]
        private Angle VehicleHeadingField;

        public TravelPathCalculatorOptions()
        {
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidDirtRoads
        {
            get
            {
                return this.AvoidDirtRoadsField;
            }
            set
            {
                this.AvoidDirtRoadsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidLocalRoadShortcuts
        {
            get
            {
                return this.AvoidLocalRoadShortcutsField;
            }
            set
            {
                this.AvoidLocalRoadShortcutsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidTollways
        {
            get
            {
                return this.AvoidTollwaysField;
            }
            set
            {
                this.AvoidTollwaysField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AvoidUTurns
        {
            get
            {
                return this.AvoidUTurnsField;
            }
            set
            {
                this.AvoidUTurnsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DepartureTime
        {
            get
            {
                return this.DepartureTimeField;
            }
            set
            {
                this.DepartureTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IgnoreLegalRestrictions
        {
            get
            {
                return this.IgnoreLegalRestrictionsField;
            }
            set
            {
                this.IgnoreLegalRestrictionsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoadEndpointsToLoadableRoads
        {
            get
            {
                return this.LoadEndpointsToLoadableRoadsField;
            }
            set
            {
                this.LoadEndpointsToLoadableRoadsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LoadEndpointsToNodes
        {
            get
            {
                return this.LoadEndpointsToNodesField;
            }
            set
            {
                this.LoadEndpointsToNodesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NetworkHazmatTypeFlags_HazmatTypes
        {
            get
            {
                return this.NetworkHazmatTypeFlags_HazmatTypesField;
            }
            set
            {
                this.NetworkHazmatTypeFlags_HazmatTypesField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferBelbemexRoads
        {
            get
            {
                return this.PreferBelbemexRoadsField;
            }
            set
            {
                this.PreferBelbemexRoadsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferTruckingRoads
        {
            get
            {
                return this.PreferTruckingRoadsField;
            }
            set
            {
                this.PreferTruckingRoadsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed RestrictedTravelSpeedInterstate
        {
            get
            {
                return this.RestrictedTravelSpeedInterstateField;
            }
            set
            {
                this.RestrictedTravelSpeedInterstateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed RestrictedTravelSpeedLocal
        {
            get
            {
                return this.RestrictedTravelSpeedLocalField;
            }
            set
            {
                this.RestrictedTravelSpeedLocalField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed RestrictedTravelSpeedPrimary
        {
            get
            {
                return this.RestrictedTravelSpeedPrimaryField;
            }
            set
            {
                this.RestrictedTravelSpeedPrimaryField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed RestrictedTravelSpeedRamp
        {
            get
            {
                return this.RestrictedTravelSpeedRampField;
            }
            set
            {
                this.RestrictedTravelSpeedRampField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed RestrictedTravelSpeedSecondary
        {
            get
            {
                return this.RestrictedTravelSpeedSecondaryField;
            }
            set
            {
                this.RestrictedTravelSpeedSecondaryField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Speed RestrictedTravelSpeedUnpaved
        {
            get
            {
                return this.RestrictedTravelSpeedUnpavedField;
            }
            set
            {
                this.RestrictedTravelSpeedUnpavedField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RushHourOverrides_RushHourOverride
        {
            get
            {
                return this.RushHourOverrides_RushHourOverrideField;
            }
            set
            {
                this.RushHourOverrides_RushHourOverrideField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShortestDistance
        {
            get
            {
                return this.ShortestDistanceField;
            }
            set
            {
                this.ShortestDistanceField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TravelPointPenalty TravelPointPenalty
        {
            get
            {
                return this.TravelPointPenaltyField;
            }
            set
            {
                this.TravelPointPenaltyField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public TravelVehicle TravelVehicle
        {
            get
            {
                return this.TravelVehicleField;
            }
            set
            {
                this.TravelVehicleField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseHistoricTravelSpeeds
        {
            get
            {
                return this.UseHistoricTravelSpeedsField;
            }
            set
            {
                this.UseHistoricTravelSpeedsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseRealTimeTravelSpeeds
        {
            get
            {
                return this.UseRealTimeTravelSpeedsField;
            }
            set
            {
                this.UseRealTimeTravelSpeedsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseVehicleHeading
        {
            get
            {
                return this.UseVehicleHeadingField;
            }
            set
            {
                this.UseVehicleHeadingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Angle VehicleHeading
        {
            get
            {
                return this.VehicleHeadingField;
            }
            set
            {
                this.VehicleHeadingField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public NetworkHazmatTypeFlags HazmatTypes
        {
            get
            {
                NetworkHazmatTypeFlags hazmatTypes;
                System.Enum.TryParse<NetworkHazmatTypeFlags>(this.NetworkHazmatTypeFlags_HazmatTypes, out hazmatTypes);
                return hazmatTypes;
            }
            set
            {
                this.NetworkHazmatTypeFlags_HazmatTypes = value.ToString();
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RushHourOverrides RushHourOverride
        {
            get
            {
                RushHourOverrides rushHourOverride;
                System.Enum.TryParse<RushHourOverrides>(this.RushHourOverrides_RushHourOverride, out rushHourOverride);
                return rushHourOverride;
            }
            set
            {
                this.RushHourOverrides_RushHourOverride = value.ToString();
            }
        }
    }

    #pragma warning restore 1591
}
