using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Base.SystemExtensions;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// The business unit specific configuration. 
    /// </summary>
    public partial class Region : BusinessUnitBasedAggregateRootEntity, IStandardDescribableEntity, IEntityTypeAttributesAware
    {
        public partial class MobileDeviceSettings : DataTransferObject
        {
            [DataMember]
            public MobileCompliancePaperLogModeActivationTime CompliancePaperLogModeActivationTime
            {
                get
                {
                    MobileCompliancePaperLogModeActivationTime value;
                    if (!Enum.TryParse(this.MobileCompliancePaperLogModeActivationTime_CompliancePaperLogModeActivationTime, out value))
                    {
                        return default(MobileCompliancePaperLogModeActivationTime);
                    }
                    return value;
                }

                set
                {
                    this.MobileCompliancePaperLogModeActivationTime_CompliancePaperLogModeActivationTime = value.ToString();
                }
            }

            [DataMember]
            public MobileComplianceReenableBTWaitTime ComplianceReenableBTWaitTime
            {
                get
                {
                    MobileComplianceReenableBTWaitTime value;
                    if (!Enum.TryParse(this.MobileComplianceReenableBTWaitTime_ComplianceReenableBTWaitTime, out value))
                    {
                        return default(MobileComplianceReenableBTWaitTime);
                    }
                    return value;
                }
                set
                {
                    this.MobileComplianceReenableBTWaitTime_ComplianceReenableBTWaitTime = value.ToString();
                }
            }

            [DataMember]
            public MobileLoggingLevel LoggingLevel
            {
                get
                {
                    MobileLoggingLevel value;
                    if (!Enum.TryParse(this.MobileLoggingLevel_LoggingLevel, out value))
                    {
                        return default(MobileLoggingLevel);
                    }
                    return value;
                }
                set
                {
                    this.MobileLoggingLevel_LoggingLevel = value.ToString();
                }
            }

            [DataMember]
            public MobileScanningOption ScanningOption
            {
                get
                {
                    MobileScanningOption value;
                    if (!Enum.TryParse(this.MobileScanningOption_ScanningOption, out value))
                    {
                        return default(MobileScanningOption);
                    }
                    return value;
                }
                set
                {
                    this.MobileScanningOption_ScanningOption = value.ToString();
                }
            }

            [DataMember]
            public QuantityType ReasonCodeRequiredQuantityTypes
            {
                get
                {
                    QuantityType value;
                    if (!Enum.TryParse(this.QuantityType_ReasonCodeRequiredQuantityTypes, out value))
                    {
                        return default(QuantityType);
                    }
                    return value;
                }
                set
                {
                    this.QuantityType_ReasonCodeRequiredQuantityTypes = value.ToString();
                }
            }

            [DataMember]
            public DriverStatsMetric DriverStatsMetric
            {
                get
                {
                    DriverStatsMetric value;
                    if (!Enum.TryParse(this.DriverStatsMetric_DriverStatsMetric, out value))
                    {
                        return default(DriverStatsMetric);
                    }
                    return value;
                }
                set
                {
                    this.DriverStatsMetric_DriverStatsMetric = value.ToString();
                }
            }
        }

        /// <summary>
        /// Settings shared between routing and Belbemex Navigation.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.BelbemexNavigationSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class BelbemexNavigationSettings : DataTransferObject
        {
            [OptionalField]
            private bool AllowUserToChangeMapStorageField;

            [OptionalField]
            private bool AllowUserToDeleteMapsField;

            [OptionalField]
            private bool AllowUserToDownloadMapRegionsField;

            [OptionalField]
            private bool CalculatorOptionsRemoteConfigEnabledField;

            [OptionalField]
            private string[] ListOfMapDataRegionsEx_MapDataRegionsField;

            [OptionalField]
            private TimeSpan MinimumSpeedingEventDurationField;

            [OptionalField]
            private Distance PathDeviationAlertDistanceThresholdOneField;

            [OptionalField]
            private Distance PathDeviationAlertDistanceThresholdTwoField;

            [OptionalField]
            private bool PathDeviationAlertEnabledField;

            [OptionalField]
            private Speed PostedSpeedThresholdField;

            [OptionalField]
            private bool RouteAutoCompleteRemoveRemainingStopsField;

            [OptionalField]
            private bool SpeedAlertEnabledField;

            [OptionalField]
            private bool SpeedAlertNavEventGenerationEnabledField;

            [OptionalField]
            private bool SpeedAlertRemoteConfigEnabledField;

            [OptionalField]
            private bool SpeedAlertSoundEnabledField;

            [DataMember]
            public bool AllowUserToChangeMapStorage
            {
                get
                {
                    return this.AllowUserToChangeMapStorageField;
                }
                set
                {
                    this.AllowUserToChangeMapStorageField = value;
                }
            }

            [DataMember]
            public bool AllowUserToDeleteMaps
            {
                get
                {
                    return this.AllowUserToDeleteMapsField;
                }
                set
                {
                    this.AllowUserToDeleteMapsField = value;
                }
            }

            [DataMember]
            public bool AllowUserToDownloadMapRegions
            {
                get
                {
                    return this.AllowUserToDownloadMapRegionsField;
                }
                set
                {
                    this.AllowUserToDownloadMapRegionsField = value;
                }
            }

            [DataMember]
            public bool CalculatorOptionsRemoteConfigEnabled
            {
                get
                {
                    return this.CalculatorOptionsRemoteConfigEnabledField;
                }
                set
                {
                    this.CalculatorOptionsRemoteConfigEnabledField = value;
                }
            }

            [DataMember]
            public string[] ListOfMapDataRegionsEx_MapDataRegions
            {
                get
                {
                    return this.ListOfMapDataRegionsEx_MapDataRegionsField;
                }
                set
                {
                    this.ListOfMapDataRegionsEx_MapDataRegionsField = value;
                }
            }

            [DataMember]
            public TimeSpan MinimumSpeedingEventDuration
            {
                get
                {
                    return this.MinimumSpeedingEventDurationField;
                }
                set
                {
                    this.MinimumSpeedingEventDurationField = value;
                }
            }

            [DataMember]
            public Distance PathDeviationAlertDistanceThresholdOne
            {
                get
                {
                    return this.PathDeviationAlertDistanceThresholdOneField;
                }
                set
                {
                    this.PathDeviationAlertDistanceThresholdOneField = value;
                }
            }

            [DataMember]
            public Distance PathDeviationAlertDistanceThresholdTwo
            {
                get
                {
                    return this.PathDeviationAlertDistanceThresholdTwoField;
                }
                set
                {
                    this.PathDeviationAlertDistanceThresholdTwoField = value;
                }
            }

            [DataMember]
            public bool PathDeviationAlertEnabled
            {
                get
                {
                    return this.PathDeviationAlertEnabledField;
                }
                set
                {
                    this.PathDeviationAlertEnabledField = value;
                }
            }

            [DataMember]
            public Speed PostedSpeedThreshold
            {
                get
                {
                    return this.PostedSpeedThresholdField;
                }
                set
                {
                    this.PostedSpeedThresholdField = value;
                }
            }

            [DataMember]
            public bool RouteAutoCompleteRemoveRemainingStops
            {
                get
                {
                    return this.RouteAutoCompleteRemoveRemainingStopsField;
                }
                set
                {
                    this.RouteAutoCompleteRemoveRemainingStopsField = value;
                }
            }

            [DataMember]
            public bool SpeedAlertEnabled
            {
                get
                {
                    return this.SpeedAlertEnabledField;
                }
                set
                {
                    this.SpeedAlertEnabledField = value;
                }
            }

            [DataMember]
            public bool SpeedAlertNavEventGenerationEnabled
            {
                get
                {
                    return this.SpeedAlertNavEventGenerationEnabledField;
                }
                set
                {
                    this.SpeedAlertNavEventGenerationEnabledField = value;
                }
            }

            [DataMember]
            public bool SpeedAlertRemoteConfigEnabled
            {
                get
                {
                    return this.SpeedAlertRemoteConfigEnabledField;
                }
                set
                {
                    this.SpeedAlertRemoteConfigEnabledField = value;
                }
            }

            [DataMember]
            public bool SpeedAlertSoundEnabled
            {
                get
                {
                    return this.SpeedAlertSoundEnabledField;
                }
                set
                {
                    this.SpeedAlertSoundEnabledField = value;
                }
            }

            /// <summary>
            /// Gets or sets a list of what map data regions are downloaded.
            /// </summary>
            /// <remarks>
            /// This needs to be an array of strings because that's how DataContractSerializer handles enums.
            /// </remarks>
            [DataMember]
            public MapDataRegionsEx[] MapDataRegions
            {
                get
                {
                    MapDataRegionsEx temp;

                    return ListOfMapDataRegionsEx_MapDataRegions?
                        .Select(a =>
                        {
                            Enum.TryParse(a, out temp);
                            return temp;
                        })
                        .ToArray();
                }
                set
                {
                    if (value == null)
                    {
                        ListOfMapDataRegionsEx_MapDataRegions = null;
                        return;
                    }

                    ListOfMapDataRegionsEx_MapDataRegions = value
                        .Select(a => a.ToString())
                        .ToArray();
                }
            }
        }

        /// <summary>
        /// Settings interfacing with the performance service
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.PerformanceSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class PerformanceSettings : DataTransferObject
        {
            [OptionalField]
            private int HighOptimumRpmThresholdField;

            [OptionalField]
            private int LowOptimumRpmThresholdField;

            [OptionalField]
            private long? SpeedBracketSetEntityKeyField;

            [DataMember]
            public int HighOptimumRpmThreshold
            {
                get
                {
                    return this.HighOptimumRpmThresholdField;
                }
                set
                {
                    this.HighOptimumRpmThresholdField = value;
                }
            }

            [DataMember]
            public int LowOptimumRpmThreshold
            {
                get
                {
                    return this.LowOptimumRpmThresholdField;
                }
                set
                {
                    this.LowOptimumRpmThresholdField = value;
                }
            }

            /// <summary>
            /// Gets or sets the number of the speed bracket to be used
            /// </summary>
            [DataMember]
            public long? SpeedBracketSetEntityKey
            {
                get
                {
                    return this.SpeedBracketSetEntityKeyField;
                }
                set
                {
                    this.SpeedBracketSetEntityKeyField = value;
                }
            }
        }

        /// <summary>
        /// Maximum travel speeds per road class.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.RestrictedTravelSpeedsByRoadClass", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class RestrictedTravelSpeedsByRoadClass : DataTransferObject
        {
            [OptionalField]
            private Speed InterstateField;

            [OptionalField]
            private Speed LocalField;

            [OptionalField]
            private Speed PrimaryField;

            [OptionalField]
            private Speed RampField;

            [OptionalField]
            private Speed SecondaryField;

            [OptionalField]
            private Speed UnpavedField;

            [DataMember]

            /// <summary>
            /// Gets or sets the maximum travel speed for interstate roads.
            /// </summary>
            public Speed Interstate
            {
                get
                {
                    return this.InterstateField;
                }
                set
                {
                    this.InterstateField = value;
                }
            }

            [DataMember]

            /// <summary>
            /// Gets or sets the maximum travel speed for local roads.
            /// </summary>
            public Speed Local
            {
                get
                {
                    return this.LocalField;
                }
                set
                {
                    this.LocalField = value;
                }
            }

            [DataMember]

            /// <summary>
            /// Gets or sets the maximum travel speed for primary roads.
            /// </summary>
            public Speed Primary
            {
                get
                {
                    return this.PrimaryField;
                }
                set
                {
                    this.PrimaryField = value;
                }
            }

            [DataMember]

            /// <summary>
            /// Gets or sets the maximum travel speed for ramps.
            /// </summary>
            public Speed Ramp
            {
                get
                {
                    return this.RampField;
                }
                set
                {
                    this.RampField = value;
                }
            }

            [DataMember]

            /// <summary>
            /// Gets or sets the maximum travel speed for secondary roads.
            /// </summary>
            public Speed Secondary
            {
                get
                {
                    return this.SecondaryField;
                }
                set
                {
                    this.SecondaryField = value;
                }
            }

            [DataMember]

            /// <summary>
            /// Gets or sets the maximum travel speed for unpaved roads.
            /// </summary>
            public Speed Unpaved
            {
                get
                {
                    return this.UnpavedField;
                }
                set
                {
                    this.UnpavedField = value;
                }
            }

            public RestrictedTravelSpeedsByRoadClass()
            {
                this.Interstate = new Speed();
                this.Local = new Speed();
                this.Primary = new Speed();
                this.Ramp = new Speed();
                this.Secondary = new Speed();
                this.Unpaved = new Speed();
            }
        }

        /// <summary>
        /// User settings regarding routing sessions.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.RoutingSessionSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class RoutingSessionSettings : DataTransferObject
        {
            [OptionalField]
            private string AutoCreateDescriptionField;

            [OptionalField]
            private bool AutoCreateSessionField;

            [OptionalField]
            private string RoutingSessionDay_DayField;

            [DataMember]
            public string AutoCreateDescription
            {
                get
                {
                    return this.AutoCreateDescriptionField;
                }
                set
                {
                    this.AutoCreateDescriptionField = value;
                }
            }

            [DataMember]
            public bool AutoCreateSession
            {
                get
                {
                    return this.AutoCreateSessionField;
                }
                set
                {
                    this.AutoCreateSessionField = value;
                }
            }

            [DataMember]
            public string RoutingSessionDay_Day
            {
                get
                {
                    return this.RoutingSessionDay_DayField;
                }
                set
                {
                    this.RoutingSessionDay_DayField = value;
                }
            }

            public RoutingSessionSettings()
            {
                this.Day = RoutingSessionDayNext;
                this.AutoCreateSession = true;
            }

            [DataMember]
            public RoutingSessionDay Day
            {
                get
                {
                    RoutingSessionDay value;
                    if (!Enum.TryParse(this.RoutingSessionDay_Day, out value))
                    {
                        return default(RoutingSessionDay);
                    }
                    return value;
                }
                set
                {
                    this.RoutingSessionDay_Day = value.ToString();
                }
            }
        }

        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.SearchSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class SearchSettings : DataTransferObject
        {
            [OptionalField]
            private string SearchableEntities_EntitiesToSearchField;

            [DataMember]
            public string SearchableEntities_EntitiesToSearch
            {
                get
                {
                    return this.SearchableEntities_EntitiesToSearchField;
                }
                set
                {
                    this.SearchableEntities_EntitiesToSearchField = value;
                }
            }

            public SearchSettings()
            {
                this.EntitiesToSearch = SearchableEntities.ServiceLocation | SearchableEntities.Order | SearchableEntities.Route;
            }

            [DataMember]
            public SearchableEntities EntitiesToSearch
            {
                get
                {
                    SearchableEntities searchSetting;
                    if (!Enum.TryParse(this.SearchableEntities_EntitiesToSearch, out searchSetting))
                    {
                        return default(SearchableEntities);
                    }
                    return searchSetting;
                }
                set
                {
                    this.SearchableEntities_EntitiesToSearch = value.ToString();
                }
            }
        }

        /// <summary>
        /// Stationary event detection settings.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.StationaryEventSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class StationaryEventSettings : DataTransferObject
        {
            [OptionalField]
            private bool CreateIndeterminateStationaryEventsField;

            [OptionalField]
            private TimeSpan MinimumIndeterminateStationaryDurationField;

            [OptionalField]
            private TimeSpan MinimumStationaryDurationField;

            [OptionalField]
            private Speed MinimumTravelSpeedField;

            [OptionalField]
            private Distance StationaryDistanceThresholdField;

            /// <summary>
            /// Gets or sets the value indicating whether to create indeterminate end of day stationary events or not.
            /// </summary>
            [DataMember]
            public bool CreateIndeterminateStationaryEvents
            {
                get
                {
                    return this.CreateIndeterminateStationaryEventsField;
                }
                set
                {
                    this.CreateIndeterminateStationaryEventsField = value;
                }
            }

            /// <summary>
            /// Gets or sets the minimum duration required to generate an end of day stationary event.
            /// </summary>
            [DataMember]
            public TimeSpan MinimumIndeterminateStationaryDuration
            {
                get
                {
                    return this.MinimumIndeterminateStationaryDurationField;
                }
                set
                {
                    this.MinimumIndeterminateStationaryDurationField = value;
                }
            }

            [DataMember]

            /// <summary>
            /// Gets or sets the minimum duration required to generate an end of trip or stop stationary event.
            /// </summary>
            public TimeSpan MinimumStationaryDuration
            {
                get
                {
                    return this.MinimumStationaryDurationField;
                }
                set
                {
                    this.MinimumStationaryDurationField = value;
                }
            }

            /// <summary>
            /// Gets or sets the maximum speed to start a stationary state for Belbemex Navigation.
            /// </summary>
            [DataMember]
            public Speed MinimumTravelSpeed
            {
                get
                {
                    return this.MinimumTravelSpeedField;
                }
                set
                {
                    this.MinimumTravelSpeedField = value;
                }
            }

            /// <summary>
            /// Gets or sets the distance outside of which unit travel is considered no longer stationary.
            /// </summary>
            [DataMember]
            public Distance StationaryDistanceThreshold
            {
                get
                {
                    return this.StationaryDistanceThresholdField;
                }
                set
                {
                    this.StationaryDistanceThresholdField = value;
                }
            }

            public StationaryEventSettings()
            {
                this.MinimumTravelSpeed = new Speed
                {
                    Value = 4,
                    Unit = SpeedUnit.MilesPerHour
                };
                this.MinimumStationaryDuration = TimeSpan.FromMinutes(3);
                this.MinimumIndeterminateStationaryDuration = TimeSpan.FromMinutes(10);
                this.StationaryDistanceThreshold = new Distance(0.1, DistanceUnit.Miles);
                this.CreateIndeterminateStationaryEvents = true;
            }
        }

        /// <summary>
        /// Provides parameters for which of the Stop Quantity size fields should be rounded to the nearest
        /// whole number.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.StopQuantityRoundToWholeNumberSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class StopQuantityRoundToWholeNumberSettings : DataTransferObject
        {
            [OptionalField]
            private bool Size1Field;

            [OptionalField]
            private bool Size2Field;

            [OptionalField]
            private bool Size3Field;

            [DataMember]
            public bool Size1
            {
                get
                {
                    return this.Size1Field;
                }
                set
                {
                    this.Size1Field = value;
                }
            }

            [DataMember]
            public bool Size2
            {
                get
                {
                    return this.Size2Field;
                }
                set
                {
                    this.Size2Field = value;
                }
            }

            [DataMember]
            public bool Size3
            {
                get
                {
                    return this.Size3Field;
                }
                set
                {
                    this.Size3Field = value;
                }
            }
        }

        /// <summary>
        /// Strategic Planning settings for the Region.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.StrategicPlanningSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class StrategicPlanningSettings : DataTransferObject
        {
            [OptionalField]
            private string SPSize1AliasField;

            [OptionalField]
            private string SPSize2AliasField;

            [OptionalField]
            private string SPSize3AliasField;

            [OptionalField]
            private bool UseSPAliasField;

            [DataMember]
            public string SPSize1Alias
            {
                get
                {
                    return this.SPSize1AliasField;
                }
                set
                {
                    this.SPSize1AliasField = value;
                }
            }

            [DataMember]
            public string SPSize2Alias
            {
                get
                {
                    return this.SPSize2AliasField;
                }
                set
                {
                    this.SPSize2AliasField = value;
                }
            }

            [DataMember]
            public string SPSize3Alias
            {
                get
                {
                    return this.SPSize3AliasField;
                }
                set
                {
                    this.SPSize3AliasField = value;
                }
            }

            [DataMember]
            public bool UseSPAlias
            {
                get
                {
                    return this.UseSPAliasField;
                }
                set
                {
                    this.UseSPAliasField = value;
                }
            }

            public StrategicPlanningSettings()
            {
                this.SPSize1Alias = string.Empty;
                this.SPSize2Alias = string.Empty;
                this.SPSize3Alias = string.Empty;
                this.UseSPAlias = false;
            }
        }

        /// <summary>
        /// User configurable options for the time to add for left and right side location travel.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.StreetSideLocationTravelRules", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public class StreetSideLocationTravelRules : DataTransferObject
        {
            [OptionalField]
            private bool ApplyToLocalRoadsField;

            [OptionalField]
            private TimeSpan LeftSideAvoidanceTimeField;

            [OptionalField]
            private TimeSpan LeftSidePenaltyField;

            [OptionalField]
            private TimeSpan RightSideAvoidanceTimeField;

            [OptionalField]
            private TimeSpan RightSidePenaltyField;

            [DataMember]
            public bool ApplyToLocalRoads
            {
                get
                {
                    return this.ApplyToLocalRoadsField;
                }
                set
                {
                    this.ApplyToLocalRoadsField = value;
                }
            }

            [DataMember]
            public TimeSpan LeftSideAvoidanceTime
            {
                get
                {
                    return this.LeftSideAvoidanceTimeField;
                }
                set
                {
                    this.LeftSideAvoidanceTimeField = value;
                }
            }

            [DataMember]
            public TimeSpan LeftSidePenalty
            {
                get
                {
                    return this.LeftSidePenaltyField;
                }
                set
                {
                    this.LeftSidePenaltyField = value;
                }
            }

            [DataMember]
            public TimeSpan RightSideAvoidanceTime
            {
                get
                {
                    return this.RightSideAvoidanceTimeField;
                }
                set
                {
                    this.RightSideAvoidanceTimeField = value;
                }
            }

            [DataMember]
            public TimeSpan RightSidePenalty
            {
                get
                {
                    return this.RightSidePenaltyField;
                }
                set
                {
                    this.RightSidePenaltyField = value;
                }
            }
        }

        /// <summary>
        /// Settings regarding Belbemex telematics.
        /// </summary>
        [Serializable]
        [DebuggerStepThrough]
        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "Region.TelematicsSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
        public partial class TelematicsSettings : DataTransferObject
        {
            /// <summary>
            /// Provider specific telematics settings.
            /// </summary>
            [Serializable]
            [DebuggerStepThrough]
            [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
            [DataContract(Name = "Region.TelematicsSettings.TelematicsProviderSettings", Namespace = "http://fenrario.com/apex/DataContracts/")]
            public partial class TelematicsProviderSettings : DataTransferObject
            {
                [OptionalField]
                private string APIField;

                [OptionalField]
                private string DatabaseNameField;

                [OptionalField]
                private string HostnameField;

                [OptionalField]
                private string PasswordField;

                [OptionalField]
                private string TelematicsProviderType_ProviderTypeField;

                [OptionalField]
                private string UsernameField;
            }

            [OptionalField]
            private bool ConsiderIdlingWhilePTOIsRunningField;

            [OptionalField]
            private long? DefaultTelematicsDeviceInputOutputConfigurationEntityKeyField;

            [OptionalField]
            private bool HarshDrivingBuzzerEnabledField;

            [OptionalField]
            private bool IsEnabledField;

            [OptionalField]
            private bool KeyFobAuthenticationBuzzerEnabledField;

            [OptionalField]
            private PersonName PanicButtonAlternateContactNameField;

            [OptionalField]
            private string PanicButtonAlternateContactNumberField;

            [OptionalField]
            private PersonName PanicButtonContactNameField;

            [OptionalField]
            private string PanicButtonContactPhoneNumberField;

            [OptionalField]
            private double FenrarioTelematicsHDOPThresholdField;

            [OptionalField]
            private Speed SpeedBuzzerThresholdField;

            [OptionalField]
            private TelematicsProviderSettings TelematicsProviderField;

            [DataMember]
            public bool ConsiderIdlingWhilePTOIsRunning
            {
                get
                {
                    return this.ConsiderIdlingWhilePTOIsRunningField;
                }
                set
                {
                    this.ConsiderIdlingWhilePTOIsRunningField = value;
                }
            }

            [DataMember]
            public long? DefaultTelematicsDeviceInputOutputConfigurationEntityKey
            {
                get
                {
                    return this.DefaultTelematicsDeviceInputOutputConfigurationEntityKeyField;
                }
                set
                {
                    this.DefaultTelematicsDeviceInputOutputConfigurationEntityKeyField = value;
                }
            }

            [DataMember]
            public bool HarshDrivingBuzzerEnabled
            {
                get
                {
                    return this.HarshDrivingBuzzerEnabledField;
                }
                set
                {
                    this.HarshDrivingBuzzerEnabledField = value;
                }
            }

            [DataMember]
            public bool IsEnabled
            {
                get
                {
                    return this.IsEnabledField;
                }
                set
                {
                    this.IsEnabledField = value;
                }
            }

            [DataMember]
            public bool KeyFobAuthenticationBuzzerEnabled
            {
                get
                {
                    return this.KeyFobAuthenticationBuzzerEnabledField;
                }
                set
                {
                    this.KeyFobAuthenticationBuzzerEnabledField = value;
                }
            }

            [DataMember]
            public PersonName PanicButtonAlternateContactName
            {
                get
                {
                    return this.PanicButtonAlternateContactNameField;
                }
                set
                {
                    this.PanicButtonAlternateContactNameField = value;
                }
            }

            [DataMember]
            public string PanicButtonAlternateContactNumber
            {
                get
                {
                    return this.PanicButtonAlternateContactNumberField;
                }
                set
                {
                    this.PanicButtonAlternateContactNumberField = value;
                }
            }

            [DataMember]
            public PersonName PanicButtonContactName
            {
                get
                {
                    return this.PanicButtonContactNameField;
                }
                set
                {
                    this.PanicButtonContactNameField = value;
                }
            }

            [DataMember]
            public string PanicButtonContactPhoneNumber
            {
                get
                {
                    return this.PanicButtonContactPhoneNumberField;
                }
                set
                {
                    this.PanicButtonContactPhoneNumberField = value;
                }
            }

            [DataMember]
            public double FenrarioTelematicsHDOPThreshold
            {
                get
                {
                    return this.FenrarioTelematicsHDOPThresholdField;
                }
                set
                {
                    this.FenrarioTelematicsHDOPThresholdField = value;
                }
            }

            [DataMember]
            public Speed SpeedBuzzerThreshold
            {
                get
                {
                    return this.SpeedBuzzerThresholdField;
                }
                set
                {
                    this.SpeedBuzzerThresholdField = value;
                }
            }

            [DataMember]
            public TelematicsProviderSettings TelematicsProvider
            {
                get
                {
                    return this.TelematicsProviderField;
                }
                set
                {
                    this.TelematicsProviderField = value;
                }
            }

            public TelematicsSettings()
            {
                this.TelematicsProvider = new TelematicsProviderSettings();
                this.FenrarioTelematicsHDOPThreshold = 2;
            }
        }
    }
}
