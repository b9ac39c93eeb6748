namespace Fenrario.Apex.Client.Common.Core.Models { 

    #region Using Directives

    using System.Runtime.Serialization;

    #endregion

    /// <summary>
    ///  Defines a model for the overridable region properties.
    /// </summary>  
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [DataContract(Namespace = "http://fleetrouting.example/apex/DataContracts/")]
    public class OverridableRegionProperties : DataTransferObject
    {
        [OptionalField]
        private bool AcknowledgeRouteExceptionsOnArchiveField;

        [OptionalField]
        private bool AcknowledgeRouteNotesOnArchiveField;

        [OptionalField]
        private OverridableRegionProperties.ActiveAlertSettings ActiveAlertField;

        [OptionalField]
        private OverridableRegionProperties.AutoArriveDepartSettings AutoArriveDepartField;

        [OptionalField]
        private OverridableRegionProperties.AutonomousOptimizationSettings AutonomousOptimizationField;

        [OptionalField]
        private bool BusinessDisplayNameField;

        [OptionalField]
        private bool BusinessWeekField;

        [OptionalField]
        private bool CarrierField;

        [OptionalField]
        private bool CoPilotAllowAutomaticMapUpgradesField;

        [OptionalField]
        private bool CoPilotAllowCellularMapDownloadField;

        [OptionalField]
        private bool CoPilotAllowTelematicsDevHotspotMapDownloadField;

        [OptionalField]
        private bool CoPilotArrivedStopDistHundredthsField;

        [OptionalField]
        private bool CoPilotEnableRouteSyncField;

        [OptionalField]
        private bool CoPilotRouteSyncNumWaypointsPerStopField;

        [OptionalField]
        private bool CoPilotUseAssignedOT1RoutingProfileField;

        [OptionalField]
        private OverridableRegionProperties.CombineOrdersSettings CombineOrdersField;

        [OptionalField]
        private OverridableRegionProperties.ComplianceAddressSettings ComplianceAddressField;

        [OptionalField]
        private bool CostOfFuelField;

        [OptionalField]
        private OverridableRegionProperties.DVIRSettings DVIRField;

        [OptionalField]
        private OverridableRegionProperties.DefaultSettings DefaultsField;

        [OptionalField]
        private OverridableRegionProperties.DispatchSettings DispatchField;

        [OptionalField]
        private bool DisplayInternationalTimeZonesField;

        [OptionalField]
        private OverridableRegionProperties.DriverRouteComplianceSettings DriverRouteComplianceField;

        [OptionalField]
        private bool EarliestRoutingSessionDateOfCalculatedRoutesField;

        [OptionalField]
        private bool GeocodeAccuraciesRequiringAttentionField;

        [OptionalField]
        private OverridableRegionProperties.HosSettings HosField;

        [OptionalField]
        private OverridableRegionProperties.IftaSettings IftaField;

        [OptionalField]
        private bool MaxUrgencyField;

        [OptionalField]
        private OverridableRegionProperties.MeasurementOptionsSettings MeasurementOptionsField;

        [OptionalField]
        private OverridableRegionProperties.MobileDeviceSettings MobileDeviceField;

        [OptionalField]
        private OverridableRegionProperties.BelbemexNavigationSettings BelbemexNavigationField;

        [OptionalField]
        private OverridableRegionProperties.PerformanceSettings PerformanceField;

        [OptionalField]
        private bool PreferredFuelPriceSortOptionField;

        [OptionalField]
        private bool RecalculateConvertedRoutesField;

        [OptionalField]
        private bool RestrictedOperatingTimesField;

        [OptionalField]
        private bool RestrictedTravelSpeedsField;

        [OptionalField]
        private bool RouteAlertOptionsField;

        [OptionalField]
        private OverridableRegionProperties.RoutingSessionsSettings RoutingSessionsField;

        [OptionalField]
        private bool RushHourOverrideField;

        [OptionalField]
        private OverridableRegionProperties.SearchSettings SearchField;

        [OptionalField]
        private bool ServiceRadiusField;

        [OptionalField]
        private bool ShortestDistanceField;

        [OptionalField]
        private bool SmsProviderSettingsField;

        [OptionalField]
        private bool SplitLineItemsOnWholeNumbersField;

        [OptionalField]
        private OverridableRegionProperties.StationaryEventSettings StationaryEventField;

        [OptionalField]
        private bool StopAlertOptionsField;

        [OptionalField]
        private bool StopQuantityRoundToWholeNumberField;

        [OptionalField]
        private bool StopTemplateAlertOptionsField;

        [OptionalField]
        private OverridableRegionProperties.StrategicPlanningSettings StrategicPlanningField;

        [OptionalField]
        private OverridableRegionProperties.StreetSideLocationTravelRules StreetSideTravelRulesField;

        [OptionalField]
        private OverridableRegionProperties.TelematicsSettings TelematicsField;

        [OptionalField]
        private bool TimeLimitToArchiveCompletedRoutesField;

        [OptionalField]
        private bool TimeLimitToArchivePlannedRoutesField;

        [OptionalField]
        private bool TransitMatrixBuildRequestSenderEnabledField;

        [OptionalField]
        private bool TransitMatrixBuildStatusField;

        [OptionalField]
        private bool TransitMatrixLastBuildCompleteTimeField;

        [OptionalField]
        private bool TransitMatrixLastBuildRequestSendTimeField;

        [OptionalField]
        private bool TransitMatrixLastBuildServerNameField;

        [OptionalField]
        private bool TransitMatrixLastMessageDequeuedSentTimeField;

        [OptionalField]
        private bool TransitMatrixLastMessageDequeuedTimeField;

        [OptionalField]
        private bool TransitMatrixPriorityQueueEnabledField;

        [OptionalField]
        private bool TransitMatrixTimeOfDayToSendBuildRequestField;

        [OptionalField]
        private OverridableRegionProperties.TravelPathCalculatorSettings TravelPathCalculatorField;

        [OptionalField]
        private bool UnassignedOrderGroupAlertOptionsField;

        [OptionalField]
        private bool UnitOfRestrictivenessField;

        [OptionalField]
        private bool UnitOfSplitLineItemsOnWholeNumbersField;

        [OptionalField]
        private bool UseLineItemsToCalculateOrderSizesField;

        [OptionalField]
        private bool UseSingleFixedServiceTimeForSameCoordinateStopsField;

        [OptionalField]
        private OverridableRegionProperties.VideoSettings VideoField;

        [OptionalField]
        private bool WarnBeforeDispatchingRouteWithNoEquipmentField;

        [OptionalField]
        private bool WarnBeforeDispatchingRouteWithNoWorkerField;

        [DataMember]
        public bool AcknowledgeRouteExceptionsOnArchive
        {
            get
            {
                return this.AcknowledgeRouteExceptionsOnArchiveField;
            }
            set
            {
                this.AcknowledgeRouteExceptionsOnArchiveField = value;
            }
        }
        
        [DataMember]
        public bool AcknowledgeRouteNotesOnArchive
        {
            get
            {
                return this.AcknowledgeRouteNotesOnArchiveField;
            }
            set
            {
                this.AcknowledgeRouteNotesOnArchiveField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.ActiveAlertSettings ActiveAlert
        {
            get
            {
                return this.ActiveAlertField;
            }
            set
            {
                this.ActiveAlertField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.AutoArriveDepartSettings AutoArriveDepart
        {
            get
            {
                return this.AutoArriveDepartField;
            }
            set
            {
                this.AutoArriveDepartField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.AutonomousOptimizationSettings AutonomousOptimization
        {
            get
            {
                return this.AutonomousOptimizationField;
            }
            set
            {
                this.AutonomousOptimizationField = value;
            }
        }
        
        [DataMember]
        public bool BusinessDisplayName
        {
            get
            {
                return this.BusinessDisplayNameField;
            }
            set
            {
                this.BusinessDisplayNameField = value;
            }
        }
        
        [DataMember]
        public bool BusinessWeek
        {
            get
            {
                return this.BusinessWeekField;
            }
            set
            {
                this.BusinessWeekField = value;
            }
        }
        
        [DataMember]
        public bool Carrier
        {
            get
            {
                return this.CarrierField;
            }
            set
            {
                this.CarrierField = value;
            }
        }
        
        [DataMember]
        public bool CoPilotAllowAutomaticMapUpgrades
        {
            get
            {
                return this.CoPilotAllowAutomaticMapUpgradesField;
            }
            set
            {
                this.CoPilotAllowAutomaticMapUpgradesField = value;
            }
        }
        
        [DataMember]
        public bool CoPilotAllowCellularMapDownload
        {
            get
            {
                return this.CoPilotAllowCellularMapDownloadField;
            }
            set
            {
                this.CoPilotAllowCellularMapDownloadField = value;
            }
        }
        
        [DataMember]
        public bool CoPilotAllowTelematicsDevHotspotMapDownload
        {
            get
            {
                return this.CoPilotAllowTelematicsDevHotspotMapDownloadField;
            }
            set
            {
                this.CoPilotAllowTelematicsDevHotspotMapDownloadField = value;
            }
        }
        
        [DataMember]
        public bool CoPilotArrivedStopDistHundredths
        {
            get
            {
                return this.CoPilotArrivedStopDistHundredthsField;
            }
            set
            {
                this.CoPilotArrivedStopDistHundredthsField = value;
            }
        }
        
        [DataMember]
        public bool CoPilotEnableRouteSync
        {
            get
            {
                return this.CoPilotEnableRouteSyncField;
            }
            set
            {
                this.CoPilotEnableRouteSyncField = value;
            }
        }
        
        [DataMember]
        public bool CoPilotRouteSyncNumWaypointsPerStop
        {
            get
            {
                return this.CoPilotRouteSyncNumWaypointsPerStopField;
            }
            set
            {
                this.CoPilotRouteSyncNumWaypointsPerStopField = value;
            }
        }
        
        [DataMember]
        public bool CoPilotUseAssignedOT1RoutingProfile
        {
            get
            {
                return this.CoPilotUseAssignedOT1RoutingProfileField;
            }
            set
            {
                this.CoPilotUseAssignedOT1RoutingProfileField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.CombineOrdersSettings CombineOrders
        {
            get
            {
                return this.CombineOrdersField;
            }
            set
            {
                this.CombineOrdersField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.ComplianceAddressSettings ComplianceAddress
        {
            get
            {
                return this.ComplianceAddressField;
            }
            set
            {
                this.ComplianceAddressField = value;
            }
        }
        
        [DataMember]
        public bool CostOfFuel
        {
            get
            {
                return this.CostOfFuelField;
            }
            set
            {
                this.CostOfFuelField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.DVIRSettings DVIR
        {
            get
            {
                return this.DVIRField;
            }
            set
            {
                this.DVIRField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.DefaultSettings Defaults
        {
            get
            {
                return this.DefaultsField;
            }
            set
            {
                this.DefaultsField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.DispatchSettings Dispatch
        {
            get
            {
                return this.DispatchField;
            }
            set
            {
                this.DispatchField = value;
            }
        }
        
        [DataMember]
        public bool DisplayInternationalTimeZones
        {
            get
            {
                return this.DisplayInternationalTimeZonesField;
            }
            set
            {
                this.DisplayInternationalTimeZonesField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.DriverRouteComplianceSettings DriverRouteCompliance
        {
            get
            {
                return this.DriverRouteComplianceField;
            }
            set
            {
                this.DriverRouteComplianceField = value;
            }
        }
        
        [DataMember]
        public bool EarliestRoutingSessionDateOfCalculatedRoutes
        {
            get
            {
                return this.EarliestRoutingSessionDateOfCalculatedRoutesField;
            }
            set
            {
                this.EarliestRoutingSessionDateOfCalculatedRoutesField = value;
            }
        }
        
        [DataMember]
        public bool GeocodeAccuraciesRequiringAttention
        {
            get
            {
                return this.GeocodeAccuraciesRequiringAttentionField;
            }
            set
            {
                this.GeocodeAccuraciesRequiringAttentionField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.HosSettings Hos
        {
            get
            {
                return this.HosField;
            }
            set
            {
                this.HosField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.IftaSettings Ifta
        {
            get
            {
                return this.IftaField;
            }
            set
            {
                this.IftaField = value;
            }
        }
        
        [DataMember]
        public bool MaxUrgency
        {
            get
            {
                return this.MaxUrgencyField;
            }
            set
            {
                this.MaxUrgencyField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.MeasurementOptionsSettings MeasurementOptions
        {
            get
            {
                return this.MeasurementOptionsField;
            }
            set
            {
                this.MeasurementOptionsField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.MobileDeviceSettings MobileDevice
        {
            get
            {
                return this.MobileDeviceField;
            }
            set
            {
                this.MobileDeviceField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.BelbemexNavigationSettings BelbemexNavigation
        {
            get
            {
                return this.BelbemexNavigationField;
            }
            set
            {
                this.BelbemexNavigationField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.PerformanceSettings Performance
        {
            get
            {
                return this.PerformanceField;
            }
            set
            {
                this.PerformanceField = value;
            }
        }
        
        [DataMember]
        public bool PreferredFuelPriceSortOption
        {
            get
            {
                return this.PreferredFuelPriceSortOptionField;
            }
            set
            {
                this.PreferredFuelPriceSortOptionField = value;
            }
        }

        [DataMember]
        public bool RecalculateConvertedRoutes
        {
            get
            {
                return this.RecalculateConvertedRoutesField;
            }
            set
            {
                this.RecalculateConvertedRoutesField = value;
            }
        }

        [DataMember]
        public bool RestrictedOperatingTimes
        {
            get
            {
                return this.RestrictedOperatingTimesField;
            }
            set
            {
                this.RestrictedOperatingTimesField = value;
            }
        }
        
        [DataMember]
        public bool RestrictedTravelSpeeds
        {
            get
            {
                return this.RestrictedTravelSpeedsField;
            }
            set
            {
                this.RestrictedTravelSpeedsField = value;
            }
        }
        
        [DataMember]
        public bool RouteAlertOptions
        {
            get
            {
                return this.RouteAlertOptionsField;
            }
            set
            {
                this.RouteAlertOptionsField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.RoutingSessionsSettings RoutingSessions
        {
            get
            {
                return this.RoutingSessionsField;
            }
            set
            {
                this.RoutingSessionsField = value;
            }
        }
        
        [DataMember]
        public bool RushHourOverride
        {
            get
            {
                return this.RushHourOverrideField;
            }
            set
            {
                this.RushHourOverrideField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.SearchSettings Search
        {
            get
            {
                return this.SearchField;
            }
            set
            {
                this.SearchField = value;
            }
        }
        
        [DataMember]
        public bool ServiceRadius
        {
            get
            {
                return this.ServiceRadiusField;
            }
            set
            {
                this.ServiceRadiusField = value;
            }
        }
        
        [DataMember]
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
        
        [DataMember]
        public bool SmsProviderSettings
        {
            get
            {
                return this.SmsProviderSettingsField;
            }
            set
            {
                this.SmsProviderSettingsField = value;
            }
        }
        
        [DataMember]
        public bool SplitLineItemsOnWholeNumbers
        {
            get
            {
                return this.SplitLineItemsOnWholeNumbersField;
            }
            set
            {
                this.SplitLineItemsOnWholeNumbersField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.StationaryEventSettings StationaryEvent
        {
            get
            {
                return this.StationaryEventField;
            }
            set
            {
                this.StationaryEventField = value;
            }
        }
        
        [DataMember]
        public bool StopAlertOptions
        {
            get
            {
                return this.StopAlertOptionsField;
            }
            set
            {
                this.StopAlertOptionsField = value;
            }
        }
        
        [DataMember]
        public bool StopQuantityRoundToWholeNumber
        {
            get
            {
                return this.StopQuantityRoundToWholeNumberField;
            }
            set
            {
                this.StopQuantityRoundToWholeNumberField = value;
            }
        }
        
        [DataMember]
        public bool StopTemplateAlertOptions
        {
            get
            {
                return this.StopTemplateAlertOptionsField;
            }
            set
            {
                this.StopTemplateAlertOptionsField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.StrategicPlanningSettings StrategicPlanning
        {
            get
            {
                return this.StrategicPlanningField;
            }
            set
            {
                this.StrategicPlanningField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.StreetSideLocationTravelRules StreetSideTravelRules
        {
            get
            {
                return this.StreetSideTravelRulesField;
            }
            set
            {
                this.StreetSideTravelRulesField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.TelematicsSettings Telematics
        {
            get
            {
                return this.TelematicsField;
            }
            set
            {
                this.TelematicsField = value;
            }
        }
        
        [DataMember]
        public bool TimeLimitToArchiveCompletedRoutes
        {
            get
            {
                return this.TimeLimitToArchiveCompletedRoutesField;
            }
            set
            {
                this.TimeLimitToArchiveCompletedRoutesField = value;
            }
        }
        
        [DataMember]
        public bool TimeLimitToArchivePlannedRoutes
        {
            get
            {
                return this.TimeLimitToArchivePlannedRoutesField;
            }
            set
            {
                this.TimeLimitToArchivePlannedRoutesField = value;
            }
        }
        
        [DataMember]
        public bool TransitMatrixBuildRequestSenderEnabled
        {
            get
            {
                return this.TransitMatrixBuildRequestSenderEnabledField;
            }
            set
            {
                this.TransitMatrixBuildRequestSenderEnabledField = value;
            }
        }
        
        [DataMember]
        public bool TransitMatrixBuildStatus
        {
            get
            {
                return this.TransitMatrixBuildStatusField;
            }
            set
            {
                this.TransitMatrixBuildStatusField = value;
            }
        }
        
        [DataMember]
        public bool TransitMatrixLastBuildCompleteTime
        {
            get
            {
                return this.TransitMatrixLastBuildCompleteTimeField;
            }
            set
            {
                this.TransitMatrixLastBuildCompleteTimeField = value;
            }
        }
        
        [DataMember]
        public bool TransitMatrixLastBuildRequestSendTime
        {
            get
            {
                return this.TransitMatrixLastBuildRequestSendTimeField;
            }
            set
            {
                this.TransitMatrixLastBuildRequestSendTimeField = value;
            }
        }
        
        [DataMember]
        public bool TransitMatrixLastBuildServerName
        {
            get
            {
                return this.TransitMatrixLastBuildServerNameField;
            }
            set
            {
                this.TransitMatrixLastBuildServerNameField = value;
            }
        }
        
        [DataMember]
        public bool TransitMatrixLastMessageDequeuedSentTime
        {
            get
            {
                return this.TransitMatrixLastMessageDequeuedSentTimeField;
            }
            set
            {
                this.TransitMatrixLastMessageDequeuedSentTimeField = value;
            }
        }
        
        [DataMember]
        public bool TransitMatrixLastMessageDequeuedTime
        {
            get
            {
                return this.TransitMatrixLastMessageDequeuedTimeField;
            }
            set
            {
                this.TransitMatrixLastMessageDequeuedTimeField = value;
            }
        }
        
        [DataMember]
        public bool TransitMatrixPriorityQueueEnabled
        {
            get
            {
                return this.TransitMatrixPriorityQueueEnabledField;
            }
            set
            {
                this.TransitMatrixPriorityQueueEnabledField = value;
            }
        }
        
        [DataMember]
        public bool TransitMatrixTimeOfDayToSendBuildRequest
        {
            get
            {
                return this.TransitMatrixTimeOfDayToSendBuildRequestField;
            }
            set
            {
                this.TransitMatrixTimeOfDayToSendBuildRequestField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.TravelPathCalculatorSettings TravelPathCalculator
        {
            get
            {
                return this.TravelPathCalculatorField;
            }
            set
            {
                this.TravelPathCalculatorField = value;
            }
        }
        
        [DataMember]
        public bool UnassignedOrderGroupAlertOptions
        {
            get
            {
                return this.UnassignedOrderGroupAlertOptionsField;
            }
            set
            {
                this.UnassignedOrderGroupAlertOptionsField = value;
            }
        }
        
        [DataMember]
        public bool UnitOfRestrictiveness
        {
            get
            {
                return this.UnitOfRestrictivenessField;
            }
            set
            {
                this.UnitOfRestrictivenessField = value;
            }
        }
        
        [DataMember]
        public bool UnitOfSplitLineItemsOnWholeNumbers
        {
            get
            {
                return this.UnitOfSplitLineItemsOnWholeNumbersField;
            }
            set
            {
                this.UnitOfSplitLineItemsOnWholeNumbersField = value;
            }
        }
        
        [DataMember]
        public bool UseLineItemsToCalculateOrderSizes
        {
            get
            {
                return this.UseLineItemsToCalculateOrderSizesField;
            }
            set
            {
                this.UseLineItemsToCalculateOrderSizesField = value;
            }
        }
        
        [DataMember]
        public bool UseSingleFixedServiceTimeForSameCoordinateStops
        {
            get
            {
                return this.UseSingleFixedServiceTimeForSameCoordinateStopsField;
            }
            set
            {
                this.UseSingleFixedServiceTimeForSameCoordinateStopsField = value;
            }
        }
        
        [DataMember]
        public OverridableRegionProperties.VideoSettings Video
        {
            get
            {
                return this.VideoField;
            }
            set
            {
                this.VideoField = value;
            }
        }
        
        [DataMember]
        public bool WarnBeforeDispatchingRouteWithNoEquipment
        {
            get
            {
                return this.WarnBeforeDispatchingRouteWithNoEquipmentField;
            }
            set
            {
                this.WarnBeforeDispatchingRouteWithNoEquipmentField = value;
            }
        }
        
        [DataMember]
        public bool WarnBeforeDispatchingRouteWithNoWorker
        {
            get
            {
                return this.WarnBeforeDispatchingRouteWithNoWorkerField;
            }
            set
            {
                this.WarnBeforeDispatchingRouteWithNoWorkerField = value;
            }
        }

        /// <summary>
        /// Creates an instance of the data transfer object
        /// </summary>
        public OverridableRegionProperties()
        {
            this.AutoArriveDepart = new OverridableRegionProperties.AutoArriveDepartSettings();
            this.CombineOrders = new OverridableRegionProperties.CombineOrdersSettings();
            this.ComplianceAddress = new OverridableRegionProperties.ComplianceAddressSettings();
            this.DriverRouteCompliance = new OverridableRegionProperties.DriverRouteComplianceSettings();
            this.Defaults = new OverridableRegionProperties.DefaultSettings();
            this.Dispatch = new OverridableRegionProperties.DispatchSettings();
            this.AutonomousOptimization = new OverridableRegionProperties.AutonomousOptimizationSettings();
            this.DVIR = new OverridableRegionProperties.DVIRSettings();
            this.Hos = new OverridableRegionProperties.HosSettings();
            this.Ifta = new OverridableRegionProperties.IftaSettings();
            this.MobileDevice = new OverridableRegionProperties.MobileDeviceSettings();
            this.BelbemexNavigation = new OverridableRegionProperties.BelbemexNavigationSettings();
            this.Performance = new OverridableRegionProperties.PerformanceSettings();
            this.RoutingSessions = new OverridableRegionProperties.RoutingSessionsSettings();
            this.Search = new OverridableRegionProperties.SearchSettings();
            this.StationaryEvent = new OverridableRegionProperties.StationaryEventSettings();
            this.StreetSideTravelRules = new OverridableRegionProperties.StreetSideLocationTravelRules();
            this.Telematics = new OverridableRegionProperties.TelematicsSettings();
            this.TravelPathCalculator = new OverridableRegionProperties.TravelPathCalculatorSettings();
            this.Video = new OverridableRegionProperties.VideoSettings();
            this.ActiveAlert = new OverridableRegionProperties.ActiveAlertSettings();
            this.MeasurementOptions = new OverridableRegionProperties.MeasurementOptionsSettings();
            this.StrategicPlanning = new OverridableRegionProperties.StrategicPlanningSettings();
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.ActiveAlertSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class ActiveAlertSettings : DataTransferObject
        {
            [OptionalField]
            private bool DateFormatField;

            [OptionalField]
            private bool DisplayQuantityPrecisionField;

            [OptionalField]
            private bool DisplayQuantityUnitField;

            [OptionalField]
            private bool EarlyServiceStartBufferField;

            [OptionalField]
            private bool EnableDeliveryRatingField;

            [OptionalField]
            private bool EnableSelfOptInField;

            [OptionalField]
            private bool EnableVerificationField;

            [OptionalField]
            private bool LateServiceStartBufferField;

            [OptionalField]
            private bool MissedServiceWindowAdditionalGracePeriodField;

            [OptionalField]
            private bool MissedServiceWindowGracePeriodField;

            [OptionalField]
            private bool ProfileField;

            [OptionalField]
            private bool RecipientTypeField;

            [OptionalField]
            private bool SendSubscriptionDeletionNotificationField;

            [OptionalField]
            private bool SenderEmailAddressField;

            [OptionalField]
            private bool ServiceStartBufferRoundingField;

            [OptionalField]
            private bool SmsProviderSettingsField;

            [OptionalField]
            private bool TimeFormatField;

            [OptionalField]
            private bool UnscheduledStopCancellationThresholdField;

            [OptionalField]
            private bool WhatsAppProviderSettingsField;
            
            [DataMember()]
            public bool DateFormat
            {
                get
                {
                    return this.DateFormatField;
                }
                set
                {
                    this.DateFormatField = value;
                }
            }
            
            [DataMember()]
            public bool DisplayQuantityPrecision
            {
                get
                {
                    return this.DisplayQuantityPrecisionField;
                }
                set
                {
                    this.DisplayQuantityPrecisionField = value;
                }
            }
            
            [DataMember()]
            public bool DisplayQuantityUnit
            {
                get
                {
                    return this.DisplayQuantityUnitField;
                }
                set
                {
                    this.DisplayQuantityUnitField = value;
                }
            }
            
            [DataMember()]
            public bool EarlyServiceStartBuffer
            {
                get
                {
                    return this.EarlyServiceStartBufferField;
                }
                set
                {
                    this.EarlyServiceStartBufferField = value;
                }
            }
            
            [DataMember()]
            public bool EnableDeliveryRating
            {
                get
                {
                    return this.EnableDeliveryRatingField;
                }
                set
                {
                    this.EnableDeliveryRatingField = value;
                }
            }
            
            [DataMember()]
            public bool EnableSelfOptIn
            {
                get
                {
                    return this.EnableSelfOptInField;
                }
                set
                {
                    this.EnableSelfOptInField = value;
                }
            }
            
            [DataMember()]
            public bool EnableVerification
            {
                get
                {
                    return this.EnableVerificationField;
                }
                set
                {
                    this.EnableVerificationField = value;
                }
            }
            
            [DataMember()]
            public bool LateServiceStartBuffer
            {
                get
                {
                    return this.LateServiceStartBufferField;
                }
                set
                {
                    this.LateServiceStartBufferField = value;
                }
            }
            
            [DataMember()]
            public bool MissedServiceWindowAdditionalGracePeriod
            {
                get
                {
                    return this.MissedServiceWindowAdditionalGracePeriodField;
                }
                set
                {
                    this.MissedServiceWindowAdditionalGracePeriodField = value;
                }
            }
            
            [DataMember()]
            public bool MissedServiceWindowGracePeriod
            {
                get
                {
                    return this.MissedServiceWindowGracePeriodField;
                }
                set
                {
                    this.MissedServiceWindowGracePeriodField = value;
                }
            }
            
            [DataMember()]
            public bool Profile
            {
                get
                {
                    return this.ProfileField;
                }
                set
                {
                    this.ProfileField = value;
                }
            }
            
            [DataMember()]
            public bool RecipientType
            {
                get
                {
                    return this.RecipientTypeField;
                }
                set
                {
                    this.RecipientTypeField = value;
                }
            }
            
            [DataMember()]
            public bool SendSubscriptionDeletionNotification
            {
                get
                {
                    return this.SendSubscriptionDeletionNotificationField;
                }
                set
                {
                    this.SendSubscriptionDeletionNotificationField = value;
                }
            }
            
            [DataMember()]
            public bool SenderEmailAddress
            {
                get
                {
                    return this.SenderEmailAddressField;
                }
                set
                {
                    this.SenderEmailAddressField = value;
                }
            }
            
            [DataMember()]
            public bool ServiceStartBufferRounding
            {
                get
                {
                    return this.ServiceStartBufferRoundingField;
                }
                set
                {
                    this.ServiceStartBufferRoundingField = value;
                }
            }
            
            [DataMember()]
            public bool SmsProviderSettings
            {
                get
                {
                    return this.SmsProviderSettingsField;
                }
                set
                {
                    this.SmsProviderSettingsField = value;
                }
            }
            
            [DataMember()]
            public bool TimeFormat
            {
                get
                {
                    return this.TimeFormatField;
                }
                set
                {
                    this.TimeFormatField = value;
                }
            }
            
            [DataMember()]
            public bool UnscheduledStopCancellationThreshold
            {
                get
                {
                    return this.UnscheduledStopCancellationThresholdField;
                }
                set
                {
                    this.UnscheduledStopCancellationThresholdField = value;
                }
            }
            
            [DataMember()]
            public bool WhatsAppProviderSettings
            {
                get
                {
                    return this.WhatsAppProviderSettingsField;
                }
                set
                {
                    this.WhatsAppProviderSettingsField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.AutoArriveDepartSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class AutoArriveDepartSettings : DataTransferObject
        {
            [OptionalField]
            private bool AssociateUnknownStopsWithPOIField;

            [OptionalField]
            private bool AutoArriveDestinationField;

            [OptionalField]
            private bool AutoArriveStopField;

            [OptionalField]
            private bool AutoCancelStopsField;

            [OptionalField]
            private bool AutoCreateUnplannedServiceableStopsField;

            [OptionalField]
            private bool AutoDepartOriginField;

            [OptionalField]
            private bool AutoDepartStopField;

            [OptionalField]
            private bool AutoSequenceStopsField;

            [OptionalField]
            private bool BreakArrivalDepartureMethodField;

            [OptionalField]
            private bool BreakArrivalMethodField;

            [OptionalField]
            private bool BreakDepartureMethodField;

            [OptionalField]
            private bool EarlyRouteDepartureToleranceField;

            [OptionalField]
            private bool InactiveRouteCompletionTimeField;

            [OptionalField]
            private bool LateRouteDepartureToleranceField;

            [OptionalField]
            private bool MinimumBreakDurationPercentField;

            [OptionalField]
            private bool MinimumRouteCompletionTimeAtDepotField;

            [OptionalField]
            private bool MinimumRouteDurationPercentField;

            [OptionalField]
            private bool MinimumServiceTimeField;

            [OptionalField]
            private bool MinimumUnknownStopTimeField;

            [OptionalField]
            private bool PushBreaksAndLayoversField;

            [OptionalField]
            private bool RequireTaskCompletionBeforeAutoDepartField;

            [OptionalField]
            private bool RouteAssignmentModeField;

            [OptionalField]
            private bool StopResequenceMethodField;

            [OptionalField]
            private bool UseMinStopTimeForDestinationArrivalField;

            [OptionalField]
            private bool UsePlannedCoArrivalSequenceField;

            [DataMember]
            public bool AssociateUnknownStopsWithPOI
            {
                get
                {
                    return this.AssociateUnknownStopsWithPOIField;
                }
                set
                {
                    this.AssociateUnknownStopsWithPOIField = value;
                }
            }
            
            [DataMember]
            public bool AutoArriveDestination
            {
                get
                {
                    return this.AutoArriveDestinationField;
                }
                set
                {
                    this.AutoArriveDestinationField = value;
                }
            }
            
            [DataMember]
            public bool AutoArriveStop
            {
                get
                {
                    return this.AutoArriveStopField;
                }
                set
                {
                    this.AutoArriveStopField = value;
                }
            }
            
            [DataMember]
            public bool AutoCancelStops
            {
                get
                {
                    return this.AutoCancelStopsField;
                }
                set
                {
                    this.AutoCancelStopsField = value;
                }
            }
            
            [DataMember]
            public bool AutoCreateUnplannedServiceableStops
            {
                get
                {
                    return this.AutoCreateUnplannedServiceableStopsField;
                }
                set
                {
                    this.AutoCreateUnplannedServiceableStopsField = value;
                }
            }
            
            [DataMember]
            public bool AutoDepartOrigin
            {
                get
                {
                    return this.AutoDepartOriginField;
                }
                set
                {
                    this.AutoDepartOriginField = value;
                }
            }
            
            [DataMember]
            public bool AutoDepartStop
            {
                get
                {
                    return this.AutoDepartStopField;
                }
                set
                {
                    this.AutoDepartStopField = value;
                }
            }
            
            [DataMember]
            public bool AutoSequenceStops
            {
                get
                {
                    return this.AutoSequenceStopsField;
                }
                set
                {
                    this.AutoSequenceStopsField = value;
                }
            }
            
            [DataMember]
            public bool BreakArrivalDepartureMethod
            {
                get
                {
                    return this.BreakArrivalDepartureMethodField;
                }
                set
                {
                    this.BreakArrivalDepartureMethodField = value;
                }
            }
            
            [DataMember]
            public bool BreakArrivalMethod
            {
                get
                {
                    return this.BreakArrivalMethodField;
                }
                set
                {
                    this.BreakArrivalMethodField = value;
                }
            }
            
            [DataMember]
            public bool BreakDepartureMethod
            {
                get
                {
                    return this.BreakDepartureMethodField;
                }
                set
                {
                    this.BreakDepartureMethodField = value;
                }
            }
            
            [DataMember]
            public bool EarlyRouteDepartureTolerance
            {
                get
                {
                    return this.EarlyRouteDepartureToleranceField;
                }
                set
                {
                    this.EarlyRouteDepartureToleranceField = value;
                }
            }
            
            [DataMember]
            public bool InactiveRouteCompletionTime
            {
                get
                {
                    return this.InactiveRouteCompletionTimeField;
                }
                set
                {
                    this.InactiveRouteCompletionTimeField = value;
                }
            }
            
            [DataMember]
            public bool LateRouteDepartureTolerance
            {
                get
                {
                    return this.LateRouteDepartureToleranceField;
                }
                set
                {
                    this.LateRouteDepartureToleranceField = value;
                }
            }
            
            [DataMember]
            public bool MinimumBreakDurationPercent
            {
                get
                {
                    return this.MinimumBreakDurationPercentField;
                }
                set
                {
                    this.MinimumBreakDurationPercentField = value;
                }
            }
            
            [DataMember]
            public bool MinimumRouteCompletionTimeAtDepot
            {
                get
                {
                    return this.MinimumRouteCompletionTimeAtDepotField;
                }
                set
                {
                    this.MinimumRouteCompletionTimeAtDepotField = value;
                }
            }
            
            [DataMember]
            public bool MinimumRouteDurationPercent
            {
                get
                {
                    return this.MinimumRouteDurationPercentField;
                }
                set
                {
                    this.MinimumRouteDurationPercentField = value;
                }
            }
            
            [DataMember]
            public bool MinimumServiceTime
            {
                get
                {
                    return this.MinimumServiceTimeField;
                }
                set
                {
                    this.MinimumServiceTimeField = value;
                }
            }
            
            [DataMember]
            public bool MinimumUnknownStopTime
            {
                get
                {
                    return this.MinimumUnknownStopTimeField;
                }
                set
                {
                    this.MinimumUnknownStopTimeField = value;
                }
            }
            
            [DataMember]
            public bool PushBreaksAndLayovers
            {
                get
                {
                    return this.PushBreaksAndLayoversField;
                }
                set
                {
                    this.PushBreaksAndLayoversField = value;
                }
            }
            
            [DataMember]
            public bool RequireTaskCompletionBeforeAutoDepart
            {
                get
                {
                    return this.RequireTaskCompletionBeforeAutoDepartField;
                }
                set
                {
                    this.RequireTaskCompletionBeforeAutoDepartField = value;
                }
            }
            
            [DataMember]
            public bool RouteAssignmentMode
            {
                get
                {
                    return this.RouteAssignmentModeField;
                }
                set
                {
                    this.RouteAssignmentModeField = value;
                }
            }
            
            [DataMember]
            public bool StopResequenceMethod
            {
                get
                {
                    return this.StopResequenceMethodField;
                }
                set
                {
                    this.StopResequenceMethodField = value;
                }
            }
            
            [DataMember]
            public bool UseMinStopTimeForDestinationArrival
            {
                get
                {
                    return this.UseMinStopTimeForDestinationArrivalField;
                }
                set
                {
                    this.UseMinStopTimeForDestinationArrivalField = value;
                }
            }
            
            [DataMember]
            public bool UsePlannedCoArrivalSequence
            {
                get
                {
                    return this.UsePlannedCoArrivalSequenceField;
                }
                set
                {
                    this.UsePlannedCoArrivalSequenceField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name = "OverridableRegionProperties.AutonomousOptimizationSettings", Namespace = "http://fleetrouting.example/apex/DataContracts/")]
        public class AutonomousOptimizationSettings : DataTransferObject
        {
            [OptionalField]
            private bool AssignOrdersApprovalOptionField;

            [OptionalField]
            private bool AssignOrdersGoalField;

            [OptionalField]
            private bool AssignOrdersIgnoreConstraintsField;

            [OptionalField]
            private bool AssignOrdersMinTravelTimeBeforeNextStopField;

            [OptionalField]
            private bool MaxNumberOfResequenceSuggestionsField;

            [OptionalField]
            private bool ReassignStopsGoalField;

            [OptionalField]
            private bool ReassignStopsIgnoreConstraintsField;

            [OptionalField]
            private bool ResequenceStopsApprovalOptionField;

            [OptionalField]
            private bool ResequenceStopsIgnoreConstraintsField;

            [DataMember()]
            public bool AssignOrdersApprovalOption
            {
                get
                {
                    return this.AssignOrdersApprovalOptionField;
                }
                set
                {
                    this.AssignOrdersApprovalOptionField = value;
                }
            }

            [DataMember()]
            public bool AssignOrdersGoal
            {
                get
                {
                    return this.AssignOrdersGoalField;
                }
                set
                {
                    this.AssignOrdersGoalField = value;
                }
            }

            [DataMember()]
            public bool AssignOrdersIgnoreConstraints
            {
                get
                {
                    return this.AssignOrdersIgnoreConstraintsField;
                }
                set
                {
                    this.AssignOrdersIgnoreConstraintsField = value;
                }
            }

            [DataMember()]
            public bool AssignOrdersMinTravelTimeBeforeNextStop
            {
                get
                {
                    return this.AssignOrdersMinTravelTimeBeforeNextStopField;
                }
                set
                {
                    this.AssignOrdersMinTravelTimeBeforeNextStopField = value;
                }
            }

            [DataMember()]
            public bool MaxNumberOfResequenceSuggestions
            {
                get
                {
                    return this.MaxNumberOfResequenceSuggestionsField;
                }
                set
                {
                    this.MaxNumberOfResequenceSuggestionsField = value;
                }
            }

            [DataMember()]
            public bool ReassignStopsGoal
            {
                get
                {
                    return this.ReassignStopsGoalField;
                }
                set
                {
                    this.ReassignStopsGoalField = value;
                }
            }

            [DataMember()]
            public bool ReassignStopsIgnoreConstraints
            {
                get
                {
                    return this.ReassignStopsIgnoreConstraintsField;
                }
                set
                {
                    this.ReassignStopsIgnoreConstraintsField = value;
                }
            }

            [DataMember()]
            public bool ResequenceStopsApprovalOption
            {
                get
                {
                    return this.ResequenceStopsApprovalOptionField;
                }
                set
                {
                    this.ResequenceStopsApprovalOptionField = value;
                }
            }

            [DataMember()]
            public bool ResequenceStopsIgnoreConstraints
            {
                get
                {
                    return this.ResequenceStopsIgnoreConstraintsField;
                }
                set
                {
                    this.ResequenceStopsIgnoreConstraintsField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.CombineOrdersSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class CombineOrdersSettings : DataTransferObject
        {
            [OptionalField]
            private bool EnabledField;

            [OptionalField]
            private bool SplitOrdersField;

            [OptionalField]
            private bool WithDifferentLineItemTypeField;

            [OptionalField]
            private bool WithDifferentOrderBeginDateField;

            [OptionalField]
            private bool WithDifferentOrderClassField;

            [OptionalField]
            private bool WithDifferentOrderEndDateField;

            [OptionalField]
            private bool WithDifferentOrderUrgencyField;

            [OptionalField]
            private bool WithDifferentSelectorField;

            [OptionalField]
            private bool WithDifferentTimeWindowsField;
            
            [DataMember]
            public bool Enabled
            {
                get
                {
                    return this.EnabledField;
                }
                set
                {
                    this.EnabledField = value;
                }
            }
            
            [DataMember]
            public bool SplitOrders
            {
                get
                {
                    return this.SplitOrdersField;
                }
                set
                {
                    this.SplitOrdersField = value;
                }
            }
            
            [DataMember]
            public bool WithDifferentLineItemType
            {
                get
                {
                    return this.WithDifferentLineItemTypeField;
                }
                set
                {
                    this.WithDifferentLineItemTypeField = value;
                }
            }
            
            [DataMember]
            public bool WithDifferentOrderBeginDate
            {
                get
                {
                    return this.WithDifferentOrderBeginDateField;
                }
                set
                {
                    this.WithDifferentOrderBeginDateField = value;
                }
            }
            
            [DataMember]
            public bool WithDifferentOrderClass
            {
                get
                {
                    return this.WithDifferentOrderClassField;
                }
                set
                {
                    this.WithDifferentOrderClassField = value;
                }
            }
            
            [DataMember]
            public bool WithDifferentOrderEndDate
            {
                get
                {
                    return this.WithDifferentOrderEndDateField;
                }
                set
                {
                    this.WithDifferentOrderEndDateField = value;
                }
            }
            
            [DataMember]
            public bool WithDifferentOrderUrgency
            {
                get
                {
                    return this.WithDifferentOrderUrgencyField;
                }
                set
                {
                    this.WithDifferentOrderUrgencyField = value;
                }
            }
            
            [DataMember]
            public bool WithDifferentSelector
            {
                get
                {
                    return this.WithDifferentSelectorField;
                }
                set
                {
                    this.WithDifferentSelectorField = value;
                }
            }
            
            [DataMember]
            public bool WithDifferentTimeWindows
            {
                get
                {
                    return this.WithDifferentTimeWindowsField;
                }
                set
                {
                    this.WithDifferentTimeWindowsField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.ComplianceAddressSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class ComplianceAddressSettings : DataTransferObject
        {
            [OptionalField]
            private bool CanadianRegistrationNumberField;

            [OptionalField]
            private bool CarrierNameField;

            [OptionalField]
            private bool DotNumberField;

            [OptionalField]
            private bool FaxField;

            [OptionalField]
            private bool OrganizationAddressField;

            [OptionalField]
            private bool TelephoneField;
            
            [DataMember]
            public bool CanadianRegistrationNumber
            {
                get
                {
                    return this.CanadianRegistrationNumberField;
                }
                set
                {
                    this.CanadianRegistrationNumberField = value;
                }
            }
            
            [DataMember]
            public bool CarrierName
            {
                get
                {
                    return this.CarrierNameField;
                }
                set
                {
                    this.CarrierNameField = value;
                }
            }
            
            [DataMember]
            public bool DotNumber
            {
                get
                {
                    return this.DotNumberField;
                }
                set
                {
                    this.DotNumberField = value;
                }
            }
            
            [DataMember]
            public bool Fax
            {
                get
                {
                    return this.FaxField;
                }
                set
                {
                    this.FaxField = value;
                }
            }
            
            [DataMember]
            public bool OrganizationAddress
            {
                get
                {
                    return this.OrganizationAddressField;
                }
                set
                {
                    this.OrganizationAddressField = value;
                }
            }
            
            [DataMember]
            public bool Telephone
            {
                get
                {
                    return this.TelephoneField;
                }
                set
                {
                    this.TelephoneField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.DVIRSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class DVIRSettings : DataTransferObject
        {
            [OptionalField]
            private bool CarryOverInspectionDefectsField;

            [OptionalField]
            private bool CommentFrequencyField;

            [OptionalField]
            private bool CommentWhenDefectsExistsField;

            [OptionalField]
            private bool DoNotAllowFreeFormTrailerIDsField;

            [OptionalField]
            private bool MiddayInspectionField;

            [OptionalField]
            private bool MiddayInspectionSubmitField;

            [OptionalField]
            private bool PromptForCommentField;

            [OptionalField]
            private bool PromptToLogoutAfterPostTripField;

            [OptionalField]
            private bool PromptToRemainAssociatedUponPostTripField;

            [OptionalField]
            private bool TrailerPostTripInspectionField;

            [OptionalField]
            private bool TrailerPostTripInspectionSubmitField;

            [OptionalField]
            private bool TrailerPreTripInspectionField;

            [OptionalField]
            private bool TrailerPreTripInspectionSubmitField;

            [OptionalField]
            private bool VehiclePostTripInspectionField;

            [OptionalField]
            private bool VehiclePostTripInspectionSubmitField;

            [OptionalField]
            private bool VehiclePreTripInspectionField;

            [OptionalField]
            private bool VehiclePreTripInspectionSubmitField;
            
            [DataMember]
            public bool CarryOverInspectionDefects
            {
                get
                {
                    return this.CarryOverInspectionDefectsField;
                }
                set
                {
                    this.CarryOverInspectionDefectsField = value;
                }
            }
            
            [DataMember]
            public bool CommentFrequency
            {
                get
                {
                    return this.CommentFrequencyField;
                }
                set
                {
                    this.CommentFrequencyField = value;
                }
            }
            
            [DataMember]
            public bool CommentWhenDefectsExists
            {
                get
                {
                    return this.CommentWhenDefectsExistsField;
                }
                set
                {
                    this.CommentWhenDefectsExistsField = value;
                }
            }
            
            [DataMember]
            public bool DoNotAllowFreeFormTrailerIDs
            {
                get
                {
                    return this.DoNotAllowFreeFormTrailerIDsField;
                }
                set
                {
                    this.DoNotAllowFreeFormTrailerIDsField = value;
                }
            }
            
            [DataMember]
            public bool MiddayInspection
            {
                get
                {
                    return this.MiddayInspectionField;
                }
                set
                {
                    this.MiddayInspectionField = value;
                }
            }
            
            [DataMember]
            public bool MiddayInspectionSubmit
            {
                get
                {
                    return this.MiddayInspectionSubmitField;
                }
                set
                {
                    this.MiddayInspectionSubmitField = value;
                }
            }
            
            [DataMember]
            public bool PromptForComment
            {
                get
                {
                    return this.PromptForCommentField;
                }
                set
                {
                    this.PromptForCommentField = value;
                }
            }
            
            [DataMember]
            public bool PromptToLogoutAfterPostTrip
            {
                get
                {
                    return this.PromptToLogoutAfterPostTripField;
                }
                set
                {
                    this.PromptToLogoutAfterPostTripField = value;
                }
            }
            
            [DataMember]
            public bool PromptToRemainAssociatedUponPostTrip
            {
                get
                {
                    return this.PromptToRemainAssociatedUponPostTripField;
                }
                set
                {
                    this.PromptToRemainAssociatedUponPostTripField = value;
                }
            }
            
            [DataMember]
            public bool TrailerPostTripInspection
            {
                get
                {
                    return this.TrailerPostTripInspectionField;
                }
                set
                {
                    this.TrailerPostTripInspectionField = value;
                }
            }
            
            [DataMember]
            public bool TrailerPostTripInspectionSubmit
            {
                get
                {
                    return this.TrailerPostTripInspectionSubmitField;
                }
                set
                {
                    this.TrailerPostTripInspectionSubmitField = value;
                }
            }
            
            [DataMember]
            public bool TrailerPreTripInspection
            {
                get
                {
                    return this.TrailerPreTripInspectionField;
                }
                set
                {
                    this.TrailerPreTripInspectionField = value;
                }
            }
            
            [DataMember]
            public bool TrailerPreTripInspectionSubmit
            {
                get
                {
                    return this.TrailerPreTripInspectionSubmitField;
                }
                set
                {
                    this.TrailerPreTripInspectionSubmitField = value;
                }
            }
            
            [DataMember]
            public bool VehiclePostTripInspection
            {
                get
                {
                    return this.VehiclePostTripInspectionField;
                }
                set
                {
                    this.VehiclePostTripInspectionField = value;
                }
            }
            
            [DataMember]
            public bool VehiclePostTripInspectionSubmit
            {
                get
                {
                    return this.VehiclePostTripInspectionSubmitField;
                }
                set
                {
                    this.VehiclePostTripInspectionSubmitField = value;
                }
            }
            
            [DataMember]
            public bool VehiclePreTripInspection
            {
                get
                {
                    return this.VehiclePreTripInspectionField;
                }
                set
                {
                    this.VehiclePreTripInspectionField = value;
                }
            }
            
            [DataMember]
            public bool VehiclePreTripInspectionSubmit
            {
                get
                {
                    return this.VehiclePreTripInspectionSubmitField;
                }
                set
                {
                    this.VehiclePreTripInspectionSubmitField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name = "OverridableRegionProperties.DefaultSettings", Namespace = "http://fleetrouting.example/apex/DataContracts/")]
        public class DefaultSettings : DataTransferObject
        {
            [OptionalField]
            private bool BulkThresholdField;

            [OptionalField]
            private bool CountryField;

            [OptionalField]
            private bool DepotField;

            [OptionalField]
            private bool EquipmentTypeField;

            [OptionalField]
            private bool HelperWorkerCostField;

            [OptionalField]
            private bool LocationCategoryField;

            [OptionalField]
            private bool OrderClassField;

            [OptionalField]
            private bool PackageTypeField;

            [OptionalField]
            private bool ServiceLocationCategoryField;

            [OptionalField]
            private bool ServiceTimeTypeField;

            [OptionalField]
            private bool TimeWindowImportanceField;

            [OptionalField]
            private bool TimeWindowTypeField;

            [OptionalField]
            private bool TimeZoneField;

            [OptionalField]
            private bool WorkerCostField;

            [OptionalField]
            private bool WorkflowConfigurationField;

            [DataMember]
            public bool BulkThreshold
            {
                get
                {
                    return this.BulkThresholdField;
                }
                set
                {
                    this.BulkThresholdField = value;
                }
            }

            [DataMember]
            public bool Country
            {
                get
                {
                    return this.CountryField;
                }
                set
                {
                    this.CountryField = value;
                }
            }

            [DataMember]
            public bool Depot
            {
                get
                {
                    return this.DepotField;
                }
                set
                {
                    this.DepotField = value;
                }
            }

            [DataMember]
            public bool EquipmentType
            {
                get
                {
                    return this.EquipmentTypeField;
                }
                set
                {
                    this.EquipmentTypeField = value;
                }
            }

            [DataMember]
            public bool HelperWorkerCost
            {
                get
                {
                    return this.HelperWorkerCostField;
                }
                set
                {
                    this.HelperWorkerCostField = value;
                }
            }

            [DataMember]
            public bool LocationCategory
            {
                get
                {
                    return this.LocationCategoryField;
                }
                set
                {
                    this.LocationCategoryField = value;
                }
            }

            [DataMember]
            public bool OrderClass
            {
                get
                {
                    return this.OrderClassField;
                }
                set
                {
                    this.OrderClassField = value;
                }
            }

            [DataMember]
            public bool PackageType
            {
                get
                {
                    return this.PackageTypeField;
                }
                set
                {
                    this.PackageTypeField = value;
                }
            }

            [DataMember]
            public bool ServiceLocationCategory
            {
                get
                {
                    return this.ServiceLocationCategoryField;
                }
                set
                {
                    this.ServiceLocationCategoryField = value;
                }
            }

            [DataMember]
            public bool ServiceTimeType
            {
                get
                {
                    return this.ServiceTimeTypeField;
                }
                set
                {
                    this.ServiceTimeTypeField = value;
                }
            }

            [DataMember]
            public bool TimeWindowImportance
            {
                get
                {
                    return this.TimeWindowImportanceField;
                }
                set
                {
                    this.TimeWindowImportanceField = value;
                }
            }

            [DataMember]
            public bool TimeWindowType
            {
                get
                {
                    return this.TimeWindowTypeField;
                }
                set
                {
                    this.TimeWindowTypeField = value;
                }
            }

            [DataMember]
            public bool TimeZone
            {
                get
                {
                    return this.TimeZoneField;
                }
                set
                {
                    this.TimeZoneField = value;
                }
            }

            [DataMember]
            public bool WorkerCost
            {
                get
                {
                    return this.WorkerCostField;
                }
                set
                {
                    this.WorkerCostField = value;
                }
            }

            [DataMember]
            public bool WorkflowConfiguration
            {
                get
                {
                    return this.WorkflowConfigurationField;
                }
                set
                {
                    this.WorkflowConfigurationField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.DispatchSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class DispatchSettings : DataTransferObject
        {
            [OptionalField]
            private bool AllowPlanChangesForStartedRoutesField;

            [OptionalField]
            private bool ArrivalDepartureDataSourceField;

            [OptionalField]
            private bool ConsiderCurrentTimeWhenCalculatingRoutesField;

            [OptionalField]
            private bool CreatePlannedOriginOnRouteLoadField;

            [OptionalField]
            private bool EnableAutonomousDispatchField;

            [OptionalField]
            private bool EnableAutonomousOptimizationAssignOrdersField;

            [OptionalField]
            private bool EnableAutonomousOptimizationReassignStopsField;

            [OptionalField]
            private bool EnableAutonomousOptimizationSequenceRoutesField;

            [OptionalField]
            private bool EnableDistanceByJurisdictionField;

            [OptionalField]
            private bool EnableRealTimeTrafficPathsField;

            [OptionalField]
            private bool FleetViewMissedServiceWindowThresholdMinutesField;

            [OptionalField]
            private bool FutureTimestampToleranceField;

            [OptionalField]
            private bool PositionDataSourceField;

            [OptionalField]
            private bool RefreshWithRTTAfterDelayField;

            [OptionalField]
            private bool UseTelematicsAsMobileLocationDataSourceField;

            [OptionalField]
            private bool UseTravelSpeedAsFallbackField;

            [OptionalField]
            private bool WorkerStatusSourceField;
            
            [DataMember]
            public bool AllowPlanChangesForStartedRoutes
            {
                get
                {
                    return this.AllowPlanChangesForStartedRoutesField;
                }
                set
                {
                    this.AllowPlanChangesForStartedRoutesField = value;
                }
            }
            
            [DataMember]
            public bool ArrivalDepartureDataSource
            {
                get
                {
                    return this.ArrivalDepartureDataSourceField;
                }
                set
                {
                    this.ArrivalDepartureDataSourceField = value;
                }
            }
            
            [DataMember]
            public bool ConsiderCurrentTimeWhenCalculatingRoutes
            {
                get
                {
                    return this.ConsiderCurrentTimeWhenCalculatingRoutesField;
                }
                set
                {
                    this.ConsiderCurrentTimeWhenCalculatingRoutesField = value;
                }
            }
            
            [DataMember]
            public bool CreatePlannedOriginOnRouteLoad
            {
                get
                {
                    return this.CreatePlannedOriginOnRouteLoadField;
                }
                set
                {
                    this.CreatePlannedOriginOnRouteLoadField = value;
                }
            }
            
            [DataMember]
            public bool EnableAutonomousDispatch
            {
                get
                {
                    return this.EnableAutonomousDispatchField;
                }
                set
                {
                    this.EnableAutonomousDispatchField = value;
                }
            }

            [DataMember]
            public bool EnableAutonomousOptimizationAssignOrders
            {
                get
                {
                    return this.EnableAutonomousOptimizationAssignOrdersField;
                }
                set
                {
                    this.EnableAutonomousOptimizationAssignOrdersField = value;
                }
            }
            
            [DataMember]
            public bool EnableAutonomousOptimizationReassignStops
            {
                get
                {
                    return this.EnableAutonomousOptimizationReassignStopsField;
                }
                set
                {
                    this.EnableAutonomousOptimizationReassignStopsField = value;
                }
            }
            
            [DataMember]
            public bool EnableAutonomousOptimizationSequenceRoutes
            {
                get
                {
                    return this.EnableAutonomousOptimizationSequenceRoutesField;
                }
                set
                {
                    this.EnableAutonomousOptimizationSequenceRoutesField = value;
                }
            }
            
            [DataMember]
            public bool EnableDistanceByJurisdiction
            {
                get
                {
                    return this.EnableDistanceByJurisdictionField;
                }
                set
                {
                    this.EnableDistanceByJurisdictionField = value;
                }
            }
            
            [DataMember]
            public bool EnableRealTimeTrafficPaths
            {
                get
                {
                    return this.EnableRealTimeTrafficPathsField;
                }
                set
                {
                    this.EnableRealTimeTrafficPathsField = value;
                }
            }
            
            [DataMember]
            public bool FleetViewMissedServiceWindowThresholdMinutes
            {
                get
                {
                    return this.FleetViewMissedServiceWindowThresholdMinutesField;
                }
                set
                {
                    this.FleetViewMissedServiceWindowThresholdMinutesField = value;
                }
            }
            
            [DataMember]
            public bool FutureTimestampTolerance
            {
                get
                {
                    return this.FutureTimestampToleranceField;
                }
                set
                {
                    this.FutureTimestampToleranceField = value;
                }
            }
            
            [DataMember]
            public bool PositionDataSource
            {
                get
                {
                    return this.PositionDataSourceField;
                }
                set
                {
                    this.PositionDataSourceField = value;
                }
            }
            
            [DataMember]
            public bool RefreshWithRTTAfterDelay
            {
                get
                {
                    return this.RefreshWithRTTAfterDelayField;
                }
                set
                {
                    this.RefreshWithRTTAfterDelayField = value;
                }
            }
            
            [DataMember]
            public bool UseTelematicsAsMobileLocationDataSource
            {
                get
                {
                    return this.UseTelematicsAsMobileLocationDataSourceField;
                }
                set
                {
                    this.UseTelematicsAsMobileLocationDataSourceField = value;
                }
            }
            
            [DataMember]
            public bool UseTravelSpeedAsFallback
            {
                get
                {
                    return this.UseTravelSpeedAsFallbackField;
                }
                set
                {
                    this.UseTravelSpeedAsFallbackField = value;
                }
            }
            
            [DataMember]
            public bool WorkerStatusSource
            {
                get
                {
                    return this.WorkerStatusSourceField;
                }
                set
                {
                    this.WorkerStatusSourceField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name = "OverridableRegionProperties.DriverRouteComplianceSettings", Namespace = "http://fleetrouting.example/apex/DataContracts/")]
        public class DriverRouteComplianceSettings : DataTransferObject
        {
            [OptionalField]
            private bool OutOfRouteThresholdInMilesField;

            [DataMember]
            public bool OutOfRouteThresholdInMiles
            {
                get
                {
                    return this.OutOfRouteThresholdInMilesField;
                }
                set
                {
                    this.OutOfRouteThresholdInMilesField = value;
                }
            }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name = "OverridableRegionProperties.HosSettings", Namespace = "http://fleetrouting.example/apex/DataContracts/")]
        public class HosSettings : DataTransferObject
        {
            [OptionalField]
            private bool AllowAobrdLogEditingField;

            [OptionalField]
            private bool AllowCoDriverUseWhileVehicleInMotionField;

            [OptionalField]
            private bool AllowCoDriversField;

            [OptionalField]
            private bool AllowDriverToChangeCarrierField;

            [OptionalField]
            private bool AllowDriverToChangeRuleSetField;

            [OptionalField]
            private bool AllowManualTimeAdjustmentOfDutyStatusChangesField;

            [OptionalField]
            private bool AllowSplitPairingsField;

            [OptionalField]
            private bool AutoSelectShortHaulField;

            [OptionalField]
            private bool AutomaticBigResetSelectionField;

            [OptionalField]
            private bool DefaultEnableDriverComplianceField;

            [OptionalField]
            private bool DefaultReportingLocationField;

            [OptionalField]
            private bool DefaultRuleField;

            [OptionalField]
            private bool DefaultRuleCanadaField;

            [OptionalField]
            private bool DefaultRuleUsaField;

            [OptionalField]
            private bool DriverDutyStatusNumberOfCommentsField;

            [OptionalField]
            private bool DriverDutyStatusPrefillField;

            [OptionalField]
            private bool EnableAdverseWeatherField;

            [OptionalField]
            private bool EnableBigDayExceptionField;

            [OptionalField]
            private bool EnablePersonalConveyanceField;

            [OptionalField]
            private bool EnablePromptForYardMoveField;

            [OptionalField]
            private bool EnableRestrictYardMoveField;

            [OptionalField]
            private bool EnableShortHaulExemptionField;

            [OptionalField]
            private bool EnableYardMoveField;

            [OptionalField]
            private bool EnableYardMoveGeoFenceField;

            [OptionalField]
            private bool EnableYardMovePowerCycleField;

            [OptionalField]
            private bool EnableYardMoveSpeedField;

            [OptionalField]
            private bool EnabledRulesField;

            [OptionalField]
            private bool FleetNameField;

            [OptionalField]
            private bool HostEditorPrefillField;

            [OptionalField]
            private bool InMotionMobileWarningTimeField;

            [OptionalField]
            private bool LowOnDutyFirstWarnTimeField;

            [OptionalField]
            private bool LowOnDutySecondWarnTimeField;

            [OptionalField]
            private bool MaxConveyanceDistanceField;

            [OptionalField]
            private bool MobileEditorPrefillField;

            [OptionalField]
            private bool MobileRemarksPrefillField;

            [OptionalField]
            private bool OrganizationAddressField;

            [OptionalField]
            private bool PrefillCommentsField;

            [OptionalField]
            private bool PromptForOffDutyAtLogoutField;

            [OptionalField]
            private bool PromptForOnDutyAtLoginField;

            [OptionalField]
            private bool ShippingIdMethodField;

            [OptionalField]
            private bool ShortHaulWarnDistanceField;

            [OptionalField]
            private bool TimeToTriggerDToOnField;

            [OptionalField]
            private bool UvaMilesThresholdField;

            [OptionalField]
            private bool WillPairField;

            [OptionalField]
            private bool YardMoveTerminationField;
            
            [DataMember]
            public bool AllowAobrdLogEditing
            {
                get
                {
                    return this.AllowAobrdLogEditingField;
                }
                set
                {
                    this.AllowAobrdLogEditingField = value;
                }
            }
            
            [DataMember]
            public bool AllowCoDriverUseWhileVehicleInMotion
            {
                get
                {
                    return this.AllowCoDriverUseWhileVehicleInMotionField;
                }
                set
                {
                    this.AllowCoDriverUseWhileVehicleInMotionField = value;
                }
            }
            
            [DataMember]
            public bool AllowCoDrivers
            {
                get
                {
                    return this.AllowCoDriversField;
                }
                set
                {
                    this.AllowCoDriversField = value;
                }
            }
            
            [DataMember]
            public bool AllowDriverToChangeCarrier
            {
                get
                {
                    return this.AllowDriverToChangeCarrierField;
                }
                set
                {
                    this.AllowDriverToChangeCarrierField = value;
                }
            }
            
            [DataMember]
            public bool AllowDriverToChangeRuleSet
            {
                get
                {
                    return this.AllowDriverToChangeRuleSetField;
                }
                set
                {
                    this.AllowDriverToChangeRuleSetField = value;
                }
            }
            
            [DataMember]
            public bool AllowManualTimeAdjustmentOfDutyStatusChanges
            {
                get
                {
                    return this.AllowManualTimeAdjustmentOfDutyStatusChangesField;
                }
                set
                {
                    this.AllowManualTimeAdjustmentOfDutyStatusChangesField = value;
                }
            }
            
            [DataMember]
            public bool AllowSplitPairings
            {
                get
                {
                    return this.AllowSplitPairingsField;
                }
                set
                {
                    this.AllowSplitPairingsField = value;
                }
            }
            
            [DataMember]
            public bool AutoSelectShortHaul
            {
                get
                {
                    return this.AutoSelectShortHaulField;
                }
                set
                {
                    this.AutoSelectShortHaulField = value;
                }
            }
            
            [DataMember]
            public bool AutomaticBigResetSelection
            {
                get
                {
                    return this.AutomaticBigResetSelectionField;
                }
                set
                {
                    this.AutomaticBigResetSelectionField = value;
                }
            }
            
            [DataMember]
            public bool DefaultEnableDriverCompliance
            {
                get
                {
                    return this.DefaultEnableDriverComplianceField;
                }
                set
                {
                    this.DefaultEnableDriverComplianceField = value;
                }
            }
            
            [DataMember]
            public bool DefaultReportingLocation
            {
                get
                {
                    return this.DefaultReportingLocationField;
                }
                set
                {
                    this.DefaultReportingLocationField = value;
                }
            }
            
            [DataMember]
            public bool DefaultRule
            {
                get
                {
                    return this.DefaultRuleField;
                }
                set
                {
                    this.DefaultRuleField = value;
                }
            }
            
            [DataMember]
            public bool DefaultRuleCanada
            {
                get
                {
                    return this.DefaultRuleCanadaField;
                }
                set
                {
                    this.DefaultRuleCanadaField = value;
                }
            }
            
            [DataMember]
            public bool DefaultRuleUsa
            {
                get
                {
                    return this.DefaultRuleUsaField;
                }
                set
                {
                    this.DefaultRuleUsaField = value;
                }
            }
            
            [DataMember]
            public bool DriverDutyStatusNumberOfComments
            {
                get
                {
                    return this.DriverDutyStatusNumberOfCommentsField;
                }
                set
                {
                    this.DriverDutyStatusNumberOfCommentsField = value;
                }
            }
            
            [DataMember]
            public bool DriverDutyStatusPrefill
            {
                get
                {
                    return this.DriverDutyStatusPrefillField;
                }
                set
                {
                    this.DriverDutyStatusPrefillField = value;
                }
            }

            [DataMember]
            public bool EnableAdverseWeather
            {
                get
                {
                    return this.EnableAdverseWeatherField;
                }
                set
                {
                    this.EnableAdverseWeatherField = value;
                }
            }

            [DataMember]
            public bool EnableBigDayException
            {
                get
                {
                    return this.EnableBigDayExceptionField;
                }
                set
                {
                    this.EnableBigDayExceptionField = value;
                }
            }

            [DataMember]
            public bool EnablePersonalConveyance
            {
                get
                {
                    return this.EnablePersonalConveyanceField;
                }
                set
                {
                    this.EnablePersonalConveyanceField = value;
                }
            }

            [DataMember]
            public bool EnablePromptForYardMove
            {
                get
                {
                    return this.EnablePromptForYardMoveField;
                }
                set
                {
                    this.EnablePromptForYardMoveField = value;
                }
            }
            
            [DataMember]
            public bool EnableRestrictYardMove
            {
                get
                {
                    return this.EnableRestrictYardMoveField;
                }
                set
                {
                    this.EnableRestrictYardMoveField = value;
                }
            }

            [DataMember]
            public bool EnableShortHaulExemption
            {
                get
                {
                    return this.EnableShortHaulExemptionField;
                }
                set
                {
                    this.EnableShortHaulExemptionField = value;
                }
            }

            [DataMember]
            public bool EnableYardMove
            {
                get
                {
                    return this.EnableYardMoveField;
                }
                set
                {
                    this.EnableYardMoveField = value;
                }
            }

            [DataMember]
            public bool EnableYardMoveGeoFence
            {
                get
                {
                    return this.EnableYardMoveGeoFenceField;
                }
                set
                {
                    this.EnableYardMoveGeoFenceField = value;
                }
            }

            [DataMember]
            public bool EnableYardMovePowerCycle
            {
                get
                {
                    return this.EnableYardMovePowerCycleField;
                }
                set
                {
                    this.EnableYardMovePowerCycleField = value;
                }
            }

            [DataMember]
            public bool EnableYardMoveSpeed
            {
                get
                {
                    return this.EnableYardMoveSpeedField;
                }
                set
                {
                    this.EnableYardMoveSpeedField = value;
                }
            }

            [DataMember]
            public bool EnabledRules
            {
                get
                {
                    return this.EnabledRulesField;
                }
                set
                {
                    this.EnabledRulesField = value;
                }
            }

            [DataMember]
            public bool FleetName
            {
                get
                {
                    return this.FleetNameField;
                }
                set
                {
                    this.FleetNameField = value;
                }
            }

            [DataMember]
            public bool HostEditorPrefill
            {
                get
                {
                    return this.HostEditorPrefillField;
                }
                set
                {
                    this.HostEditorPrefillField = value;
                }
            }
            
            [DataMember]
            public bool InMotionMobileWarningTime
            {
                get
                {
                    return this.InMotionMobileWarningTimeField;
                }
                set
                {
                    this.InMotionMobileWarningTimeField = value;
                }
            }
            
            [DataMember]
            public bool LowOnDutyFirstWarnTime
            {
                get
                {
                    return this.LowOnDutyFirstWarnTimeField;
                }
                set
                {
                    this.LowOnDutyFirstWarnTimeField = value;
                }
            }
            
            [DataMember]
            public bool LowOnDutySecondWarnTime
            {
                get
                {
                    return this.LowOnDutySecondWarnTimeField;
                }
                set
                {
                    this.LowOnDutySecondWarnTimeField = value;
                }
            }
            
            [DataMember]
            public bool MaxConveyanceDistance
            {
                get
                {
                    return this.MaxConveyanceDistanceField;
                }
                set
                {
                    this.MaxConveyanceDistanceField = value;
                }
            }

            [DataMember]
            public bool MobileEditorPrefill
            {
                get
                {
                    return this.MobileEditorPrefillField;
                }
                set
                {
                    this.MobileEditorPrefillField = value;
                }
            }

            [DataMember]
            public bool MobileRemarksPrefill
            {
                get
                {
                    return this.MobileRemarksPrefillField;
                }
                set
                {
                    this.MobileRemarksPrefillField = value;
                }
            }
            
            [DataMember]
            public bool OrganizationAddress
            {
                get
                {
                    return this.OrganizationAddressField;
                }
                set
                {
                    this.OrganizationAddressField = value;
                }
            }
            
            [DataMember]
            public bool PrefillComments
            {
                get
                {
                    return this.PrefillCommentsField;
                }
                set
                {
                    this.PrefillCommentsField = value;
                }
            }
            
            [DataMember]
            public bool PromptForOffDutyAtLogout
            {
                get
                {
                    return this.PromptForOffDutyAtLogoutField;
                }
                set
                {
                    this.PromptForOffDutyAtLogoutField = value;
                }
            }
            
            [DataMember]
            public bool PromptForOnDutyAtLogin
            {
                get
                {
                    return this.PromptForOnDutyAtLoginField;
                }
                set
                {
                    this.PromptForOnDutyAtLoginField = value;
                }
            }
            
            [DataMember]
            public bool ShippingIdMethod
            {
                get
                {
                    return this.ShippingIdMethodField;
                }
                set
                {
                    this.ShippingIdMethodField = value;
                }
            }
            
            [DataMember]
            public bool ShortHaulWarnDistance
            {
                get
                {
                    return this.ShortHaulWarnDistanceField;
                }
                set
                {
                    this.ShortHaulWarnDistanceField = value;
                }
            }
            
            [DataMember]
            public bool TimeToTriggerDToOn
            {
                get
                {
                    return this.TimeToTriggerDToOnField;
                }
                set
                {
                    this.TimeToTriggerDToOnField = value;
                }
            }
            
            [DataMember]
            public bool UvaMilesThreshold
            {
                get
                {
                    return this.UvaMilesThresholdField;
                }
                set
                {
                    this.UvaMilesThresholdField = value;
                }
            }
            
            [DataMember]
            public bool WillPair
            {
                get
                {
                    return this.WillPairField;
                }
                set
                {
                    this.WillPairField = value;
                }
            }
            
            [DataMember]
            public bool YardMoveTermination
            {
                get
                {
                    return this.YardMoveTerminationField;
                }
                set
                {
                    this.YardMoveTerminationField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.IftaSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class IftaSettings : DataTransferObject
        {
            [OptionalField]
            private bool AcceptableFuelEfficiencyMaxField;

            [OptionalField]
            private bool AcceptableFuelEfficiencyMinField;

            [OptionalField]
            private bool AccountNumberField;

            [OptionalField]
            private bool FederalIdField;

            [OptionalField]
            private bool FilingJurisdictionField;

            [OptionalField]
            private bool FilingTitleField;

            [OptionalField]
            private bool JurisdictionIdField;

            [OptionalField]
            private bool OrganizationAddressField;

            [OptionalField]
            private bool ReportFilingFrequencyField;

            [OptionalField]
            private bool UseCustomerSettingsField;

            [OptionalField]
            private bool UseRegionAddressField;
            
            [DataMember]
            public bool AcceptableFuelEfficiencyMax
            {
                get
                {
                    return this.AcceptableFuelEfficiencyMaxField;
                }
                set
                {
                    this.AcceptableFuelEfficiencyMaxField = value;
                }
            }
            
            [DataMember]
            public bool AcceptableFuelEfficiencyMin
            {
                get
                {
                    return this.AcceptableFuelEfficiencyMinField;
                }
                set
                {
                    this.AcceptableFuelEfficiencyMinField = value;
                }
            }
            
            [DataMember]
            public bool AccountNumber
            {
                get
                {
                    return this.AccountNumberField;
                }
                set
                {
                    this.AccountNumberField = value;
                }
            }
            
            [DataMember]
            public bool FederalId
            {
                get
                {
                    return this.FederalIdField;
                }
                set
                {
                    this.FederalIdField = value;
                }
            }
            
            [DataMember]
            public bool FilingJurisdiction
            {
                get
                {
                    return this.FilingJurisdictionField;
                }
                set
                {
                    this.FilingJurisdictionField = value;
                }
            }
            
            [DataMember]
            public bool FilingTitle
            {
                get
                {
                    return this.FilingTitleField;
                }
                set
                {
                    this.FilingTitleField = value;
                }
            }
            
            [DataMember]
            public bool JurisdictionId
            {
                get
                {
                    return this.JurisdictionIdField;
                }
                set
                {
                    this.JurisdictionIdField = value;
                }
            }
            
            [DataMember]
            public bool OrganizationAddress
            {
                get
                {
                    return this.OrganizationAddressField;
                }
                set
                {
                    this.OrganizationAddressField = value;
                }
            }
            
            [DataMember]
            public bool ReportFilingFrequency
            {
                get
                {
                    return this.ReportFilingFrequencyField;
                }
                set
                {
                    this.ReportFilingFrequencyField = value;
                }
            }
            
            [DataMember]
            public bool UseCustomerSettings
            {
                get
                {
                    return this.UseCustomerSettingsField;
                }
                set
                {
                    this.UseCustomerSettingsField = value;
                }
            }
            
            [DataMember]
            public bool UseRegionAddress
            {
                get
                {
                    return this.UseRegionAddressField;
                }
                set
                {
                    this.UseRegionAddressField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.MeasurementOptionsSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class MeasurementOptionsSettings : DataTransferObject
        {
            [OptionalField]
            private bool DistanceUnitField;

            [OptionalField]
            private bool FuelEconomyUnitField;

            [OptionalField]
            private bool LengthUnitField;

            [OptionalField]
            private bool LiquidVolumeUnitField;

            [OptionalField]
            private bool SpeedUnitField;

            [OptionalField]
            private bool TemperatureUnitField;

            [OptionalField]
            private bool WeightUnitField;
            
            [DataMember]
            public bool DistanceUnit
            {
                get
                {
                    return this.DistanceUnitField;
                }
                set
                {
                    this.DistanceUnitField = value;
                }
            }
            
            [DataMember]
            public bool FuelEconomyUnit
            {
                get
                {
                    return this.FuelEconomyUnitField;
                }
                set
                {
                    this.FuelEconomyUnitField = value;
                }
            }
            
            [DataMember]
            public bool LengthUnit
            {
                get
                {
                    return this.LengthUnitField;
                }
                set
                {
                    this.LengthUnitField = value;
                }
            }
            
            [DataMember]
            public bool LiquidVolumeUnit
            {
                get
                {
                    return this.LiquidVolumeUnitField;
                }
                set
                {
                    this.LiquidVolumeUnitField = value;
                }
            }
            
            [DataMember]
            public bool SpeedUnit
            {
                get
                {
                    return this.SpeedUnitField;
                }
                set
                {
                    this.SpeedUnitField = value;
                }
            }
            
            [DataMember]
            public bool TemperatureUnit
            {
                get
                {
                    return this.TemperatureUnitField;
                }
                set
                {
                    this.TemperatureUnitField = value;
                }
            }
            
            [DataMember]
            public bool WeightUnit
            {
                get
                {
                    return this.WeightUnitField;
                }
                set
                {
                    this.WeightUnitField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.MobileDeviceSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class MobileDeviceSettings : DataTransferObject
        {
            [OptionalField]
            private bool AccumulateDistanceOnlyWhileInTransitField;

            [OptionalField]
            private bool AddServiceableStopsNextField;

            [OptionalField]
            private bool AllowContactlessSignatureField;

            [OptionalField]
            private bool AllowStopEtaDisplayField;

            [OptionalField]
            private bool AllowTextMessagesWhileDrivingField;

            [OptionalField]
            private bool AllowTrackingWorkerToAddStopsField;

            [OptionalField]
            private bool AllowWorkerToAddBreaksField;

            [OptionalField]
            private bool AllowWorkerToAddDelaysField;

            [OptionalField]
            private bool AllowWorkerToAddFreeformReasonCodesField;

            [OptionalField]
            private bool AllowWorkerToAddLineItemsField;

            [OptionalField]
            private bool AllowWorkerToAddOrdersField;

            [OptionalField]
            private bool AllowWorkerToAddOrdersAndLineItemsField;

            [OptionalField]
            private bool AllowWorkerToAddPicturesField;

            [OptionalField]
            private bool AllowWorkerToAddServiceableStopsField;

            [OptionalField]
            private bool AllowWorkerToArriveAndWaitField;

            [OptionalField]
            private bool AllowWorkerToAssignEquipmentField;

            [OptionalField]
            private bool AllowWorkerToAssociateUnknownStopsField;

            [OptionalField]
            private bool AllowWorkerToCallLocationField;

            [OptionalField]
            private bool AllowWorkerToCancelOrdersField;

            [OptionalField]
            private bool AllowWorkerToCancelStopsField;

            [OptionalField]
            private bool AllowWorkerToCheckUncheckDeliveryGroupsField;

            [OptionalField]
            private bool AllowWorkerToCreateGroupStopsField;

            [OptionalField]
            private bool AllowWorkerToDropHookTrailerField;

            [OptionalField]
            private bool AllowWorkerToEditDetailsField;

            [OptionalField]
            private bool AllowWorkerToGeocodeLocationsField;

            [OptionalField]
            private bool AllowWorkerToLoadRouteWithEquipmentInUseField;

            [OptionalField]
            private bool AllowWorkerToManuallyCheckOffQuantitiesField;

            [OptionalField]
            private bool AllowWorkerToNavigateField;

            [OptionalField]
            private bool AllowWorkerToRedeliverStopsField;

            [OptionalField]
            private bool AllowWorkerToResequenceStopsField;

            [OptionalField]
            private bool AllowWorkerToReverseChainedStopsField;

            [OptionalField]
            private bool AllowWorkerToSelectRouteField;

            [OptionalField]
            private bool AllowWorkerToSkipSignatureField;

            [OptionalField]
            private bool AllowWorkerToSuspendRouteField;

            [OptionalField]
            private bool AllowWorkerToSuspendStopsField;

            [OptionalField]
            private bool AllowWorkerToTransferStopsField;

            [OptionalField]
            private bool AllowWorkerToUndeliverStopsField;

            [OptionalField]
            private bool AllowWorkerToViewLocationCommentsField;

            [OptionalField]
            private bool AllowWorkerToViewLocationServiceHistoryField;

            [OptionalField]
            private bool AlwaysRedeliverUndeliveredStopsField;

            [OptionalField]
            private bool AutoFixupDetailsField;

            [OptionalField]
            private bool AutoLogOffWorkerOnRouteCompletionField;

            [OptionalField]
            private bool AutoNavigateOnPrimaryDeviceField;

            [OptionalField]
            private bool AutoNavigateOnSecondaryDeviceField;

            [OptionalField]
            private bool ComplianceAllowAutomaticSoftwareUpdateField;

            [OptionalField]
            private bool ComplianceCachedLoginTimeLimitField;

            [OptionalField]
            private bool ComplianceEnableForceLogoutField;

            [OptionalField]
            private bool CompliancePaperLogModeActivationTimeField;

            [OptionalField]
            private bool ComplianceReenableBTWaitTimeField;

            [OptionalField]
            private bool ConsigneeRequiredField;

            [OptionalField]
            private bool CustomerAgreementField;

            [OptionalField]
            private bool DefaultWorkerAddedCommentsToInactiveField;

            [OptionalField]
            private bool DeliveryImageRequiredWhenSignatureSkippedField;

            [OptionalField]
            private bool DesignateUnplannedBreaksAsPaidField;

            [OptionalField]
            private bool DisableAppDriveSpeedTriggerField;

            [OptionalField]
            private bool DisableAppWhileDrivingField;

            [OptionalField]
            private bool DisableGpsTrackingDuringBreaksAndLayoversField;

            [OptionalField]
            private bool DisableNetworkGpsField;

            [OptionalField]
            private bool DisableRouteUpdateAlertsField;

            [OptionalField]
            private bool DisplayCancelReasonCodeConfirmationField;

            [OptionalField]
            private bool DisplayGroupCheckOffConfirmationField;

            [OptionalField]
            private bool DisplayOrderAndLineItemDetailsField;

            [OptionalField]
            private bool DisplayQuantityReasonCodesOnSignatureScreenField;

            [OptionalField]
            private bool DisplayRouteDetailsOnStopListField;

            [OptionalField]
            private bool DoubleScanAlertEnabledField;

            [OptionalField]
            private bool DriverStatsMetricField;

            [OptionalField]
            private bool EmptyOrdersRequireActionField;

            [OptionalField]
            private bool EnableEndOfServiceForStopsField;

            [OptionalField]
            private bool EnableGroupStopSignaturesField;

            [OptionalField]
            private bool EnableMidRouteDepotScanField;

            [OptionalField]
            private bool EnableNavTriggeredAutoArriveField;

            [OptionalField]
            private bool EnableOSDQuantitiesField;

            [OptionalField]
            private bool EnableOrderSignaturesField;

            [OptionalField]
            private bool EnablePreDeliveryScanField;

            [OptionalField]
            private bool EnableQuantitiesOnDeviceField;

            [OptionalField]
            private bool EnableRatioModeField;

            [OptionalField]
            private bool EnableRoutePreviewField;

            [OptionalField]
            private bool EnableRouteSyncField;

            [OptionalField]
            private bool EnableRouteTenderingField;

            [OptionalField]
            private bool EnableScanOffField;

            [OptionalField]
            private bool EnableScanOnField;

            [OptionalField]
            private bool HideQuantitySize1Field;

            [OptionalField]
            private bool HideQuantitySize2Field;

            [OptionalField]
            private bool HideQuantitySize3Field;

            [OptionalField]
            private bool IgnoreQuantityValidationIfZeroPlannedField;

            [OptionalField]
            private bool InMotionSpeedThresholdField;

            [OptionalField]
            private bool InMotionTriggersNavigateToNextStopField;

            [OptionalField]
            private bool IsLineItemCustomProperty1VisibleOnVerifyOrderScreenField;

            [OptionalField]
            private bool IsLineItemCustomProperty2VisibleOnVerifyOrderScreenField;

            [OptionalField]
            private bool IsLineItemCustomProperty3VisibleOnVerifyOrderScreenField;

            [OptionalField]
            private bool IsOrderCustomProperty1VisibleOnVerifyOrderScreenField;

            [OptionalField]
            private bool IsOrderCustomProperty2VisibleOnVerifyOrderScreenField;

            [OptionalField]
            private bool IsOrderCustomProperty3VisibleOnVerifyOrderScreenField;

            [OptionalField]
            private bool IsQuickAddOrderAndLineItemEnabledField;

            [OptionalField]
            private bool IsRouteCustomProperty1VisibleOnLoadRouteScreenField;

            [OptionalField]
            private bool IsRouteSharingEnabledField;

            [OptionalField]
            private bool LineItemCustomProperty1EntityKeyField;

            [OptionalField]
            private bool LineItemCustomProperty2EntityKeyField;

            [OptionalField]
            private bool LineItemCustomProperty3EntityKeyField;

            [OptionalField]
            private bool LineItemCustomProperty4EntityKeyField;

            [OptionalField]
            private bool LineItemCustomProperty5EntityKeyField;

            [OptionalField]
            private bool LineItemCustomProperty6EntityKeyField;

            [OptionalField]
            private bool LocationCustomProperty1EntityKeyField;

            [OptionalField]
            private bool LocationCustomProperty2EntityKeyField;

            [OptionalField]
            private bool LocationCustomProperty3EntityKeyField;

            [OptionalField]
            private bool LocationCustomProperty4EntityKeyField;

            [OptionalField]
            private bool LocationCustomProperty5EntityKeyField;

            [OptionalField]
            private bool LocationCustomProperty6EntityKeyField;

            [OptionalField]
            private bool LoggingLevelField;

            [OptionalField]
            private bool MaximumPercentAbovePlannedSize1Field;

            [OptionalField]
            private bool MaximumPercentAbovePlannedSize2Field;

            [OptionalField]
            private bool MaximumPercentAbovePlannedSize3Field;

            [OptionalField]
            private bool MaximumQuantitySize1Field;

            [OptionalField]
            private bool MaximumQuantitySize2Field;

            [OptionalField]
            private bool MaximumQuantitySize3Field;

            [OptionalField]
            private bool NewSignatureRequiredForQuantityChangesField;

            [OptionalField]
            private bool OrderCustomProperty1EntityKeyField;

            [OptionalField]
            private bool OrderCustomProperty2EntityKeyField;

            [OptionalField]
            private bool OrderCustomProperty3EntityKeyField;

            [OptionalField]
            private bool OrderCustomProperty4EntityKeyField;

            [OptionalField]
            private bool OrderCustomProperty5EntityKeyField;

            [OptionalField]
            private bool OrderCustomProperty6EntityKeyField;

            [OptionalField]
            private bool PollRateField;

            [OptionalField]
            private bool PreDeliveryScanRequiredField;

            [OptionalField]
            private bool ReasonCodeRequiredQuantityTypesField;

            [OptionalField]
            private bool RequireDeliveryImageWithContactlessSignatureField;

            [OptionalField]
            private bool RequireUpdateEquipmentBeforeDepartingRouteField;

            [OptionalField]
            private bool ResetEquipmentOnRouteCompletionField;

            [OptionalField]
            private bool RestrictTrailerDropHookToServiceableStopField;

            [OptionalField]
            private bool RouteAliasField;

            [OptionalField]
            private bool RouteCustomProperty1EntityKeyField;

            [OptionalField]
            private bool RouteCustomProperty2EntityKeyField;

            [OptionalField]
            private bool RouteCustomProperty3EntityKeyField;

            [OptionalField]
            private bool RouteCustomProperty4EntityKeyField;

            [OptionalField]
            private bool RouteCustomProperty5EntityKeyField;

            [OptionalField]
            private bool RouteCustomProperty6EntityKeyField;

            [OptionalField]
            private bool ScanOffRequiredField;

            [OptionalField]
            private bool ScanOnRequireAllToBeLoadedField;

            [OptionalField]
            private bool ScanOnRequiredField;

            [OptionalField]
            private bool ScanningOptionField;

            [OptionalField]
            private bool SendFormResultsOnUndeliverField;

            [OptionalField]
            private bool SendGPSByDistanceField;

            [OptionalField]
            private bool SendGPSByTimeField;

            [OptionalField]
            private bool ServiceLocationSearchRadiusField;

            [OptionalField]
            private bool ShowBreakTypeField;

            [OptionalField]
            private bool ShowConfirmationBoxesField;

            [OptionalField]
            private bool ShowConsigneeHistoryField;

            [OptionalField]
            private bool ShowPlannedArrivalTimeField;

            [OptionalField]
            private bool ShowPlannedDepartureTimeField;

            [OptionalField]
            private bool ShowPlannedServiceTimeField;

            [OptionalField]
            private bool ShowPlannedTimesOnPreviewField;

            [OptionalField]
            private bool SignatureCaptureRequiredField;

            [OptionalField]
            private bool TracingField;

            [OptionalField]
            private bool UseAddressForUriNavigationField;

            [OptionalField]
            private bool ValidateQuantitiesField;

            [OptionalField]
            private bool VerifyByExceptionField;

            [OptionalField]
            private bool WorkerSelectRouteExcludeRoutesAssignedToOtherWorkersField;

            [OptionalField]
            private bool WorkerSelectRouteExcludeUnassignedRoutesField;

            [OptionalField]
            private bool WorkerSelectRouteFromFutureDaysField;

            [OptionalField]
            private bool WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipmentField;
            
            [DataMember()]
            public bool AccumulateDistanceOnlyWhileInTransit
            {
                get
                {
                    return this.AccumulateDistanceOnlyWhileInTransitField;
                }
                set
                {
                    this.AccumulateDistanceOnlyWhileInTransitField = value;
                }
            }
            
            [DataMember()]
            public bool AddServiceableStopsNext
            {
                get
                {
                    return this.AddServiceableStopsNextField;
                }
                set
                {
                    this.AddServiceableStopsNextField = value;
                }
            }
            
            [DataMember()]
            public bool AllowContactlessSignature
            {
                get
                {
                    return this.AllowContactlessSignatureField;
                }
                set
                {
                    this.AllowContactlessSignatureField = value;
                }
            }
            
            [DataMember()]
            public bool AllowStopEtaDisplay
            {
                get
                {
                    return this.AllowStopEtaDisplayField;
                }
                set
                {
                    this.AllowStopEtaDisplayField = value;
                }
            }
            
            [DataMember()]
            public bool AllowTextMessagesWhileDriving
            {
                get
                {
                    return this.AllowTextMessagesWhileDrivingField;
                }
                set
                {
                    this.AllowTextMessagesWhileDrivingField = value;
                }
            }
            
            [DataMember()]
            public bool AllowTrackingWorkerToAddStops
            {
                get
                {
                    return this.AllowTrackingWorkerToAddStopsField;
                }
                set
                {
                    this.AllowTrackingWorkerToAddStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToAddBreaks
            {
                get
                {
                    return this.AllowWorkerToAddBreaksField;
                }
                set
                {
                    this.AllowWorkerToAddBreaksField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToAddDelays
            {
                get
                {
                    return this.AllowWorkerToAddDelaysField;
                }
                set
                {
                    this.AllowWorkerToAddDelaysField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToAddFreeformReasonCodes
            {
                get
                {
                    return this.AllowWorkerToAddFreeformReasonCodesField;
                }
                set
                {
                    this.AllowWorkerToAddFreeformReasonCodesField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToAddLineItems
            {
                get
                {
                    return this.AllowWorkerToAddLineItemsField;
                }
                set
                {
                    this.AllowWorkerToAddLineItemsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToAddOrders
            {
                get
                {
                    return this.AllowWorkerToAddOrdersField;
                }
                set
                {
                    this.AllowWorkerToAddOrdersField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToAddOrdersAndLineItems
            {
                get
                {
                    return this.AllowWorkerToAddOrdersAndLineItemsField;
                }
                set
                {
                    this.AllowWorkerToAddOrdersAndLineItemsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToAddPictures
            {
                get
                {
                    return this.AllowWorkerToAddPicturesField;
                }
                set
                {
                    this.AllowWorkerToAddPicturesField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToAddServiceableStops
            {
                get
                {
                    return this.AllowWorkerToAddServiceableStopsField;
                }
                set
                {
                    this.AllowWorkerToAddServiceableStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToArriveAndWait
            {
                get
                {
                    return this.AllowWorkerToArriveAndWaitField;
                }
                set
                {
                    this.AllowWorkerToArriveAndWaitField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToAssignEquipment
            {
                get
                {
                    return this.AllowWorkerToAssignEquipmentField;
                }
                set
                {
                    this.AllowWorkerToAssignEquipmentField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToAssociateUnknownStops
            {
                get
                {
                    return this.AllowWorkerToAssociateUnknownStopsField;
                }
                set
                {
                    this.AllowWorkerToAssociateUnknownStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToCallLocation
            {
                get
                {
                    return this.AllowWorkerToCallLocationField;
                }
                set
                {
                    this.AllowWorkerToCallLocationField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToCancelOrders
            {
                get
                {
                    return this.AllowWorkerToCancelOrdersField;
                }
                set
                {
                    this.AllowWorkerToCancelOrdersField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToCancelStops
            {
                get
                {
                    return this.AllowWorkerToCancelStopsField;
                }
                set
                {
                    this.AllowWorkerToCancelStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToCheckUncheckDeliveryGroups
            {
                get
                {
                    return this.AllowWorkerToCheckUncheckDeliveryGroupsField;
                }
                set
                {
                    this.AllowWorkerToCheckUncheckDeliveryGroupsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToCreateGroupStops
            {
                get
                {
                    return this.AllowWorkerToCreateGroupStopsField;
                }
                set
                {
                    this.AllowWorkerToCreateGroupStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToDropHookTrailer
            {
                get
                {
                    return this.AllowWorkerToDropHookTrailerField;
                }
                set
                {
                    this.AllowWorkerToDropHookTrailerField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToEditDetails
            {
                get
                {
                    return this.AllowWorkerToEditDetailsField;
                }
                set
                {
                    this.AllowWorkerToEditDetailsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToGeocodeLocations
            {
                get
                {
                    return this.AllowWorkerToGeocodeLocationsField;
                }
                set
                {
                    this.AllowWorkerToGeocodeLocationsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToLoadRouteWithEquipmentInUse
            {
                get
                {
                    return this.AllowWorkerToLoadRouteWithEquipmentInUseField;
                }
                set
                {
                    this.AllowWorkerToLoadRouteWithEquipmentInUseField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToManuallyCheckOffQuantities
            {
                get
                {
                    return this.AllowWorkerToManuallyCheckOffQuantitiesField;
                }
                set
                {
                    this.AllowWorkerToManuallyCheckOffQuantitiesField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToNavigate
            {
                get
                {
                    return this.AllowWorkerToNavigateField;
                }
                set
                {
                    this.AllowWorkerToNavigateField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToRedeliverStops
            {
                get
                {
                    return this.AllowWorkerToRedeliverStopsField;
                }
                set
                {
                    this.AllowWorkerToRedeliverStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToResequenceStops
            {
                get
                {
                    return this.AllowWorkerToResequenceStopsField;
                }
                set
                {
                    this.AllowWorkerToResequenceStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToReverseChainedStops
            {
                get
                {
                    return this.AllowWorkerToReverseChainedStopsField;
                }
                set
                {
                    this.AllowWorkerToReverseChainedStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToSelectRoute
            {
                get
                {
                    return this.AllowWorkerToSelectRouteField;
                }
                set
                {
                    this.AllowWorkerToSelectRouteField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToSkipSignature
            {
                get
                {
                    return this.AllowWorkerToSkipSignatureField;
                }
                set
                {
                    this.AllowWorkerToSkipSignatureField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToSuspendRoute
            {
                get
                {
                    return this.AllowWorkerToSuspendRouteField;
                }
                set
                {
                    this.AllowWorkerToSuspendRouteField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToSuspendStops
            {
                get
                {
                    return this.AllowWorkerToSuspendStopsField;
                }
                set
                {
                    this.AllowWorkerToSuspendStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToTransferStops
            {
                get
                {
                    return this.AllowWorkerToTransferStopsField;
                }
                set
                {
                    this.AllowWorkerToTransferStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToUndeliverStops
            {
                get
                {
                    return this.AllowWorkerToUndeliverStopsField;
                }
                set
                {
                    this.AllowWorkerToUndeliverStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToViewLocationComments
            {
                get
                {
                    return this.AllowWorkerToViewLocationCommentsField;
                }
                set
                {
                    this.AllowWorkerToViewLocationCommentsField = value;
                }
            }
            
            [DataMember()]
            public bool AllowWorkerToViewLocationServiceHistory
            {
                get
                {
                    return this.AllowWorkerToViewLocationServiceHistoryField;
                }
                set
                {
                    this.AllowWorkerToViewLocationServiceHistoryField = value;
                }
            }
            
            [DataMember()]
            public bool AlwaysRedeliverUndeliveredStops
            {
                get
                {
                    return this.AlwaysRedeliverUndeliveredStopsField;
                }
                set
                {
                    this.AlwaysRedeliverUndeliveredStopsField = value;
                }
            }
            
            [DataMember()]
            public bool AutoFixupDetails
            {
                get
                {
                    return this.AutoFixupDetailsField;
                }
                set
                {
                    this.AutoFixupDetailsField = value;
                }
            }
            
            [DataMember()]
            public bool AutoLogOffWorkerOnRouteCompletion
            {
                get
                {
                    return this.AutoLogOffWorkerOnRouteCompletionField;
                }
                set
                {
                    this.AutoLogOffWorkerOnRouteCompletionField = value;
                }
            }
            
            [DataMember()]
            public bool AutoNavigateOnPrimaryDevice
            {
                get
                {
                    return this.AutoNavigateOnPrimaryDeviceField;
                }
                set
                {
                    this.AutoNavigateOnPrimaryDeviceField = value;
                }
            }
            
            [DataMember()]
            public bool AutoNavigateOnSecondaryDevice
            {
                get
                {
                    return this.AutoNavigateOnSecondaryDeviceField;
                }
                set
                {
                    this.AutoNavigateOnSecondaryDeviceField = value;
                }
            }
            
            [DataMember()]
            public bool ComplianceAllowAutomaticSoftwareUpdate
            {
                get
                {
                    return this.ComplianceAllowAutomaticSoftwareUpdateField;
                }
                set
                {
                    this.ComplianceAllowAutomaticSoftwareUpdateField = value;
                }
            }
            
            [DataMember()]
            public bool ComplianceCachedLoginTimeLimit
            {
                get
                {
                    return this.ComplianceCachedLoginTimeLimitField;
                }
                set
                {
                    this.ComplianceCachedLoginTimeLimitField = value;
                }
            }
            
            [DataMember()]
            public bool ComplianceEnableForceLogout
            {
                get
                {
                    return this.ComplianceEnableForceLogoutField;
                }
                set
                {
                    this.ComplianceEnableForceLogoutField = value;
                }
            }
            
            [DataMember()]
            public bool CompliancePaperLogModeActivationTime
            {
                get
                {
                    return this.CompliancePaperLogModeActivationTimeField;
                }
                set
                {
                    this.CompliancePaperLogModeActivationTimeField = value;
                }
            }
            
            [DataMember()]
            public bool ComplianceReenableBTWaitTime
            {
                get
                {
                    return this.ComplianceReenableBTWaitTimeField;
                }
                set
                {
                    this.ComplianceReenableBTWaitTimeField = value;
                }
            }
            
            [DataMember()]
            public bool ConsigneeRequired
            {
                get
                {
                    return this.ConsigneeRequiredField;
                }
                set
                {
                    this.ConsigneeRequiredField = value;
                }
            }
            
            [DataMember()]
            public bool CustomerAgreement
            {
                get
                {
                    return this.CustomerAgreementField;
                }
                set
                {
                    this.CustomerAgreementField = value;
                }
            }
            
            [DataMember()]
            public bool DefaultWorkerAddedCommentsToInactive
            {
                get
                {
                    return this.DefaultWorkerAddedCommentsToInactiveField;
                }
                set
                {
                    this.DefaultWorkerAddedCommentsToInactiveField = value;
                }
            }
            
            [DataMember()]
            public bool DeliveryImageRequiredWhenSignatureSkipped
            {
                get
                {
                    return this.DeliveryImageRequiredWhenSignatureSkippedField;
                }
                set
                {
                    this.DeliveryImageRequiredWhenSignatureSkippedField = value;
                }
            }
            
            [DataMember()]
            public bool DesignateUnplannedBreaksAsPaid
            {
                get
                {
                    return this.DesignateUnplannedBreaksAsPaidField;
                }
                set
                {
                    this.DesignateUnplannedBreaksAsPaidField = value;
                }
            }
            
            [DataMember()]
            public bool DisableAppDriveSpeedTrigger
            {
                get
                {
                    return this.DisableAppDriveSpeedTriggerField;
                }
                set
                {
                    this.DisableAppDriveSpeedTriggerField = value;
                }
            }
            
            [DataMember()]
            public bool DisableAppWhileDriving
            {
                get
                {
                    return this.DisableAppWhileDrivingField;
                }
                set
                {
                    this.DisableAppWhileDrivingField = value;
                }
            }
            
            [DataMember()]
            public bool DisableGpsTrackingDuringBreaksAndLayovers
            {
                get
                {
                    return this.DisableGpsTrackingDuringBreaksAndLayoversField;
                }
                set
                {
                    this.DisableGpsTrackingDuringBreaksAndLayoversField = value;
                }
            }
            
            [DataMember()]
            public bool DisableNetworkGps
            {
                get
                {
                    return this.DisableNetworkGpsField;
                }
                set
                {
                    this.DisableNetworkGpsField = value;
                }
            }
            
            [DataMember()]
            public bool DisableRouteUpdateAlerts
            {
                get
                {
                    return this.DisableRouteUpdateAlertsField;
                }
                set
                {
                    this.DisableRouteUpdateAlertsField = value;
                }
            }
            
            [DataMember()]
            public bool DisplayCancelReasonCodeConfirmation
            {
                get
                {
                    return this.DisplayCancelReasonCodeConfirmationField;
                }
                set
                {
                    this.DisplayCancelReasonCodeConfirmationField = value;
                }
            }
            
            [DataMember()]
            public bool DisplayGroupCheckOffConfirmation
            {
                get
                {
                    return this.DisplayGroupCheckOffConfirmationField;
                }
                set
                {
                    this.DisplayGroupCheckOffConfirmationField = value;
                }
            }
            
            [DataMember()]
            public bool DisplayOrderAndLineItemDetails
            {
                get
                {
                    return this.DisplayOrderAndLineItemDetailsField;
                }
                set
                {
                    this.DisplayOrderAndLineItemDetailsField = value;
                }
            }
            
            [DataMember()]
            public bool DisplayQuantityReasonCodesOnSignatureScreen
            {
                get
                {
                    return this.DisplayQuantityReasonCodesOnSignatureScreenField;
                }
                set
                {
                    this.DisplayQuantityReasonCodesOnSignatureScreenField = value;
                }
            }
            
            [DataMember()]
            public bool DisplayRouteDetailsOnStopList
            {
                get
                {
                    return this.DisplayRouteDetailsOnStopListField;
                }
                set
                {
                    this.DisplayRouteDetailsOnStopListField = value;
                }
            }
            
            [DataMember()]
            public bool DoubleScanAlertEnabled
            {
                get
                {
                    return this.DoubleScanAlertEnabledField;
                }
                set
                {
                    this.DoubleScanAlertEnabledField = value;
                }
            }
            
            [DataMember()]
            public bool DriverStatsMetric
            {
                get
                {
                    return this.DriverStatsMetricField;
                }
                set
                {
                    this.DriverStatsMetricField = value;
                }
            }
            
            [DataMember()]
            public bool EmptyOrdersRequireAction
            {
                get
                {
                    return this.EmptyOrdersRequireActionField;
                }
                set
                {
                    this.EmptyOrdersRequireActionField = value;
                }
            }
            
            [DataMember()]
            public bool EnableEndOfServiceForStops
            {
                get
                {
                    return this.EnableEndOfServiceForStopsField;
                }
                set
                {
                    this.EnableEndOfServiceForStopsField = value;
                }
            }
            
            [DataMember()]
            public bool EnableGroupStopSignatures
            {
                get
                {
                    return this.EnableGroupStopSignaturesField;
                }
                set
                {
                    this.EnableGroupStopSignaturesField = value;
                }
            }
            
            [DataMember()]
            public bool EnableMidRouteDepotScan
            {
                get
                {
                    return this.EnableMidRouteDepotScanField;
                }
                set
                {
                    this.EnableMidRouteDepotScanField = value;
                }
            }
            
            [DataMember()]
            public bool EnableNavTriggeredAutoArrive
            {
                get
                {
                    return this.EnableNavTriggeredAutoArriveField;
                }
                set
                {
                    this.EnableNavTriggeredAutoArriveField = value;
                }
            }
            
            [DataMember()]
            public bool EnableOSDQuantities
            {
                get
                {
                    return this.EnableOSDQuantitiesField;
                }
                set
                {
                    this.EnableOSDQuantitiesField = value;
                }
            }
            
            [DataMember()]
            public bool EnableOrderSignatures
            {
                get
                {
                    return this.EnableOrderSignaturesField;
                }
                set
                {
                    this.EnableOrderSignaturesField = value;
                }
            }
            
            [DataMember()]
            public bool EnablePreDeliveryScan
            {
                get
                {
                    return this.EnablePreDeliveryScanField;
                }
                set
                {
                    this.EnablePreDeliveryScanField = value;
                }
            }
            
            [DataMember()]
            public bool EnableQuantitiesOnDevice
            {
                get
                {
                    return this.EnableQuantitiesOnDeviceField;
                }
                set
                {
                    this.EnableQuantitiesOnDeviceField = value;
                }
            }

            [DataMember()]
            public bool EnableRatioMode
            {
                get
                {
                    return this.EnableRatioModeField;
                }
                set
                {
                    this.EnableRatioModeField = value;
                }
            }

            [DataMember()]
            public bool EnableRoutePreview
            {
                get
                {
                    return this.EnableRoutePreviewField;
                }
                set
                {
                    this.EnableRoutePreviewField = value;
                }
            }
            
            [DataMember()]
            public bool EnableRouteSync
            {
                get
                {
                    return this.EnableRouteSyncField;
                }
                set
                {
                    this.EnableRouteSyncField = value;
                }
            }
            
            [DataMember()]
            public bool EnableRouteTendering
            {
                get
                {
                    return this.EnableRouteTenderingField;
                }
                set
                {
                    this.EnableRouteTenderingField = value;
                }
            }
            
            [DataMember()]
            public bool EnableScanOff
            {
                get
                {
                    return this.EnableScanOffField;
                }
                set
                {
                    this.EnableScanOffField = value;
                }
            }
            
            [DataMember()]
            public bool EnableScanOn
            {
                get
                {
                    return this.EnableScanOnField;
                }
                set
                {
                    this.EnableScanOnField = value;
                }
            }
            
            [DataMember()]
            public bool HideQuantitySize1
            {
                get
                {
                    return this.HideQuantitySize1Field;
                }
                set
                {
                    this.HideQuantitySize1Field = value;
                }
            }
            
            [DataMember()]
            public bool HideQuantitySize2
            {
                get
                {
                    return this.HideQuantitySize2Field;
                }
                set
                {
                    this.HideQuantitySize2Field = value;
                }
            }
            
            [DataMember()]
            public bool HideQuantitySize3
            {
                get
                {
                    return this.HideQuantitySize3Field;
                }
                set
                {
                    this.HideQuantitySize3Field = value;
                }
            }
            
            [DataMember()]
            public bool IgnoreQuantityValidationIfZeroPlanned
            {
                get
                {
                    return this.IgnoreQuantityValidationIfZeroPlannedField;
                }
                set
                {
                    this.IgnoreQuantityValidationIfZeroPlannedField = value;
                }
            }
            
            [DataMember()]
            public bool InMotionSpeedThreshold
            {
                get
                {
                    return this.InMotionSpeedThresholdField;
                }
                set
                {
                    this.InMotionSpeedThresholdField = value;
                }
            }
            
            [DataMember()]
            public bool InMotionTriggersNavigateToNextStop
            {
                get
                {
                    return this.InMotionTriggersNavigateToNextStopField;
                }
                set
                {
                    this.InMotionTriggersNavigateToNextStopField = value;
                }
            }
            
            [DataMember()]
            public bool IsLineItemCustomProperty1VisibleOnVerifyOrderScreen
            {
                get
                {
                    return this.IsLineItemCustomProperty1VisibleOnVerifyOrderScreenField;
                }
                set
                {
                    this.IsLineItemCustomProperty1VisibleOnVerifyOrderScreenField = value;
                }
            }
            
            [DataMember()]
            public bool IsLineItemCustomProperty2VisibleOnVerifyOrderScreen
            {
                get
                {
                    return this.IsLineItemCustomProperty2VisibleOnVerifyOrderScreenField;
                }
                set
                {
                    this.IsLineItemCustomProperty2VisibleOnVerifyOrderScreenField = value;
                }
            }
            
            [DataMember()]
            public bool IsLineItemCustomProperty3VisibleOnVerifyOrderScreen
            {
                get
                {
                    return this.IsLineItemCustomProperty3VisibleOnVerifyOrderScreenField;
                }
                set
                {
                    this.IsLineItemCustomProperty3VisibleOnVerifyOrderScreenField = value;
                }
            }
            
            [DataMember()]
            public bool IsOrderCustomProperty1VisibleOnVerifyOrderScreen
            {
                get
                {
                    return this.IsOrderCustomProperty1VisibleOnVerifyOrderScreenField;
                }
                set
                {
                    this.IsOrderCustomProperty1VisibleOnVerifyOrderScreenField = value;
                }
            }
            
            [DataMember()]
            public bool IsOrderCustomProperty2VisibleOnVerifyOrderScreen
            {
                get
                {
                    return this.IsOrderCustomProperty2VisibleOnVerifyOrderScreenField;
                }
                set
                {
                    this.IsOrderCustomProperty2VisibleOnVerifyOrderScreenField = value;
                }
            }
            
            [DataMember()]
            public bool IsOrderCustomProperty3VisibleOnVerifyOrderScreen
            {
                get
                {
                    return this.IsOrderCustomProperty3VisibleOnVerifyOrderScreenField;
                }
                set
                {
                    this.IsOrderCustomProperty3VisibleOnVerifyOrderScreenField = value;
                }
            }
            
            [DataMember()]
            public bool IsQuickAddOrderAndLineItemEnabled
            {
                get
                {
                    return this.IsQuickAddOrderAndLineItemEnabledField;
                }
                set
                {
                    this.IsQuickAddOrderAndLineItemEnabledField = value;
                }
            }
            
            [DataMember()]
            public bool IsRouteCustomProperty1VisibleOnLoadRouteScreen
            {
                get
                {
                    return this.IsRouteCustomProperty1VisibleOnLoadRouteScreenField;
                }
                set
                {
                    this.IsRouteCustomProperty1VisibleOnLoadRouteScreenField = value;
                }
            }
            
            [DataMember()]
            public bool IsRouteSharingEnabled
            {
                get
                {
                    return this.IsRouteSharingEnabledField;
                }
                set
                {
                    this.IsRouteSharingEnabledField = value;
                }
            }
            
            [DataMember()]
            public bool LineItemCustomProperty1EntityKey
            {
                get
                {
                    return this.LineItemCustomProperty1EntityKeyField;
                }
                set
                {
                    this.LineItemCustomProperty1EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LineItemCustomProperty2EntityKey
            {
                get
                {
                    return this.LineItemCustomProperty2EntityKeyField;
                }
                set
                {
                    this.LineItemCustomProperty2EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LineItemCustomProperty3EntityKey
            {
                get
                {
                    return this.LineItemCustomProperty3EntityKeyField;
                }
                set
                {
                    this.LineItemCustomProperty3EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LineItemCustomProperty4EntityKey
            {
                get
                {
                    return this.LineItemCustomProperty4EntityKeyField;
                }
                set
                {
                    this.LineItemCustomProperty4EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LineItemCustomProperty5EntityKey
            {
                get
                {
                    return this.LineItemCustomProperty5EntityKeyField;
                }
                set
                {
                    this.LineItemCustomProperty5EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LineItemCustomProperty6EntityKey
            {
                get
                {
                    return this.LineItemCustomProperty6EntityKeyField;
                }
                set
                {
                    this.LineItemCustomProperty6EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LocationCustomProperty1EntityKey
            {
                get
                {
                    return this.LocationCustomProperty1EntityKeyField;
                }
                set
                {
                    this.LocationCustomProperty1EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LocationCustomProperty2EntityKey
            {
                get
                {
                    return this.LocationCustomProperty2EntityKeyField;
                }
                set
                {
                    this.LocationCustomProperty2EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LocationCustomProperty3EntityKey
            {
                get
                {
                    return this.LocationCustomProperty3EntityKeyField;
                }
                set
                {
                    this.LocationCustomProperty3EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LocationCustomProperty4EntityKey
            {
                get
                {
                    return this.LocationCustomProperty4EntityKeyField;
                }
                set
                {
                    this.LocationCustomProperty4EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LocationCustomProperty5EntityKey
            {
                get
                {
                    return this.LocationCustomProperty5EntityKeyField;
                }
                set
                {
                    this.LocationCustomProperty5EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool LocationCustomProperty6EntityKey
            {
                get
                {
                    return this.LocationCustomProperty6EntityKeyField;
                }
                set
                {
                    this.LocationCustomProperty6EntityKeyField = value;
                }
            }
            
            [DataMember()]
            public bool LoggingLevel
            {
                get
                {
                    return this.LoggingLevelField;
                }
                set
                {
                    this.LoggingLevelField = value;
                }
            }
            
            [DataMember()]
            public bool MaximumPercentAbovePlannedSize1
            {
                get
                {
                    return this.MaximumPercentAbovePlannedSize1Field;
                }
                set
                {
                    this.MaximumPercentAbovePlannedSize1Field = value;
                }
            }
            
            [DataMember()]
            public bool MaximumPercentAbovePlannedSize2
            {
                get
                {
                    return this.MaximumPercentAbovePlannedSize2Field;
                }
                set
                {
                    this.MaximumPercentAbovePlannedSize2Field = value;
                }
            }
            
            [DataMember()]
            public bool MaximumPercentAbovePlannedSize3
            {
                get
                {
                    return this.MaximumPercentAbovePlannedSize3Field;
                }
                set
                {
                    this.MaximumPercentAbovePlannedSize3Field = value;
                }
            }

            [DataMember()]
            public bool MaximumQuantitySize1
            {
                get
                {
                    return this.MaximumQuantitySize1Field;
                }
                set
                {
                    this.MaximumQuantitySize1Field = value;
                }
            }

            [DataMember()]
            public bool MaximumQuantitySize2
            {
                get
                {
                    return this.MaximumQuantitySize2Field;
                }
                set
                {
                    this.MaximumQuantitySize2Field = value;
                }
            }

            [DataMember()]
            public bool MaximumQuantitySize3
            {
                get
                {
                    return this.MaximumQuantitySize3Field;
                }
                set
                {
                    this.MaximumQuantitySize3Field = value;
                }
            }

            [DataMember()]
            public bool NewSignatureRequiredForQuantityChanges
            {
                get
                {
                    return this.NewSignatureRequiredForQuantityChangesField;
                }
                set
                {
                    this.NewSignatureRequiredForQuantityChangesField = value;
                }
            }

            [DataMember()]
            public bool OrderCustomProperty1EntityKey
            {
                get
                {
                    return this.OrderCustomProperty1EntityKeyField;
                }
                set
                {
                    this.OrderCustomProperty1EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool OrderCustomProperty2EntityKey
            {
                get
                {
                    return this.OrderCustomProperty2EntityKeyField;
                }
                set
                {
                    this.OrderCustomProperty2EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool OrderCustomProperty3EntityKey
            {
                get
                {
                    return this.OrderCustomProperty3EntityKeyField;
                }
                set
                {
                    this.OrderCustomProperty3EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool OrderCustomProperty4EntityKey
            {
                get
                {
                    return this.OrderCustomProperty4EntityKeyField;
                }
                set
                {
                    this.OrderCustomProperty4EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool OrderCustomProperty5EntityKey
            {
                get
                {
                    return this.OrderCustomProperty5EntityKeyField;
                }
                set
                {
                    this.OrderCustomProperty5EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool OrderCustomProperty6EntityKey
            {
                get
                {
                    return this.OrderCustomProperty6EntityKeyField;
                }
                set
                {
                    this.OrderCustomProperty6EntityKeyField = value;
                }
            }
            
            [DataMember()]
            public bool PollRate
            {
                get
                {
                    return this.PollRateField;
                }
                set
                {
                    this.PollRateField = value;
                }
            }
            
            [DataMember()]
            public bool PreDeliveryScanRequired
            {
                get
                {
                    return this.PreDeliveryScanRequiredField;
                }
                set
                {
                    this.PreDeliveryScanRequiredField = value;
                }
            }
            
            [DataMember()]
            public bool ReasonCodeRequiredQuantityTypes
            {
                get
                {
                    return this.ReasonCodeRequiredQuantityTypesField;
                }
                set
                {
                    this.ReasonCodeRequiredQuantityTypesField = value;
                }
            }
            
            [DataMember()]
            public bool RequireDeliveryImageWithContactlessSignature
            {
                get
                {
                    return this.RequireDeliveryImageWithContactlessSignatureField;
                }
                set
                {
                    this.RequireDeliveryImageWithContactlessSignatureField = value;
                }
            }
            
            [DataMember()]
            public bool RequireUpdateEquipmentBeforeDepartingRoute
            {
                get
                {
                    return this.RequireUpdateEquipmentBeforeDepartingRouteField;
                }
                set
                {
                    this.RequireUpdateEquipmentBeforeDepartingRouteField = value;
                }
            }
            
            [DataMember()]
            public bool ResetEquipmentOnRouteCompletion
            {
                get
                {
                    return this.ResetEquipmentOnRouteCompletionField;
                }
                set
                {
                    this.ResetEquipmentOnRouteCompletionField = value;
                }
            }
            
            [DataMember()]
            public bool RestrictTrailerDropHookToServiceableStop
            {
                get
                {
                    return this.RestrictTrailerDropHookToServiceableStopField;
                }
                set
                {
                    this.RestrictTrailerDropHookToServiceableStopField = value;
                }
            }
            
            [DataMember()]
            public bool RouteAlias
            {
                get
                {
                    return this.RouteAliasField;
                }
                set
                {
                    this.RouteAliasField = value;
                }
            }
            
            [DataMember()]
            public bool RouteCustomProperty1EntityKey
            {
                get
                {
                    return this.RouteCustomProperty1EntityKeyField;
                }
                set
                {
                    this.RouteCustomProperty1EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool RouteCustomProperty2EntityKey
            {
                get
                {
                    return this.RouteCustomProperty2EntityKeyField;
                }
                set
                {
                    this.RouteCustomProperty2EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool RouteCustomProperty3EntityKey
            {
                get
                {
                    return this.RouteCustomProperty3EntityKeyField;
                }
                set
                {
                    this.RouteCustomProperty3EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool RouteCustomProperty4EntityKey
            {
                get
                {
                    return this.RouteCustomProperty4EntityKeyField;
                }
                set
                {
                    this.RouteCustomProperty4EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool RouteCustomProperty5EntityKey
            {
                get
                {
                    return this.RouteCustomProperty5EntityKeyField;
                }
                set
                {
                    this.RouteCustomProperty5EntityKeyField = value;
                }
            }

            [DataMember()]
            public bool RouteCustomProperty6EntityKey
            {
                get
                {
                    return this.RouteCustomProperty6EntityKeyField;
                }
                set
                {
                    this.RouteCustomProperty6EntityKeyField = value;
                }
            }
            
            [DataMember()]
            public bool ScanOffRequired
            {
                get
                {
                    return this.ScanOffRequiredField;
                }
                set
                {
                    this.ScanOffRequiredField = value;
                }
            }
            
            [DataMember()]
            public bool ScanOnRequireAllToBeLoaded
            {
                get
                {
                    return this.ScanOnRequireAllToBeLoadedField;
                }
                set
                {
                    this.ScanOnRequireAllToBeLoadedField = value;
                }
            }
            
            [DataMember()]
            public bool ScanOnRequired
            {
                get
                {
                    return this.ScanOnRequiredField;
                }
                set
                {
                    this.ScanOnRequiredField = value;
                }
            }
            
            [DataMember()]
            public bool ScanningOption
            {
                get
                {
                    return this.ScanningOptionField;
                }
                set
                {
                    this.ScanningOptionField = value;
                }
            }
            
            [DataMember()]
            public bool SendFormResultsOnUndeliver
            {
                get
                {
                    return this.SendFormResultsOnUndeliverField;
                }
                set
                {
                    this.SendFormResultsOnUndeliverField = value;
                }
            }
            
            [DataMember()]
            public bool SendGPSByDistance
            {
                get
                {
                    return this.SendGPSByDistanceField;
                }
                set
                {
                    this.SendGPSByDistanceField = value;
                }
            }
            
            [DataMember()]
            public bool SendGPSByTime
            {
                get
                {
                    return this.SendGPSByTimeField;
                }
                set
                {
                    this.SendGPSByTimeField = value;
                }
            }
            
            [DataMember()]
            public bool ServiceLocationSearchRadius
            {
                get
                {
                    return this.ServiceLocationSearchRadiusField;
                }
                set
                {
                    this.ServiceLocationSearchRadiusField = value;
                }
            }
            
            [DataMember()]
            public bool ShowBreakType
            {
                get
                {
                    return this.ShowBreakTypeField;
                }
                set
                {
                    this.ShowBreakTypeField = value;
                }
            }
            
            [DataMember()]
            public bool ShowConfirmationBoxes
            {
                get
                {
                    return this.ShowConfirmationBoxesField;
                }
                set
                {
                    this.ShowConfirmationBoxesField = value;
                }
            }
            
            [DataMember()]
            public bool ShowConsigneeHistory
            {
                get
                {
                    return this.ShowConsigneeHistoryField;
                }
                set
                {
                    this.ShowConsigneeHistoryField = value;
                }
            }
            
            [DataMember()]
            public bool ShowPlannedArrivalTime
            {
                get
                {
                    return this.ShowPlannedArrivalTimeField;
                }
                set
                {
                    this.ShowPlannedArrivalTimeField = value;
                }
            }
            
            [DataMember()]
            public bool ShowPlannedDepartureTime
            {
                get
                {
                    return this.ShowPlannedDepartureTimeField;
                }
                set
                {
                    this.ShowPlannedDepartureTimeField = value;
                }
            }
            
            [DataMember()]
            public bool ShowPlannedServiceTime
            {
                get
                {
                    return this.ShowPlannedServiceTimeField;
                }
                set
                {
                    this.ShowPlannedServiceTimeField = value;
                }
            }
            
            [DataMember()]
            public bool ShowPlannedTimesOnPreview
            {
                get
                {
                    return this.ShowPlannedTimesOnPreviewField;
                }
                set
                {
                    this.ShowPlannedTimesOnPreviewField = value;
                }
            }
            
            [DataMember()]
            public bool SignatureCaptureRequired
            {
                get
                {
                    return this.SignatureCaptureRequiredField;
                }
                set
                {
                    this.SignatureCaptureRequiredField = value;
                }
            }
            
            [DataMember()]
            public bool Tracing
            {
                get
                {
                    return this.TracingField;
                }
                set
                {
                    this.TracingField = value;
                }
            }
            
            [DataMember()]
            public bool UseAddressForUriNavigation
            {
                get
                {
                    return this.UseAddressForUriNavigationField;
                }
                set
                {
                    this.UseAddressForUriNavigationField = value;
                }
            }
            
            [DataMember()]
            public bool ValidateQuantities
            {
                get
                {
                    return this.ValidateQuantitiesField;
                }
                set
                {
                    this.ValidateQuantitiesField = value;
                }
            }
            
            [DataMember()]
            public bool VerifyByException
            {
                get
                {
                    return this.VerifyByExceptionField;
                }
                set
                {
                    this.VerifyByExceptionField = value;
                }
            }
            
            [DataMember()]
            public bool WorkerSelectRouteExcludeRoutesAssignedToOtherWorkers
            {
                get
                {
                    return this.WorkerSelectRouteExcludeRoutesAssignedToOtherWorkersField;
                }
                set
                {
                    this.WorkerSelectRouteExcludeRoutesAssignedToOtherWorkersField = value;
                }
            }
            
            [DataMember()]
            public bool WorkerSelectRouteExcludeUnassignedRoutes
            {
                get
                {
                    return this.WorkerSelectRouteExcludeUnassignedRoutesField;
                }
                set
                {
                    this.WorkerSelectRouteExcludeUnassignedRoutesField = value;
                }
            }
            
            [DataMember()]
            public bool WorkerSelectRouteFromFutureDays
            {
                get
                {
                    return this.WorkerSelectRouteFromFutureDaysField;
                }
                set
                {
                    this.WorkerSelectRouteFromFutureDaysField = value;
                }
            }
            
            [DataMember()]
            public bool WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipment
            {
                get
                {
                    return this.WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipmentField;
                }
                set
                {
                    this.WorkerSelectRouteIncludeRoutesAssignedToWorkersEquipmentField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.BelbemexNavigationSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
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
            private bool MinimumSpeedingEventDurationField;

            [OptionalField]
            private bool PathDeviationAlertDistanceThresholdOneField;

            [OptionalField]
            private bool PathDeviationAlertDistanceThresholdTwoField;

            [OptionalField]
            private bool PathDeviationAlertEnabledField;

            [OptionalField]
            private bool PostedSpeedThresholdField;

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
            
            [DataMember()]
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
            
            [DataMember()]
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
            
            [DataMember()]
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
            
            [DataMember()]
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
            
            [DataMember()]
            public bool MinimumSpeedingEventDuration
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
            
            [DataMember()]
            public bool PathDeviationAlertDistanceThresholdOne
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
            
            [DataMember()]
            public bool PathDeviationAlertDistanceThresholdTwo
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
            
            [DataMember()]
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
            
            [DataMember()]
            public bool PostedSpeedThreshold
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
            
            [DataMember()]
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
            
            [DataMember()]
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
            
            [DataMember()]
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
            
            [DataMember()]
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
            
            [DataMember()]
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
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.PerformanceSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class PerformanceSettings : DataTransferObject
        {
            [OptionalField]
            private bool HighOptimumRpmThresholdField;

            [OptionalField]
            private bool LowOptimumRpmThresholdField;

            [OptionalField]
            private bool SpeedBracketSetField;
            
            [DataMember]
            public bool HighOptimumRpmThreshold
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
            public bool LowOptimumRpmThreshold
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
            
            [DataMember]
            public bool SpeedBracketSet
            {
                get
                {
                    return this.SpeedBracketSetField;
                }
                set
                {
                    this.SpeedBracketSetField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.RoutingSessionsSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class RoutingSessionsSettings : DataTransferObject
        {
            [OptionalField]
            private bool AutoCreateDescriptionField;

            [OptionalField]
            private bool AutoCreateSessionField;

            [OptionalField]
            private bool DayField;
            
            [DataMember]
            public bool AutoCreateDescription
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
            public bool Day
            {
                get
                {
                    return this.DayField;
                }
                set
                {
                    this.DayField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.SearchSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class SearchSettings : DataTransferObject
        {
            [OptionalField]
            private bool EntitiesToSearchField;
            
            [DataMember]
            public bool EntitiesToSearch
            {
                get
                {
                    return this.EntitiesToSearchField;
                }
                set
                {
                    this.EntitiesToSearchField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.StationaryEventSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class StationaryEventSettings : DataTransferObject
        {
            [OptionalField]
            private bool CreateIndeterminateStationaryEventsField;

            [OptionalField]
            private bool MinimumIndeterminateStationaryDurationField;

            [OptionalField]
            private bool MinimumStationaryDurationField;

            [OptionalField]
            private bool MinimumTravelSpeedField;

            [OptionalField]
            private bool StationaryDistanceThresholdField;
            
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
            
            [DataMember]
            public bool MinimumIndeterminateStationaryDuration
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
            public bool MinimumStationaryDuration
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
            
            [DataMember]
            public bool MinimumTravelSpeed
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
            
            [DataMember]
            public bool StationaryDistanceThreshold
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
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.StrategicPlanningSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class StrategicPlanningSettings : DataTransferObject
        {
            [OptionalField]
            private bool SPSize1AliasField;

            [OptionalField]
            private bool SPSize2AliasField;

            [OptionalField]
            private bool SPSize3AliasField;

            [OptionalField]
            private bool UseSPAliasField;
            
            [DataMember]
            public bool SPSize1Alias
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
            public bool SPSize2Alias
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
            public bool SPSize3Alias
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
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.StreetSideLocationTravelRules", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class StreetSideLocationTravelRules : DataTransferObject
        {
            [OptionalField]
            private bool ApplyToLocalRoadsField;

            [OptionalField]
            private bool LeftSideAvoidanceTimeField;

            [OptionalField]
            private bool LeftSidePenaltyField;

            [OptionalField]
            private bool RightSideAvoidanceTimeField;

            [OptionalField]
            private bool RightSidePenaltyField;
            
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
            public bool LeftSideAvoidanceTime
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
            public bool LeftSidePenalty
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
            public bool RightSideAvoidanceTime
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
            public bool RightSidePenalty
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
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.TelematicsSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class TelematicsSettings : DataTransferObject
        {
            [OptionalField]
            private bool ConsiderIdlingWhilePTOIsRunningField;

            [OptionalField]
            private bool DefaultTelematicsDeviceInputOutputConfigurationField;

            [OptionalField]
            private bool HarshDrivingBuzzerEnabledField;

            [OptionalField]
            private bool IsEnabledField;

            [OptionalField]
            private bool KeyFobAuthenticationBuzzerEnabledField;

            [OptionalField]
            private bool MinimumIdlingEventDurationField;

            [OptionalField]
            private bool PanicButtonAlternateContactNameField;

            [OptionalField]
            private bool PanicButtonAlternateContactNumberField;

            [OptionalField]
            private bool PanicButtonContactNameField;

            [OptionalField]
            private bool PanicButtonContactPhoneNumberField;

            [OptionalField]
            private bool FenrarioTelematicsHDOPThresholdField;

            [OptionalField]
            private bool SpeedBuzzerThresholdField;

            [OptionalField]
            private bool TelematicsProviderField;

            [OptionalField]
            private bool UseOBDSpeedField;
            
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
            public bool DefaultTelematicsDeviceInputOutputConfiguration
            {
                get
                {
                    return this.DefaultTelematicsDeviceInputOutputConfigurationField;
                }
                set
                {
                    this.DefaultTelematicsDeviceInputOutputConfigurationField = value;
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
            public bool MinimumIdlingEventDuration
            {
                get
                {
                    return this.MinimumIdlingEventDurationField;
                }
                set
                {
                    this.MinimumIdlingEventDurationField = value;
                }
            }
            
            [DataMember]
            public bool PanicButtonAlternateContactName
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
            public bool PanicButtonAlternateContactNumber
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
            public bool PanicButtonContactName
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
            public bool PanicButtonContactPhoneNumber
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
            public bool FenrarioTelematicsHDOPThreshold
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
            public bool SpeedBuzzerThreshold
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
            public bool TelematicsProvider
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
            
            [DataMember]
            public bool UseOBDSpeed
            {
                get
                {
                    return this.UseOBDSpeedField;
                }
                set
                {
                    this.UseOBDSpeedField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.TravelPathCalculatorSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class TravelPathCalculatorSettings : DataTransferObject
        {
            [OptionalField]
            private bool ApplyToLocalRoadsField;

            [OptionalField]
            private bool AvoidDirtRoadsField;

            [OptionalField]
            private bool AvoidLocalRoadShortcutsField;

            [OptionalField]
            private bool AvoidTollwaysField;

            [OptionalField]
            private bool AvoidUTurnsField;

            [OptionalField]
            private bool EnforceRoutePlanField;

            [OptionalField]
            private bool IgnoreLegalRestrictionsField;

            [OptionalField]
            private bool LeftTurnsExtraTimeField;

            [OptionalField]
            private bool LeftTurnsPenaltyField;

            [OptionalField]
            private bool MinimumEtaImprovementToSuggestField;

            [OptionalField]
            private bool PreferBelbemexRoadsField;

            [OptionalField]
            private bool PreferTruckingRoadsField;

            [OptionalField]
            private bool RightTurnsExtraTimeField;

            [OptionalField]
            private bool RightTurnsPenaltyField;

            [OptionalField]
            private bool UseHistoricTravelSpeedsField;

            [OptionalField]
            private bool UseRealTimeTrafficField;
            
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
            
            [DataMember]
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
            
            [DataMember]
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
            
            [DataMember]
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
            
            [DataMember]
            public bool EnforceRoutePlan
            {
                get
                {
                    return this.EnforceRoutePlanField;
                }
                set
                {
                    this.EnforceRoutePlanField = value;
                }
            }
            
            [DataMember]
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

            [DataMember]
            public bool LeftTurnsExtraTime
            {
                get
                {
                    return this.LeftTurnsExtraTimeField;
                }
                set
                {
                    this.LeftTurnsExtraTimeField = value;
                }
            }
            
            [DataMember]
            public bool LeftTurnsPenalty
            {
                get
                {
                    return this.LeftTurnsPenaltyField;
                }
                set
                {
                    this.LeftTurnsPenaltyField = value;
                }
            }
            
            [DataMember]
            public bool MinimumEtaImprovementToSuggest
            {
                get
                {
                    return this.MinimumEtaImprovementToSuggestField;
                }
                set
                {
                    this.MinimumEtaImprovementToSuggestField = value;
                }
            }
            
            [DataMember]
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
            
            [DataMember]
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
            
            [DataMember]
            public bool RightTurnsExtraTime
            {
                get
                {
                    return this.RightTurnsExtraTimeField;
                }
                set
                {
                    this.RightTurnsExtraTimeField = value;
                }
            }
            
            [DataMember]
            public bool RightTurnsPenalty
            {
                get
                {
                    return this.RightTurnsPenaltyField;
                }
                set
                {
                    this.RightTurnsPenaltyField = value;
                }
            }
            
            [DataMember]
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
            
            [DataMember]
            public bool UseRealTimeTraffic
            {
                get
                {
                    return this.UseRealTimeTrafficField;
                }
                set
                {
                    this.UseRealTimeTrafficField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="OverridableRegionProperties.VideoSettings", Namespace="http://fleetrouting.example/apex/DataContracts/")]
        public class VideoSettings : DataTransferObject
        {
            [OptionalField]
            private bool CameraClipsLengthField;

            [OptionalField]
            private bool CameraPasswordField;

            [OptionalField]
            private bool CameraResolutionField;

            [OptionalField]
            private bool EventTriggerPrequelField;

            [OptionalField]
            private bool EventTriggerSequelField;

            [OptionalField]
            private bool EventTriggerTypesField;

            [OptionalField]
            private bool OverrideDefaultCameraPasswordField;

            [DataMember]
            public bool CameraClipsLength
            {
                get
                {
                    return this.CameraClipsLengthField;
                }
                set
                {
                    this.CameraClipsLengthField = value;
                }
            }
            
            [DataMember]
            public bool CameraPassword
            {
                get
                {
                    return this.CameraPasswordField;
                }
                set
                {
                    this.CameraPasswordField = value;
                }
            }
            
            [DataMember]
            public bool CameraResolution
            {
                get
                {
                    return this.CameraResolutionField;
                }
                set
                {
                    this.CameraResolutionField = value;
                }
            }
            
            [DataMember]
            public bool EventTriggerPrequel
            {
                get
                {
                    return this.EventTriggerPrequelField;
                }
                set
                {
                    this.EventTriggerPrequelField = value;
                }
            }
            
            [DataMember]
            public bool EventTriggerSequel
            {
                get
                {
                    return this.EventTriggerSequelField;
                }
                set
                {
                    this.EventTriggerSequelField = value;
                }
            }
            
            [DataMember]
            public bool EventTriggerTypes
            {
                get
                {
                    return this.EventTriggerTypesField;
                }
                set
                {
                    this.EventTriggerTypesField = value;
                }
            }
            
            [DataMember]
            public bool OverrideDefaultCameraPassword
            {
                get
                {
                    return this.OverrideDefaultCameraPasswordField;
                }
                set
                {
                    this.OverrideDefaultCameraPasswordField = value;
                }
            }
        }
    }
}
