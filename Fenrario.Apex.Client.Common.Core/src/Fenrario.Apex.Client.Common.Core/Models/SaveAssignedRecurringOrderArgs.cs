namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveAssignedRecurringOrderArgs", Namespace="http://vendor.example/apex/DataContracts/")]
    [System.SerializableAttribute()]
    public class SaveAssignedRecurringOrderArgs : DataTransferObject {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.TimeSpan AdditionalServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AnchorDaysRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AnchorDaysWrapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int AnchorWeeksRangeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AnchorWeeksWrapField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CurrentServicePatternEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, object> CustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekFlags_PreviousDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities DeliveryQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ForceBulkServiceTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsConsideredForAssignDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private LineItem[] LineItemsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int NumberOfDaysToShiftField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaskOpenCloseOverrideDetail[] OpenCloseOverridesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long OrderClassEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Quantities PickupQuantitiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousDeliveryWeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousOriginIdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PreviousTerritoryIdsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int PreviousWeekField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RequiredOriginEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> RequiredRouteOriginEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<char> SelectorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ServiceLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ServicePatternSetEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TaskServiceWindowOverrideDetail[] ServiceWindowOverridesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldUseAnchorDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ShouldUseAnchorWeeksField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<char> UploadSelectorField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.TimeSpan AdditionalServiceTime {
            get {
                return this.AdditionalServiceTimeField;
            }
            set {
                this.AdditionalServiceTimeField = value;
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
        public bool AnchorDaysWrap {
            get {
                return this.AnchorDaysWrapField;
            }
            set {
                this.AnchorDaysWrapField = value;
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
        public bool AnchorWeeksWrap {
            get {
                return this.AnchorWeeksWrapField;
            }
            set {
                this.AnchorWeeksWrapField = value;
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
        public System.Collections.Generic.Dictionary<string, object> CustomProperties {
            get {
                return this.CustomPropertiesField;
            }
            set {
                this.CustomPropertiesField = value;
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
        public Quantities DeliveryQuantities {
            get {
                return this.DeliveryQuantitiesField;
            }
            set {
                this.DeliveryQuantitiesField = value;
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
        public string Identifier {
            get {
                return this.IdentifierField;
            }
            set {
                this.IdentifierField = value;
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
        public LineItem[] LineItems {
            get {
                return this.LineItemsField;
            }
            set {
                this.LineItemsField = value;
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
        public TaskOpenCloseOverrideDetail[] OpenCloseOverrides {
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
        public Quantities PickupQuantities {
            get {
                return this.PickupQuantitiesField;
            }
            set {
                this.PickupQuantitiesField = value;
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
        public System.Nullable<long> RequiredOriginEntityKey {
            get {
                return this.RequiredOriginEntityKeyField;
            }
            set {
                this.RequiredOriginEntityKeyField = value;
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
        public TaskServiceWindowOverrideDetail[] ServiceWindowOverrides {
            get {
                return this.ServiceWindowOverridesField;
            }
            set {
                this.ServiceWindowOverridesField = value;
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
        public System.Nullable<char> UploadSelector {
            get {
                return this.UploadSelectorField;
            }
            set {
                this.UploadSelectorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DayOfWeekFlags PreviousDays {
            get {
                DayOfWeekFlags value;
                System.Enum.TryParse(this.DayOfWeekFlags_PreviousDays, out value);
                return value;
            }
            set {
                this.DayOfWeekFlags_PreviousDays = value.ToString();
            }
        }
    }
}
