namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;

    /// <summary>
    /// Specifies actual fields to be included in Xdoc
    /// </summary>
    [Serializable]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Name = "RegionPropertyOptions", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public class RegionPropertyOptions : BusinessUnitBasedAggregateRootEntityPropertyOptions
    {
        /// <summary>
        /// Gets or sets a value indicating whether AcknowledgeRouteExceptionsOnArchive is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool AcknowledgeRouteExceptionsOnArchive
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether AcknowledgeRouteNotesOnArchive is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool AcknowledgeRouteNotesOnArchive
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ActiveAlert is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool ActiveAlert
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether AutoArriveDepart is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool AutoArriveDepart
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether AutonomousOptimization is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool AutonomousOptimization
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether BulkThreshold is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool BulkThreshold
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether BusinessDisplayName is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool BusinessDisplayName
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether BusinessUnitDescription is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool BusinessUnitDescription
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether BusinessUnitIdentifier is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool BusinessUnitIdentifier
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CarrierEntityKey is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CarrierEntityKey
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ChildRegionEntityKeys is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool ChildRegionEntityKeys
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CoPilotAllowAutomaticMapUpgrades is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CoPilotAllowAutomaticMapUpgrades
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CoPilotAllowCellularMapDownload is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CoPilotAllowCellularMapDownload
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CoPilotAllowTelematicsDevHotspotMapDownload is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CoPilotAllowTelematicsDevHotspotMapDownload
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CoPilotArrivedStopDistHundredths is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CoPilotArrivedStopDistHundredths
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CoPilotEnableRouteSync is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CoPilotEnableRouteSync
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CoPilotRouteSyncNumWaypointsPerStop is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CoPilotRouteSyncNumWaypointsPerStop
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CoPilotUseAssignedOT1RoutingProfile is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CoPilotUseAssignedOT1RoutingProfile
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CombineOrders is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CombineOrders
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ComplianceAddress is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool ComplianceAddress
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ComplianceModuleEnabled is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool ComplianceModuleEnabled
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CostOfFuel is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CostOfFuel
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether DVIR is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool DVIR
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether DayOfWeekFlags_BusinessWeek is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool DayOfWeekFlags_BusinessWeek
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether BusinessWeek is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool BusinessWeek
        {
            get { return DayOfWeekFlags_BusinessWeek; }
            set { DayOfWeekFlags_BusinessWeek = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Defaults is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Defaults
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Description is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Description
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Dispatch is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Dispatch
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether DisplayInternationalTimeZones is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool DisplayInternationalTimeZones
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether DriverRouteCompliance is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool DriverRouteCompliance
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GeocodeAccuracyFlags_GeocodeAccuraciesRequiringAttention is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool GeocodeAccuracyFlags_GeocodeAccuraciesRequiringAttention
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether GeocodeAccuraciesRequiringAttention is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool GeocodeAccuraciesRequiringAttention
        {
            get { return GeocodeAccuracyFlags_GeocodeAccuraciesRequiringAttention; }
            set { GeocodeAccuracyFlags_GeocodeAccuraciesRequiringAttention = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Hos is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Hos
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Identifier is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Identifier
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Ifta is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Ifta
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsDeleted is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool IsDeleted
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsParentRegion is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool IsParentRegion
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsRoot is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool IsRoot
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether IsTopLevelComplianceRegion is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool IsTopLevelComplianceRegion
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegions is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegions
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether CoPilotUSACANMapDataRegions is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool CoPilotUSACANMapDataRegions
        {
            get { return ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegions; }
            set { ListOfCoPilotMapDataRegionsEx_CoPilotUSACANMapDataRegions = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether MatrixOptionsOverride is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool MatrixOptionsOverride
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether MaxUrgency is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool MaxUrgency
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether MeasurementOptions is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool MeasurementOptions
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether MobileDevice is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool MobileDevice
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether BelbemexNavigation is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool BelbemexNavigation
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether BelbemexOneGuid is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool BelbemexOneGuid
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether OverriddenProperties is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool OverriddenProperties
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ParentRegionDescription is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool ParentRegionDescription
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ParentRegionEntityKey is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool ParentRegionEntityKey
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ParentRegionIdentifier is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool ParentRegionIdentifier
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Performance is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Performance
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether PreferredFuelPriceSortOptions_PreferredFuelPriceSortOption is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool PreferredFuelPriceSortOptions_PreferredFuelPriceSortOption
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether PreferredFuelPriceSortOption is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool PreferredFuelPriceSortOption
        {
            get { return PreferredFuelPriceSortOptions_PreferredFuelPriceSortOption; }
            set { PreferredFuelPriceSortOptions_PreferredFuelPriceSortOption = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Quantities_Field_UnitOfRestrictiveness is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Quantities_Field_UnitOfRestrictiveness
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether UnitOfRestrictiveness is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool UnitOfRestrictiveness
        {
            get { return Quantities_Field_UnitOfRestrictiveness; }
            set { Quantities_Field_UnitOfRestrictiveness = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Quantities_Field_UnitOfSplitLineItemsOnWholeNumbers is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Quantities_Field_UnitOfSplitLineItemsOnWholeNumbers
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether UnitOfSplitLineItemsOnWholeNumbers is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool UnitOfSplitLineItemsOnWholeNumbers
        {
            get { return Quantities_Field_UnitOfSplitLineItemsOnWholeNumbers; }
            set { Quantities_Field_UnitOfSplitLineItemsOnWholeNumbers = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether RegionLevelEntityKey is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool RegionLevelEntityKey
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether RestrictedOperatingTimes is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool RestrictedOperatingTimes
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether RestrictedTravelSpeeds is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool RestrictedTravelSpeeds
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether RouteAlertOptions is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool RouteAlertOptions
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether RoutingSessions is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool RoutingSessions
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether RushHourOverrides_RushHourOverride is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool RushHourOverrides_RushHourOverride
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether RushHourOverride is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool RushHourOverride
        {
            get { return RushHourOverrides_RushHourOverride; }
            set { RushHourOverrides_RushHourOverride = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Search is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Search
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ServiceRadius is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool ServiceRadius
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether ShortestDistance is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool ShortestDistance
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether SmsProviderSettings is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool SmsProviderSettings
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether SplitLineItemsOnWholeNumbers is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool SplitLineItemsOnWholeNumbers
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether StationaryEvent is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool StationaryEvent
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether StopAlertOptions is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool StopAlertOptions
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether StopQuantityRoundToWholeNumber is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool StopQuantityRoundToWholeNumber
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether StopTemplateAlertOptions is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool StopTemplateAlertOptions
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether StrategicPlanning is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool StrategicPlanning
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether StreetSideTravelRules is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool StreetSideTravelRules
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Telematics is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Telematics
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TimeLimitToArchiveCompletedRoutes is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TimeLimitToArchiveCompletedRoutes
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TimeLimitToArchivePlannedRoutes is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TimeLimitToArchivePlannedRoutes
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TimeSpanUnpaidBreakIsLayoverForHOS is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TimeSpanUnpaidBreakIsLayoverForHOS
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TransitMatrixBuildRequestSenderEnabled is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TransitMatrixBuildRequestSenderEnabled
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TransitMatrixBuildStatus_TransitMatrixBuildStatus is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TransitMatrixBuildStatus_TransitMatrixBuildStatus
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TransitMatrixBuildStatus is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TransitMatrixBuildStatus
        {
            get { return TransitMatrixBuildStatus_TransitMatrixBuildStatus; }
            set { TransitMatrixBuildStatus_TransitMatrixBuildStatus = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether TransitMatrixLastBuildCompleteTime is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TransitMatrixLastBuildCompleteTime
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TransitMatrixLastBuildRequestSendTime is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TransitMatrixLastBuildRequestSendTime
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TransitMatrixPriorityQueueEnabled is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TransitMatrixPriorityQueueEnabled
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TransitMatrixTimeOfDayToSendBuildRequest is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TransitMatrixTimeOfDayToSendBuildRequest
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether TravelPathCalculator is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool TravelPathCalculator
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether UnassignedOrderGroupAlertOptions is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool UnassignedOrderGroupAlertOptions
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether UseLineItemsToCalculateOrderSizes is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool UseLineItemsToCalculateOrderSizes
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether UseSingleFixedServiceTimeForSameCoordinateStops is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool UseSingleFixedServiceTimeForSameCoordinateStops
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether Video is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool Video
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether WarnBeforeDispatchingRouteWithNoEquipment is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool WarnBeforeDispatchingRouteWithNoEquipment
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether WarnBeforeDispatchingRouteWithNoWorker is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool WarnBeforeDispatchingRouteWithNoWorker
        {
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether QuavitecOrganizationSid is included in the 
        /// retrieval fields.
        /// </summary>
        [DataMember]
        public bool QuavitecOrganizationSid
        {
            get; set;
        }
    }
}
