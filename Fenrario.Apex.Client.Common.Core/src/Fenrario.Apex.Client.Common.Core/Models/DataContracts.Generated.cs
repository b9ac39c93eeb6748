#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    using System;
    
    
    /// <summary>
    /// Encapsulates information required to import strategic routing
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportStrategicRoutedSolutionInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ImportStrategicRoutedSolutionInfo : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ActiveWeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> AdjustedFixedServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> AdjustedPerUnitServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AnchorDaysRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AnchorWeeksRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateOverrideField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CurrentServicePatternEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekFlags_PreviousDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities DeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> Driver1EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> Driver2EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> DurationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> Equipment1EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> Equipment2EntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForceBulkServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double FridayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int FridayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool HelperField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsConsideredForAssignDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool LastStopIsDestinationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double MondayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MondayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfDaysToShiftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TaskOpenCloseOverrideDetail[] OpenCloseOverridesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OrderClassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrderIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OriginDepotEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> PaidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Quantities PickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan PostRouteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan PreRouteTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousDeliveryWeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousOriginIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousTerritoryIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PreviousWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RequiredRouteOriginEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteStartTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SaturdayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SaturdayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<char> SelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ServiceLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ServicePatternSetEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.TaskServiceWindowOverrideDetail[] ServiceWindowOverridesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SessionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldUseAnchorDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldUseAnchorWeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int StopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double SundayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SundayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerritoryDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TerritoryIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double ThursdayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ThursdayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double TuesdayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int TuesdayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<char> UploadSelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private double WednesdayQtyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WednesdayStopSequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int WeekField;
        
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
        public System.Nullable<System.TimeSpan> AdjustedFixedServiceTime {
            get {
                return this.AdjustedFixedServiceTimeField;
            }
            set {
                this.AdjustedFixedServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> AdjustedPerUnitServiceTime {
            get {
                return this.AdjustedPerUnitServiceTimeField;
            }
            set {
                this.AdjustedPerUnitServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnchorDaysRange {
            get {
                return this.AnchorDaysRangeField;
            }
            set {
                this.AnchorDaysRangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int AnchorWeeksRange {
            get {
                return this.AnchorWeeksRangeField;
            }
            set {
                this.AnchorWeeksRangeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Coordinate CoordinateOverride {
            get {
                return this.CoordinateOverrideField;
            }
            set {
                this.CoordinateOverrideField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CurrentServicePatternEntityKey {
            get {
                return this.CurrentServicePatternEntityKeyField;
            }
            set {
                this.CurrentServicePatternEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Day {
            get {
                return this.DayField;
            }
            set {
                this.DayField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeekFlags_PreviousDays {
            get {
                return this.DayOfWeekFlags_PreviousDaysField;
            }
            set {
                this.DayOfWeekFlags_PreviousDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Days {
            get {
                return this.DaysField;
            }
            set {
                this.DaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities DeliveryQuantities {
            get {
                return this.DeliveryQuantitiesField;
            }
            set {
                this.DeliveryQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Driver1EntityKey {
            get {
                return this.Driver1EntityKeyField;
            }
            set {
                this.Driver1EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Driver2EntityKey {
            get {
                return this.Driver2EntityKeyField;
            }
            set {
                this.Driver2EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> Duration {
            get {
                return this.DurationField;
            }
            set {
                this.DurationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Equipment1EntityKey {
            get {
                return this.Equipment1EntityKeyField;
            }
            set {
                this.Equipment1EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> Equipment2EntityKey {
            get {
                return this.Equipment2EntityKeyField;
            }
            set {
                this.Equipment2EntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ForceBulkServiceTime {
            get {
                return this.ForceBulkServiceTimeField;
            }
            set {
                this.ForceBulkServiceTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double FridayQty {
            get {
                return this.FridayQtyField;
            }
            set {
                this.FridayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FridayStopSequenceNumber {
            get {
                return this.FridayStopSequenceNumberField;
            }
            set {
                this.FridayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Helper {
            get {
                return this.HelperField;
            }
            set {
                this.HelperField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsConsideredForAssignDays {
            get {
                return this.IsConsideredForAssignDaysField;
            }
            set {
                this.IsConsideredForAssignDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool LastStopIsDestination {
            get {
                return this.LastStopIsDestinationField;
            }
            set {
                this.LastStopIsDestinationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double MondayQty {
            get {
                return this.MondayQtyField;
            }
            set {
                this.MondayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MondayStopSequenceNumber {
            get {
                return this.MondayStopSequenceNumberField;
            }
            set {
                this.MondayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int NumberOfDaysToShift {
            get {
                return this.NumberOfDaysToShiftField;
            }
            set {
                this.NumberOfDaysToShiftField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TaskOpenCloseOverrideDetail[] OpenCloseOverrides {
            get {
                return this.OpenCloseOverridesField;
            }
            set {
                this.OpenCloseOverridesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OrderClassEntityKey {
            get {
                return this.OrderClassEntityKeyField;
            }
            set {
                this.OrderClassEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrderIdentifier {
            get {
                return this.OrderIdentifierField;
            }
            set {
                this.OrderIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long OriginDepotEntityKey {
            get {
                return this.OriginDepotEntityKeyField;
            }
            set {
                this.OriginDepotEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> Paid {
            get {
                return this.PaidField;
            }
            set {
                this.PaidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Quantities PickupQuantities {
            get {
                return this.PickupQuantitiesField;
            }
            set {
                this.PickupQuantitiesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PostRouteTime {
            get {
                return this.PostRouteTimeField;
            }
            set {
                this.PostRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan PreRouteTime {
            get {
                return this.PreRouteTimeField;
            }
            set {
                this.PreRouteTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreviousDeliveryWeeks {
            get {
                return this.PreviousDeliveryWeeksField;
            }
            set {
                this.PreviousDeliveryWeeksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PreviousOriginId {
            get {
                return this.PreviousOriginIdField;
            }
            set {
                this.PreviousOriginIdField = value;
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
        public int PreviousWeek {
            get {
                return this.PreviousWeekField;
            }
            set {
                this.PreviousWeekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> RequiredRouteOriginEntityKey {
            get {
                return this.RequiredRouteOriginEntityKeyField;
            }
            set {
                this.RequiredRouteOriginEntityKeyField = value;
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
        public string RouteIdentifier {
            get {
                return this.RouteIdentifierField;
            }
            set {
                this.RouteIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteStartTime {
            get {
                return this.RouteStartTimeField;
            }
            set {
                this.RouteStartTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SaturdayQty {
            get {
                return this.SaturdayQtyField;
            }
            set {
                this.SaturdayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SaturdayStopSequenceNumber {
            get {
                return this.SaturdayStopSequenceNumberField;
            }
            set {
                this.SaturdayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<char> Selector {
            get {
                return this.SelectorField;
            }
            set {
                this.SelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ServiceLocationEntityKey {
            get {
                return this.ServiceLocationEntityKeyField;
            }
            set {
                this.ServiceLocationEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ServicePatternSetEntityKey {
            get {
                return this.ServicePatternSetEntityKeyField;
            }
            set {
                this.ServicePatternSetEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.TaskServiceWindowOverrideDetail[] ServiceWindowOverrides {
            get {
                return this.ServiceWindowOverridesField;
            }
            set {
                this.ServiceWindowOverridesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SessionDate {
            get {
                return this.SessionDateField;
            }
            set {
                this.SessionDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldUseAnchorDays {
            get {
                return this.ShouldUseAnchorDaysField;
            }
            set {
                this.ShouldUseAnchorDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ShouldUseAnchorWeeks {
            get {
                return this.ShouldUseAnchorWeeksField;
            }
            set {
                this.ShouldUseAnchorWeeksField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int StopSequenceNumber {
            get {
                return this.StopSequenceNumberField;
            }
            set {
                this.StopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double SundayQty {
            get {
                return this.SundayQtyField;
            }
            set {
                this.SundayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SundayStopSequenceNumber {
            get {
                return this.SundayStopSequenceNumberField;
            }
            set {
                this.SundayStopSequenceNumberField = value;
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
        public double ThursdayQty {
            get {
                return this.ThursdayQtyField;
            }
            set {
                this.ThursdayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ThursdayStopSequenceNumber {
            get {
                return this.ThursdayStopSequenceNumberField;
            }
            set {
                this.ThursdayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double TuesdayQty {
            get {
                return this.TuesdayQtyField;
            }
            set {
                this.TuesdayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TuesdayStopSequenceNumber {
            get {
                return this.TuesdayStopSequenceNumberField;
            }
            set {
                this.TuesdayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<char> UploadSelector {
            get {
                return this.UploadSelectorField;
            }
            set {
                this.UploadSelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double WednesdayQty {
            get {
                return this.WednesdayQtyField;
            }
            set {
                this.WednesdayQtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int WednesdayStopSequenceNumber {
            get {
                return this.WednesdayStopSequenceNumberField;
            }
            set {
                this.WednesdayStopSequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Week {
            get {
                return this.WeekField;
            }
            set {
                this.WeekField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags PreviousDays {
            get {
                Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags parsedValue;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags>(this.DayOfWeekFlags_PreviousDays, out parsedValue);
                return parsedValue;
            }
            set {
                this.DayOfWeekFlags_PreviousDays = value.ToString();
            }
        }
        
        public static Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes EntityTypeAttributes = new Fenrario.Apex.Client.Common.Core.Models.EntityTypeAttributes() { TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ImportStrategicRoutedSolutionInfoEntityTitlePlural, TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.ImportStrategicRoutedSolutionInfoEntityTitleSingular, IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.CreateStrategicPlanIconImage, ImportIconImage = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.CreateStrategicPlanIconImage, FunctionalGroup = Fenrario.Apex.Client.Common.Core.Models.EntityFunctionalGroup.Import, HasPermissions = ((System.Nullable<bool>)(false)), HasImportOptions = ((System.Nullable<bool>)(true)), IsCacheable = ((System.Nullable<bool>)(false)) };
    }
    
    /// <summary>
    /// Encapsulates the information of an OBD-II Diagnostic Trouble Code
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="OBD2DiagnosticTroubleCode", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class OBD2DiagnosticTroubleCode : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DiagnosticTroubleCodeClassification_ClassificationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code {
            get {
                return this.CodeField;
            }
            set {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DiagnosticTroubleCodeClassification_Classification {
            get {
                return this.DiagnosticTroubleCodeClassification_ClassificationField;
            }
            set {
                this.DiagnosticTroubleCodeClassification_ClassificationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeClassification Classification {
            get {
                Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeClassification parsedValue;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.DiagnosticTroubleCodeClassification>(this.DiagnosticTroubleCodeClassification_Classification, out parsedValue);
                return parsedValue;
            }
            set {
                this.DiagnosticTroubleCodeClassification_Classification = value.ToString();
            }
        }
    }
    
    /// <summary>
    /// Encapsulates the information of a discussion thread
    /// </summary>
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Discussion", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class Discussion : Fenrario.Apex.Client.Common.Core.Models.AggregateRootEntity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string AuthorEmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long AuthorEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName AuthorNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool CanEditField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int CommentCountField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Comment[] CommentsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ContentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> CurrentUserLastReadCommentTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EntityPkeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EntityType_EntityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> LastCommentAuthorEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastCommentTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AuthorEmailAddress {
            get {
                return this.AuthorEmailAddressField;
            }
            set {
                this.AuthorEmailAddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long AuthorEntityKey {
            get {
                return this.AuthorEntityKeyField;
            }
            set {
                this.AuthorEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.PersonName AuthorName {
            get {
                return this.AuthorNameField;
            }
            set {
                this.AuthorNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool CanEdit {
            get {
                return this.CanEditField;
            }
            set {
                this.CanEditField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int CommentCount {
            get {
                return this.CommentCountField;
            }
            set {
                this.CommentCountField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.Comment[] Comments {
            get {
                return this.CommentsField;
            }
            set {
                this.CommentsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Content {
            get {
                return this.ContentField;
            }
            set {
                this.ContentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> CurrentUserLastReadCommentTime {
            get {
                return this.CurrentUserLastReadCommentTimeField;
            }
            set {
                this.CurrentUserLastReadCommentTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EntityPkey {
            get {
                return this.EntityPkeyField;
            }
            set {
                this.EntityPkeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EntityType_EntityType {
            get {
                return this.EntityType_EntityTypeField;
            }
            set {
                this.EntityType_EntityTypeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> LastCommentAuthorEntityKey {
            get {
                return this.LastCommentAuthorEntityKeyField;
            }
            set {
                this.LastCommentAuthorEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastCommentTime {
            get {
                return this.LastCommentTimeField;
            }
            set {
                this.LastCommentTimeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.EntityType EntityType {
            get {
                Fenrario.Apex.Client.Common.Core.Models.EntityType parsedValue;
                System.Enum.TryParse<Fenrario.Apex.Client.Common.Core.Models.EntityType>(this.EntityType_EntityType, out parsedValue);
                return parsedValue;
            }
            set {
                this.EntityType_EntityType = value.ToString();
            }
        }
    }
}
#pragma warning restore 1591
