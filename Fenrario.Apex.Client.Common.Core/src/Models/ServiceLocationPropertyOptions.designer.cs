namespace Fenrario.Apex.Client.Common.Core.Models {
    /// <summary>
    /// There are no comments for ServiceLocationPropertyOptions in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public class ServiceLocationPropertyOptions : Fenrario.Apex.Client.Common.Core.Models.LocationPropertyOptions {
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveAlertSubscriptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveAlertSubscriptionsExField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionPropertyOptions ActiveAlertSubscriptionsOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionExPropertyOptions ActiveAlertSubscriptionsOptionsExField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdditionalFixedTravelTimeField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BuildingDeliverySequenceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ConsigneeHistoryField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ConsigneeHistoryPropertyOptions ConsigneeHistoryOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool DayOfWeekFlags_DeliveryDaysField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool EquipmentTypeRestrictionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceLocationEquipmentTypeRestrictionPropertyOptions EquipmentTypeRestrictionsOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsAssignedToRouteTemplateField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool OpenCloseOverridesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedOpenCloseDetailPropertyOptions OpenCloseOverridesOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PreferredRouteIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool PriorityField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationCategoryEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceTimeOverridesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedServiceTimeDetailPropertyOptions ServiceTimeOverridesOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceTimeTypeDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceTimeTypeEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceTimeTypeIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceWindowOverridesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedServiceWindowDetailPropertyOptions ServiceWindowOverridesOptionsField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StandingDeliveryQuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StandingPickupQuantitiesField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool StoreNumberField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeWindowImportance_TimeWindowImportanceField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeWindowTypeDescriptionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeWindowTypeEntityKeyField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool TimeWindowTypeIdentifierField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool WorkerRestrictionField;
        
        [global::System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.WorkerRestrictionPropertyOptions WorkerRestrictionOptionsField;
        
        /// <summary>
        /// There are no comments for ActiveAlertSubscriptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveAlertSubscriptions {
            get {
                return this.ActiveAlertSubscriptionsField;
            }
            set {
                this.ActiveAlertSubscriptionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ActiveAlertSubscriptionsEx in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ActiveAlertSubscriptionsEx {
            get {
                return this.ActiveAlertSubscriptionsExField;
            }
            set {
                this.ActiveAlertSubscriptionsExField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ActiveAlertSubscriptionsOptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionPropertyOptions ActiveAlertSubscriptionsOptions {
            get {
                return this.ActiveAlertSubscriptionsOptionsField;
            }
            set {
                this.ActiveAlertSubscriptionsOptionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ActiveAlertSubscriptionsOptionsEx in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocationActiveAlertSubscriptionExPropertyOptions ActiveAlertSubscriptionsOptionsEx {
            get {
                return this.ActiveAlertSubscriptionsOptionsExField;
            }
            set {
                this.ActiveAlertSubscriptionsOptionsExField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for AdditionalFixedTravelTime in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool AdditionalFixedTravelTime {
            get {
                return this.AdditionalFixedTravelTimeField;
            }
            set {
                this.AdditionalFixedTravelTimeField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for BuildingDeliverySequence in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool BuildingDeliverySequence {
            get {
                return this.BuildingDeliverySequenceField;
            }
            set {
                this.BuildingDeliverySequenceField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ConsigneeHistory in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ConsigneeHistory {
            get {
                return this.ConsigneeHistoryField;
            }
            set {
                this.ConsigneeHistoryField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ConsigneeHistoryOptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ConsigneeHistoryPropertyOptions ConsigneeHistoryOptions {
            get {
                return this.ConsigneeHistoryOptionsField;
            }
            set {
                this.ConsigneeHistoryOptionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for DayOfWeekFlags_DeliveryDays in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DayOfWeekFlags_DeliveryDays {
            get {
                return this.DayOfWeekFlags_DeliveryDaysField;
            }
            set {
                this.DayOfWeekFlags_DeliveryDaysField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for EquipmentTypeRestrictions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool EquipmentTypeRestrictions {
            get {
                return this.EquipmentTypeRestrictionsField;
            }
            set {
                this.EquipmentTypeRestrictionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for EquipmentTypeRestrictionsOptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocationEquipmentTypeRestrictionPropertyOptions EquipmentTypeRestrictionsOptions {
            get {
                return this.EquipmentTypeRestrictionsOptionsField;
            }
            set {
                this.EquipmentTypeRestrictionsOptionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for IsAssignedToRouteTemplate in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsAssignedToRouteTemplate {
            get {
                return this.IsAssignedToRouteTemplateField;
            }
            set {
                this.IsAssignedToRouteTemplateField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for OpenCloseOverrides in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool OpenCloseOverrides {
            get {
                return this.OpenCloseOverridesField;
            }
            set {
                this.OpenCloseOverridesField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for OpenCloseOverridesOptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedOpenCloseDetailPropertyOptions OpenCloseOverridesOptions {
            get {
                return this.OpenCloseOverridesOptionsField;
            }
            set {
                this.OpenCloseOverridesOptionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for PreferredRouteIdentifier in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool PreferredRouteIdentifier {
            get {
                return this.PreferredRouteIdentifierField;
            }
            set {
                this.PreferredRouteIdentifierField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for Priority in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool Priority {
            get {
                return this.PriorityField;
            }
            set {
                this.PriorityField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ServiceLocationCategoryEntityKey in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceLocationCategoryEntityKey {
            get {
                return this.ServiceLocationCategoryEntityKeyField;
            }
            set {
                this.ServiceLocationCategoryEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ServiceTimeOverrides in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceTimeOverrides {
            get {
                return this.ServiceTimeOverridesField;
            }
            set {
                this.ServiceTimeOverridesField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ServiceTimeOverridesOptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedServiceTimeDetailPropertyOptions ServiceTimeOverridesOptions {
            get {
                return this.ServiceTimeOverridesOptionsField;
            }
            set {
                this.ServiceTimeOverridesOptionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ServiceTimeTypeDescription in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceTimeTypeDescription {
            get {
                return this.ServiceTimeTypeDescriptionField;
            }
            set {
                this.ServiceTimeTypeDescriptionField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ServiceTimeTypeEntityKey in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceTimeTypeEntityKey {
            get {
                return this.ServiceTimeTypeEntityKeyField;
            }
            set {
                this.ServiceTimeTypeEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ServiceTimeTypeIdentifier in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceTimeTypeIdentifier {
            get {
                return this.ServiceTimeTypeIdentifierField;
            }
            set {
                this.ServiceTimeTypeIdentifierField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ServiceWindowOverrides in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool ServiceWindowOverrides {
            get {
                return this.ServiceWindowOverridesField;
            }
            set {
                this.ServiceWindowOverridesField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for ServiceWindowOverridesOptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedServiceWindowDetailPropertyOptions ServiceWindowOverridesOptions {
            get {
                return this.ServiceWindowOverridesOptionsField;
            }
            set {
                this.ServiceWindowOverridesOptionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for StandingDeliveryQuantities in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool StandingDeliveryQuantities {
            get {
                return this.StandingDeliveryQuantitiesField;
            }
            set {
                this.StandingDeliveryQuantitiesField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for StandingPickupQuantities in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool StandingPickupQuantities {
            get {
                return this.StandingPickupQuantitiesField;
            }
            set {
                this.StandingPickupQuantitiesField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for StoreNumber in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool StoreNumber {
            get {
                return this.StoreNumberField;
            }
            set {
                this.StoreNumberField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for TimeWindowImportance_TimeWindowImportance in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeWindowImportance_TimeWindowImportance {
            get {
                return this.TimeWindowImportance_TimeWindowImportanceField;
            }
            set {
                this.TimeWindowImportance_TimeWindowImportanceField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for TimeWindowTypeDescription in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeWindowTypeDescription {
            get {
                return this.TimeWindowTypeDescriptionField;
            }
            set {
                this.TimeWindowTypeDescriptionField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for TimeWindowTypeEntityKey in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeWindowTypeEntityKey {
            get {
                return this.TimeWindowTypeEntityKeyField;
            }
            set {
                this.TimeWindowTypeEntityKeyField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for TimeWindowTypeIdentifier in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeWindowTypeIdentifier {
            get {
                return this.TimeWindowTypeIdentifierField;
            }
            set {
                this.TimeWindowTypeIdentifierField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for WorkerRestriction in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool WorkerRestriction {
            get {
                return this.WorkerRestrictionField;
            }
            set {
                this.WorkerRestrictionField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for WorkerRestrictionOptions in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.WorkerRestrictionPropertyOptions WorkerRestrictionOptions {
            get {
                return this.WorkerRestrictionOptionsField;
            }
            set {
                this.WorkerRestrictionOptionsField = value;
            }
        }
        
        /// <summary>
        /// There are no comments for DeliveryDays in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool DeliveryDays {
            get {
                return this.DayOfWeekFlags_DeliveryDays;
            }
            set {
                this.DayOfWeekFlags_DeliveryDays = value;
            }
        }
        
        /// <summary>
        /// There are no comments for TimeWindowImportance in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public bool TimeWindowImportance {
            get {
                return this.TimeWindowImportance_TimeWindowImportance;
            }
            set {
                this.TimeWindowImportance_TimeWindowImportance = value;
            }
        }
    }
}
