namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    #region UserSettingsPropertyOptions
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserSettingsPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class UserSettingsPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.PropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MeasurementOptionsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MeasurementOptions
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
    }
    #endregion
    #region UserClientApplicationVersionPropertyOptions
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserClientApplicationVersionPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class UserClientApplicationVersionPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AllowPriorApplicationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientApplicationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ClientVersionOutOfDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CultureVersionOutOfDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CustomerEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastLoginTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LatestApplicationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LatestCultureVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MinimumApplicationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserApplicationVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserCultureVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserCustomerLinkEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserEmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserLoginResultCode_LastLoginResultCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UserNameField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowPriorApplicationVersion
        {
            get
            {
                return this.AllowPriorApplicationVersionField;
            }
            set
            {
                this.AllowPriorApplicationVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientApplicationEntityKey
        {
            get
            {
                return this.ClientApplicationEntityKeyField;
            }
            set
            {
                this.ClientApplicationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ClientVersionOutOfDate
        {
            get
            {
                return this.ClientVersionOutOfDateField;
            }
            set
            {
                this.ClientVersionOutOfDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CultureVersionOutOfDate
        {
            get
            {
                return this.CultureVersionOutOfDateField;
            }
            set
            {
                this.CultureVersionOutOfDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CustomerEntityKey
        {
            get
            {
                return this.CustomerEntityKeyField;
            }
            set
            {
                this.CustomerEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastLoginTime
        {
            get
            {
                return this.LastLoginTimeField;
            }
            set
            {
                this.LastLoginTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LatestApplicationVersion
        {
            get
            {
                return this.LatestApplicationVersionField;
            }
            set
            {
                this.LatestApplicationVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LatestCultureVersion
        {
            get
            {
                return this.LatestCultureVersionField;
            }
            set
            {
                this.LatestCultureVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MinimumApplicationVersion
        {
            get
            {
                return this.MinimumApplicationVersionField;
            }
            set
            {
                this.MinimumApplicationVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserApplicationVersion
        {
            get
            {
                return this.UserApplicationVersionField;
            }
            set
            {
                this.UserApplicationVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserCultureVersion
        {
            get
            {
                return this.UserCultureVersionField;
            }
            set
            {
                this.UserCultureVersionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserCustomerLinkEntityKey
        {
            get
            {
                return this.UserCustomerLinkEntityKeyField;
            }
            set
            {
                this.UserCustomerLinkEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserEmailAddress
        {
            get
            {
                return this.UserEmailAddressField;
            }
            set
            {
                this.UserEmailAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserLoginResultCode_LastLoginResultCode
        {
            get
            {
                return this.UserLoginResultCode_LastLoginResultCodeField;
            }
            set
            {
                this.UserLoginResultCode_LastLoginResultCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UserName
        {
            get
            {
                return this.UserNameField;
            }
            set
            {
                this.UserNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastLoginResultCode
        {
            get
            {
                return this.UserLoginResultCode_LastLoginResultCode;
            }
            set
            {
                this.UserLoginResultCode_LastLoginResultCode = value;
            }
        }
    }
    #endregion
    #region ImportStrategicRoutedSolutionInfoPropertyOptions
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportStrategicRoutedSolutionInfoPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ImportStrategicRoutedSolutionInfoPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveWeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdjustedFixedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdjustedPerUnitServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AnchorDaysRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AnchorWeeksRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CoordinateOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CurrentServicePatternEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DayOfWeekFlags_PreviousDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Driver1EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Driver2EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Equipment1EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool Equipment2EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForceBulkServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FridayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool FridayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsConsideredForAssignDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastStopIsDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LineItemsOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ManagedByUserEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MondayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool MondayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NetRevenueField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool NumberOfDaysToShiftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenCloseOverridesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions OpenCloseOverridesOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderClassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OrderIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OriginDepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PostRouteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreRouteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferredRouteIdentifierOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreviousDeliveryWeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreviousOriginIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreviousTerritoryIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreviousWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RequiredRouteOriginEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool RouteStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SaturdayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SaturdayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServicePatternSetEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceWindowOverridesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SessionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldUseAnchorDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldUseAnchorWeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SundayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool SundayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TerritoryDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TerritoryIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ThursdayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ThursdayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TuesdayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TuesdayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UploadSelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WednesdayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WednesdayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WeekField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveWeeks
        {
            get
            {
                return this.ActiveWeeksField;
            }
            set
            {
                this.ActiveWeeksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdjustedFixedServiceTime
        {
            get
            {
                return this.AdjustedFixedServiceTimeField;
            }
            set
            {
                this.AdjustedFixedServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdjustedPerUnitServiceTime
        {
            get
            {
                return this.AdjustedPerUnitServiceTimeField;
            }
            set
            {
                this.AdjustedPerUnitServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AnchorDaysRange
        {
            get
            {
                return this.AnchorDaysRangeField;
            }
            set
            {
                this.AnchorDaysRangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AnchorWeeksRange
        {
            get
            {
                return this.AnchorWeeksRangeField;
            }
            set
            {
                this.AnchorWeeksRangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CoordinateOverride
        {
            get
            {
                return this.CoordinateOverrideField;
            }
            set
            {
                this.CoordinateOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CurrentServicePatternEntityKey
        {
            get
            {
                return this.CurrentServicePatternEntityKeyField;
            }
            set
            {
                this.CurrentServicePatternEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DayOfWeekFlags_PreviousDays
        {
            get
            {
                return this.DayOfWeekFlags_PreviousDaysField;
            }
            set
            {
                this.DayOfWeekFlags_PreviousDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Days
        {
            get
            {
                return this.DaysField;
            }
            set
            {
                this.DaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryQuantities
        {
            get
            {
                return this.DeliveryQuantitiesField;
            }
            set
            {
                this.DeliveryQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Driver1EntityKey
        {
            get
            {
                return this.Driver1EntityKeyField;
            }
            set
            {
                this.Driver1EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Driver2EntityKey
        {
            get
            {
                return this.Driver2EntityKeyField;
            }
            set
            {
                this.Driver2EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Duration
        {
            get
            {
                return this.DurationField;
            }
            set
            {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Equipment1EntityKey
        {
            get
            {
                return this.Equipment1EntityKeyField;
            }
            set
            {
                this.Equipment1EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Equipment2EntityKey
        {
            get
            {
                return this.Equipment2EntityKeyField;
            }
            set
            {
                this.Equipment2EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceBulkServiceTime
        {
            get
            {
                return this.ForceBulkServiceTimeField;
            }
            set
            {
                this.ForceBulkServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FridayQty
        {
            get
            {
                return this.FridayQtyField;
            }
            set
            {
                this.FridayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool FridayStopSequenceNumber
        {
            get
            {
                return this.FridayStopSequenceNumberField;
            }
            set
            {
                this.FridayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Helper
        {
            get
            {
                return this.HelperField;
            }
            set
            {
                this.HelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConsideredForAssignDays
        {
            get
            {
                return this.IsConsideredForAssignDaysField;
            }
            set
            {
                this.IsConsideredForAssignDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastStopIsDestination
        {
            get
            {
                return this.LastStopIsDestinationField;
            }
            set
            {
                this.LastStopIsDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LineItemsOptions
        {
            get
            {
                return this.LineItemsOptionsField;
            }
            set
            {
                this.LineItemsOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ManagedByUserEntityKey
        {
            get
            {
                return this.ManagedByUserEntityKeyField;
            }
            set
            {
                this.ManagedByUserEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MondayQty
        {
            get
            {
                return this.MondayQtyField;
            }
            set
            {
                this.MondayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool MondayStopSequenceNumber
        {
            get
            {
                return this.MondayStopSequenceNumberField;
            }
            set
            {
                this.MondayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NetRevenue
        {
            get
            {
                return this.NetRevenueField;
            }
            set
            {
                this.NetRevenueField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NumberOfDaysToShift
        {
            get
            {
                return this.NumberOfDaysToShiftField;
            }
            set
            {
                this.NumberOfDaysToShiftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenCloseOverrides
        {
            get
            {
                return this.OpenCloseOverridesField;
            }
            set
            {
                this.OpenCloseOverridesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetailPropertyOptions OpenCloseOverridesOptions
        {
            get
            {
                return this.OpenCloseOverridesOptionsField;
            }
            set
            {
                this.OpenCloseOverridesOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderClassEntityKey
        {
            get
            {
                return this.OrderClassEntityKeyField;
            }
            set
            {
                this.OrderClassEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OrderIdentifier
        {
            get
            {
                return this.OrderIdentifierField;
            }
            set
            {
                this.OrderIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool OriginDepotEntityKey
        {
            get
            {
                return this.OriginDepotEntityKeyField;
            }
            set
            {
                this.OriginDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Paid
        {
            get
            {
                return this.PaidField;
            }
            set
            {
                this.PaidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PickupQuantities
        {
            get
            {
                return this.PickupQuantitiesField;
            }
            set
            {
                this.PickupQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PostRouteTime
        {
            get
            {
                return this.PostRouteTimeField;
            }
            set
            {
                this.PostRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreRouteTime
        {
            get
            {
                return this.PreRouteTimeField;
            }
            set
            {
                this.PreRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferredRouteIdentifierOverride
        {
            get
            {
                return this.PreferredRouteIdentifierOverrideField;
            }
            set
            {
                this.PreferredRouteIdentifierOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreviousDeliveryWeeks
        {
            get
            {
                return this.PreviousDeliveryWeeksField;
            }
            set
            {
                this.PreviousDeliveryWeeksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreviousOriginId
        {
            get
            {
                return this.PreviousOriginIdField;
            }
            set
            {
                this.PreviousOriginIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreviousTerritoryIds
        {
            get
            {
                return this.PreviousTerritoryIdsField;
            }
            set
            {
                this.PreviousTerritoryIdsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreviousWeek
        {
            get
            {
                return this.PreviousWeekField;
            }
            set
            {
                this.PreviousWeekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RequiredRouteOriginEntityKey
        {
            get
            {
                return this.RequiredRouteOriginEntityKeyField;
            }
            set
            {
                this.RequiredRouteOriginEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteDescription
        {
            get
            {
                return this.RouteDescriptionField;
            }
            set
            {
                this.RouteDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteIdentifier
        {
            get
            {
                return this.RouteIdentifierField;
            }
            set
            {
                this.RouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RouteStartTime
        {
            get
            {
                return this.RouteStartTimeField;
            }
            set
            {
                this.RouteStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaturdayQty
        {
            get
            {
                return this.SaturdayQtyField;
            }
            set
            {
                this.SaturdayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SaturdayStopSequenceNumber
        {
            get
            {
                return this.SaturdayStopSequenceNumberField;
            }
            set
            {
                this.SaturdayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Selector
        {
            get
            {
                return this.SelectorField;
            }
            set
            {
                this.SelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationEntityKey
        {
            get
            {
                return this.ServiceLocationEntityKeyField;
            }
            set
            {
                this.ServiceLocationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServicePatternSetEntityKey
        {
            get
            {
                return this.ServicePatternSetEntityKeyField;
            }
            set
            {
                this.ServicePatternSetEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceWindowOverrides
        {
            get
            {
                return this.ServiceWindowOverridesField;
            }
            set
            {
                this.ServiceWindowOverridesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetailPropertyOptions ServiceWindowOverridesOptions
        {
            get
            {
                return this.ServiceWindowOverridesOptionsField;
            }
            set
            {
                this.ServiceWindowOverridesOptionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SessionDate
        {
            get
            {
                return this.SessionDateField;
            }
            set
            {
                this.SessionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldUseAnchorDays
        {
            get
            {
                return this.ShouldUseAnchorDaysField;
            }
            set
            {
                this.ShouldUseAnchorDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldUseAnchorWeeks
        {
            get
            {
                return this.ShouldUseAnchorWeeksField;
            }
            set
            {
                this.ShouldUseAnchorWeeksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool StopSequenceNumber
        {
            get
            {
                return this.StopSequenceNumberField;
            }
            set
            {
                this.StopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SundayQty
        {
            get
            {
                return this.SundayQtyField;
            }
            set
            {
                this.SundayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool SundayStopSequenceNumber
        {
            get
            {
                return this.SundayStopSequenceNumberField;
            }
            set
            {
                this.SundayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TerritoryDescription
        {
            get
            {
                return this.TerritoryDescriptionField;
            }
            set
            {
                this.TerritoryDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TerritoryIdentifier
        {
            get
            {
                return this.TerritoryIdentifierField;
            }
            set
            {
                this.TerritoryIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ThursdayQty
        {
            get
            {
                return this.ThursdayQtyField;
            }
            set
            {
                this.ThursdayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ThursdayStopSequenceNumber
        {
            get
            {
                return this.ThursdayStopSequenceNumberField;
            }
            set
            {
                this.ThursdayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TuesdayQty
        {
            get
            {
                return this.TuesdayQtyField;
            }
            set
            {
                this.TuesdayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool TuesdayStopSequenceNumber
        {
            get
            {
                return this.TuesdayStopSequenceNumberField;
            }
            set
            {
                this.TuesdayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UploadSelector
        {
            get
            {
                return this.UploadSelectorField;
            }
            set
            {
                this.UploadSelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WednesdayQty
        {
            get
            {
                return this.WednesdayQtyField;
            }
            set
            {
                this.WednesdayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool WednesdayStopSequenceNumber
        {
            get
            {
                return this.WednesdayStopSequenceNumberField;
            }
            set
            {
                this.WednesdayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Week
        {
            get
            {
                return this.WeekField;
            }
            set
            {
                this.WeekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreviousDays
        {
            get
            {
                return this.DayOfWeekFlags_PreviousDays;
            }
            set
            {
                this.DayOfWeekFlags_PreviousDays = value;
            }
        }
    }
    #endregion
    #region OBD2DiagnosticTroubleCodePropertyOptions
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="OBD2DiagnosticTroubleCodePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class OBD2DiagnosticTroubleCodePropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DiagnosticTroubleCodeClassification_ClassificationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Code
        {
            get
            {
                return this.CodeField;
            }
            set
            {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Description
        {
            get
            {
                return this.DescriptionField;
            }
            set
            {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DiagnosticTroubleCodeClassification_Classification
        {
            get
            {
                return this.DiagnosticTroubleCodeClassification_ClassificationField;
            }
            set
            {
                this.DiagnosticTroubleCodeClassification_ClassificationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Classification
        {
            get
            {
                return this.DiagnosticTroubleCodeClassification_Classification;
            }
            set
            {
                this.DiagnosticTroubleCodeClassification_Classification = value;
            }
        }
    }
    #endregion
    #region ResourceExceptionRecipientDetailsPropertyOptions
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ResourceExceptionRecipientDetailsPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ResourceExceptionRecipientDetailsPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.DomainEntityPropertyOptions
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool DepotEntityKey
        {
            get
            {
                return this.DepotEntityKeyField;
            }
            set
            {
                this.DepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Identifier
        {
            get
            {
                return this.IdentifierField;
            }
            set
            {
                this.IdentifierField = value;
            }
        }
    }
    #endregion
}
