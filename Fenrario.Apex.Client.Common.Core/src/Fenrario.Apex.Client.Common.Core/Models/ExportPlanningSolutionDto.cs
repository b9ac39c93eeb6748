namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ExportPlanningSolutionDto", Namespace="http://fenrario.com/apex/DataContracts/")]
    public partial class ExportPlanningSolutionDto : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActiveDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActiveWeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Equipment1IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Equipment1TypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Equipment2IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Equipment2TypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> FixedFeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> LastStopIsDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LocationCategoryIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> OrderAdditionalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderClassIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate OrderCoordinateOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities OrderCycleQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> OrderFixedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> OrderForceBulkServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OrderLoad0Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OrderLoad1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OrderLoad2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OrderLoad3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OrderLoad4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OrderLoad5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> OrderLoad6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OrderOpenCloseDetail[] OrderOpenCloseDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderOrderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> OrderPerUnitVariableServiceTimeField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderPreviousDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderPreviousOriginIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderPreviousWeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderRequiredRouteOriginIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<char> OrderSelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderServicePatternIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderServicePatternSetIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OrderServiceWindowDetail[] OrderServiceWindowDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OrderStopNumber0Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OrderStopNumber1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OrderStopNumber2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OrderStopNumber3Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OrderStopNumber4Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OrderStopNumber5Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> OrderStopNumber6Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<char> OrderUploadSelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlanningSessionDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PlanningSessionStartDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousTerritoryIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ExportPlanningSolutionCustomPropertiesDto RecurringOrderCustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RouteArrivalTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RouteCompleteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RouteDepartureTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> RouteHelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> RouteStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance RouteTotalDistanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> RouteTotalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> RouteTotalTravelTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationAccountIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Address ServiceLocationAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName ServiceLocationAlternateContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ServiceLocationBuildingDeliverySequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationCategoryIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName ServiceLocationContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate ServiceLocationCoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ExportPlanningSolutionCustomPropertiesDto ServiceLocationCustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationPhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationPreferredRouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> ServiceLocationPriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationServiceTimeTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationServiceWindowTypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationStandardInstructionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationStoreNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationTimeZoneField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationZoneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> StopArrivalTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StopDayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> StopDepartureTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Distance StopDistanceToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceableStopOpenCloseDetail[] StopOpenCloseDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities StopQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> StopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime StopServiceStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceableStopServiceWindowDetail[] StopServiceWindowDetailsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> StopTotalFixedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> StopTotalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> StopTotalVariableServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> StopTravelTimeToField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerritoryDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerritoryIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerritoryOriginDepotIdentifierField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> VariableFeeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<int> WeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Worker1IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName Worker1NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Worker1TypeIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Worker2IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName Worker2NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string Worker2TypeIdentifierField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveDays {
            get {
                return this.ActiveDaysField;
            }
            set {
                this.ActiveDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ActiveWeeks {
            get {
                return this.ActiveWeeksField;
            }
            set {
                this.ActiveWeeksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Equipment1Identifier {
            get {
                return this.Equipment1IdentifierField;
            }
            set {
                this.Equipment1IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Equipment1TypeIdentifier {
            get {
                return this.Equipment1TypeIdentifierField;
            }
            set {
                this.Equipment1TypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Equipment2Identifier {
            get {
                return this.Equipment2IdentifierField;
            }
            set {
                this.Equipment2IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Equipment2TypeIdentifier {
            get {
                return this.Equipment2TypeIdentifierField;
            }
            set {
                this.Equipment2TypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> FixedFee {
            get {
                return this.FixedFeeField;
            }
            set {
                this.FixedFeeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> LastStopIsDestination {
            get {
                return this.LastStopIsDestinationField;
            }
            set {
                this.LastStopIsDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LocationCategoryIdentifier {
            get {
                return this.LocationCategoryIdentifierField;
            }
            set {
                this.LocationCategoryIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> OrderAdditionalServiceTime {
            get {
                return this.OrderAdditionalServiceTimeField;
            }
            set {
                this.OrderAdditionalServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderClassIdentifier {
            get {
                return this.OrderClassIdentifierField;
            }
            set {
                this.OrderClassIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate OrderCoordinateOverride {
            get {
                return this.OrderCoordinateOverrideField;
            }
            set {
                this.OrderCoordinateOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities OrderCycleQuantities {
            get {
                return this.OrderCycleQuantitiesField;
            }
            set {
                this.OrderCycleQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> OrderFixedServiceTime {
            get {
                return this.OrderFixedServiceTimeField;
            }
            set {
                this.OrderFixedServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> OrderForceBulkServiceTime {
            get {
                return this.OrderForceBulkServiceTimeField;
            }
            set {
                this.OrderForceBulkServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OrderLoad0 {
            get {
                return this.OrderLoad0Field;
            }
            set {
                this.OrderLoad0Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OrderLoad1 {
            get {
                return this.OrderLoad1Field;
            }
            set {
                this.OrderLoad1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OrderLoad2 {
            get {
                return this.OrderLoad2Field;
            }
            set {
                this.OrderLoad2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OrderLoad3 {
            get {
                return this.OrderLoad3Field;
            }
            set {
                this.OrderLoad3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OrderLoad4 {
            get {
                return this.OrderLoad4Field;
            }
            set {
                this.OrderLoad4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OrderLoad5 {
            get {
                return this.OrderLoad5Field;
            }
            set {
                this.OrderLoad5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> OrderLoad6 {
            get {
                return this.OrderLoad6Field;
            }
            set {
                this.OrderLoad6Field = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OrderOpenCloseDetail[] OrderOpenCloseDetails {
            get {
                return this.OrderOpenCloseDetailsField;
            }
            set {
                this.OrderOpenCloseDetailsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderOrderNumber {
            get {
                return this.OrderOrderNumberField;
            }
            set {
                this.OrderOrderNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> OrderPerUnitVariableServiceTime {
            get {
                return this.OrderPerUnitVariableServiceTimeField;
            }
            set {
                this.OrderPerUnitVariableServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderPreviousDays {
            get {
                return this.OrderPreviousDaysField;
            }
            set {
                this.OrderPreviousDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderPreviousOriginIdentifier {
            get {
                return this.OrderPreviousOriginIdentifierField;
            }
            set {
                this.OrderPreviousOriginIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderPreviousWeeks {
            get {
                return this.OrderPreviousWeeksField;
            }
            set {
                this.OrderPreviousWeeksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderRequiredRouteOriginIdentifier {
            get {
                return this.OrderRequiredRouteOriginIdentifierField;
            }
            set {
                this.OrderRequiredRouteOriginIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<char> OrderSelector {
            get {
                return this.OrderSelectorField;
            }
            set {
                this.OrderSelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderServicePatternIdentifier {
            get {
                return this.OrderServicePatternIdentifierField;
            }
            set {
                this.OrderServicePatternIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderServicePatternSetIdentifier {
            get {
                return this.OrderServicePatternSetIdentifierField;
            }
            set {
                this.OrderServicePatternSetIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OrderServiceWindowDetail[] OrderServiceWindowDetails {
            get {
                return this.OrderServiceWindowDetailsField;
            }
            set {
                this.OrderServiceWindowDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OrderStopNumber0 {
            get {
                return this.OrderStopNumber0Field;
            }
            set {
                this.OrderStopNumber0Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OrderStopNumber1 {
            get {
                return this.OrderStopNumber1Field;
            }
            set {
                this.OrderStopNumber1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OrderStopNumber2 {
            get {
                return this.OrderStopNumber2Field;
            }
            set {
                this.OrderStopNumber2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OrderStopNumber3 {
            get {
                return this.OrderStopNumber3Field;
            }
            set {
                this.OrderStopNumber3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OrderStopNumber4 {
            get {
                return this.OrderStopNumber4Field;
            }
            set {
                this.OrderStopNumber4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OrderStopNumber5 {
            get {
                return this.OrderStopNumber5Field;
            }
            set {
                this.OrderStopNumber5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> OrderStopNumber6 {
            get {
                return this.OrderStopNumber6Field;
            }
            set {
                this.OrderStopNumber6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<char> OrderUploadSelector {
            get {
                return this.OrderUploadSelectorField;
            }
            set {
                this.OrderUploadSelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlanningSessionDescription {
            get {
                return this.PlanningSessionDescriptionField;
            }
            set {
                this.PlanningSessionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PlanningSessionStartDate {
            get {
                return this.PlanningSessionStartDateField;
            }
            set {
                this.PlanningSessionStartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreviousTerritoryIds {
            get {
                return this.PreviousTerritoryIdsField;
            }
            set {
                this.PreviousTerritoryIdsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExportPlanningSolutionCustomPropertiesDto RecurringOrderCustomProperties {
            get {
                return this.RecurringOrderCustomPropertiesField;
            }
            set {
                this.RecurringOrderCustomPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RouteArrivalTime {
            get {
                return this.RouteArrivalTimeField;
            }
            set {
                this.RouteArrivalTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RouteCompleteTime {
            get {
                return this.RouteCompleteTimeField;
            }
            set {
                this.RouteCompleteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RouteDepartureTime {
            get {
                return this.RouteDepartureTimeField;
            }
            set {
                this.RouteDepartureTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteDescription {
            get {
                return this.RouteDescriptionField;
            }
            set {
                this.RouteDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> RouteHelper {
            get {
                return this.RouteHelperField;
            }
            set {
                this.RouteHelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteIdentifier {
            get {
                return this.RouteIdentifierField;
            }
            set {
                this.RouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> RouteStartTime {
            get {
                return this.RouteStartTimeField;
            }
            set {
                this.RouteStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance RouteTotalDistance {
            get {
                return this.RouteTotalDistanceField;
            }
            set {
                this.RouteTotalDistanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> RouteTotalServiceTime {
            get {
                return this.RouteTotalServiceTimeField;
            }
            set {
                this.RouteTotalServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> RouteTotalTravelTime {
            get {
                return this.RouteTotalTravelTimeField;
            }
            set {
                this.RouteTotalTravelTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationAccountIdentifier {
            get {
                return this.ServiceLocationAccountIdentifierField;
            }
            set {
                this.ServiceLocationAccountIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Address ServiceLocationAddress {
            get {
                return this.ServiceLocationAddressField;
            }
            set {
                this.ServiceLocationAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PersonName ServiceLocationAlternateContact {
            get {
                return this.ServiceLocationAlternateContactField;
            }
            set {
                this.ServiceLocationAlternateContactField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ServiceLocationBuildingDeliverySequence {
            get {
                return this.ServiceLocationBuildingDeliverySequenceField;
            }
            set {
                this.ServiceLocationBuildingDeliverySequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationCategoryIdentifier {
            get {
                return this.ServiceLocationCategoryIdentifierField;
            }
            set {
                this.ServiceLocationCategoryIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PersonName ServiceLocationContact {
            get {
                return this.ServiceLocationContactField;
            }
            set {
                this.ServiceLocationContactField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate ServiceLocationCoordinate {
            get {
                return this.ServiceLocationCoordinateField;
            }
            set {
                this.ServiceLocationCoordinateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ExportPlanningSolutionCustomPropertiesDto ServiceLocationCustomProperties {
            get {
                return this.ServiceLocationCustomPropertiesField;
            }
            set {
                this.ServiceLocationCustomPropertiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationDescription {
            get {
                return this.ServiceLocationDescriptionField;
            }
            set {
                this.ServiceLocationDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationIdentifier {
            get {
                return this.ServiceLocationIdentifierField;
            }
            set {
                this.ServiceLocationIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationPhoneNumber {
            get {
                return this.ServiceLocationPhoneNumberField;
            }
            set {
                this.ServiceLocationPhoneNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationPreferredRouteIdentifier {
            get {
                return this.ServiceLocationPreferredRouteIdentifierField;
            }
            set {
                this.ServiceLocationPreferredRouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> ServiceLocationPriority {
            get {
                return this.ServiceLocationPriorityField;
            }
            set {
                this.ServiceLocationPriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationServiceTimeTypeIdentifier {
            get {
                return this.ServiceLocationServiceTimeTypeIdentifierField;
            }
            set {
                this.ServiceLocationServiceTimeTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationServiceWindowTypeIdentifier {
            get {
                return this.ServiceLocationServiceWindowTypeIdentifierField;
            }
            set {
                this.ServiceLocationServiceWindowTypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationStandardInstructions {
            get {
                return this.ServiceLocationStandardInstructionsField;
            }
            set {
                this.ServiceLocationStandardInstructionsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationStoreNumber {
            get {
                return this.ServiceLocationStoreNumberField;
            }
            set {
                this.ServiceLocationStoreNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationTimeZone {
            get {
                return this.ServiceLocationTimeZoneField;
            }
            set {
                this.ServiceLocationTimeZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationZone {
            get {
                return this.ServiceLocationZoneField;
            }
            set {
                this.ServiceLocationZoneField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StopArrivalTime {
            get {
                return this.StopArrivalTimeField;
            }
            set {
                this.StopArrivalTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StopDay {
            get {
                return this.StopDayField;
            }
            set {
                this.StopDayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> StopDepartureTime {
            get {
                return this.StopDepartureTimeField;
            }
            set {
                this.StopDepartureTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Distance StopDistanceTo {
            get {
                return this.StopDistanceToField;
            }
            set {
                this.StopDistanceToField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceableStopOpenCloseDetail[] StopOpenCloseDetails {
            get {
                return this.StopOpenCloseDetailsField;
            }
            set {
                this.StopOpenCloseDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities StopQuantities {
            get {
                return this.StopQuantitiesField;
            }
            set {
                this.StopQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> StopSequenceNumber {
            get {
                return this.StopSequenceNumberField;
            }
            set {
                this.StopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StopServiceStartTime {
            get {
                return this.StopServiceStartTimeField;
            }
            set {
                this.StopServiceStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceableStopServiceWindowDetail[] StopServiceWindowDetails {
            get {
                return this.StopServiceWindowDetailsField;
            }
            set {
                this.StopServiceWindowDetailsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> StopTotalFixedServiceTime {
            get {
                return this.StopTotalFixedServiceTimeField;
            }
            set {
                this.StopTotalFixedServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> StopTotalServiceTime {
            get {
                return this.StopTotalServiceTimeField;
            }
            set {
                this.StopTotalServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> StopTotalVariableServiceTime {
            get {
                return this.StopTotalVariableServiceTimeField;
            }
            set {
                this.StopTotalVariableServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> StopTravelTimeTo {
            get {
                return this.StopTravelTimeToField;
            }
            set {
                this.StopTravelTimeToField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TerritoryDescription {
            get {
                return this.TerritoryDescriptionField;
            }
            set {
                this.TerritoryDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TerritoryIdentifier {
            get {
                return this.TerritoryIdentifierField;
            }
            set {
                this.TerritoryIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TerritoryOriginDepotIdentifier {
            get {
                return this.TerritoryOriginDepotIdentifierField;
            }
            set {
                this.TerritoryOriginDepotIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> VariableFee {
            get {
                return this.VariableFeeField;
            }
            set {
                this.VariableFeeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<int> Week {
            get {
                return this.WeekField;
            }
            set {
                this.WeekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Worker1Identifier {
            get {
                return this.Worker1IdentifierField;
            }
            set {
                this.Worker1IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PersonName Worker1Name {
            get {
                return this.Worker1NameField;
            }
            set {
                this.Worker1NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Worker1TypeIdentifier {
            get {
                return this.Worker1TypeIdentifierField;
            }
            set {
                this.Worker1TypeIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Worker2Identifier {
            get {
                return this.Worker2IdentifierField;
            }
            set {
                this.Worker2IdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PersonName Worker2Name {
            get {
                return this.Worker2NameField;
            }
            set {
                this.Worker2NameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Worker2TypeIdentifier {
            get {
                return this.Worker2TypeIdentifierField;
            }
            set {
                this.Worker2TypeIdentifierField = value;
            }
        }

        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="ExportPlanningSolutionDto.ExportPlanningSolutionCustomPropertiesDto", Namespace="http://fenrario.com/apex/DataContracts/")]
        public partial class ExportPlanningSolutionCustomPropertiesDto : Fenrario.Apex.Client.Common.Core.Models.DomainEntity {
        }
    }
}
