using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="ServiceableStopTemplate", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class ServiceableStopTemplate : Fenrario.Apex.Client.Common.Core.Models.StopTemplate, Fenrario.Apex.Client.Common.Core.Interfaces.IEntityTypeAttributesAware, Fenrario.Apex.Client.Common.Core.Interfaces.IMappable {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DayOfWeekFlags_ServiceLocationDeliveryDaysField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeocodeAccuracy_ServiceLocationGeocodeAccuracyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeocodeAttentionReason_ServiceLocationGeocodeAttentionReasonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GeocodeMethod_ServiceLocationGeocodeMethodField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> LocationCategoryEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RouteTemplateIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int SequenceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ServiceLocationAccountEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Address ServiceLocationAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName ServiceLocationAlternateContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ServiceLocationBuildingDeliverySequenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ServiceLocationCategoryEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.PersonName ServiceLocationContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.Coordinate ServiceLocationCoordinateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.Dictionary<string, object> ServiceLocationCustomPropertiesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long ServiceLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ServiceLocationIsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ServiceLocationLastOrderDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceLocationOpenCloseDetail[] ServiceLocationOpenCloseOverridesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ServiceLocationPriorityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ServiceLocationServiceWindowDetail[] ServiceLocationServiceWindowOverridesField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> ServiceLocationTimeWindowTypeEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StopTemplateAlertFlags_AlertsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TimeWindowImportance_ServiceLocationTimeWindowImportanceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WorldTimeZone_ServiceLocationTimeZoneField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DayOfWeekFlags_ServiceLocationDeliveryDays {
            get {
                return this.DayOfWeekFlags_ServiceLocationDeliveryDaysField;
            }
            set {
                this.DayOfWeekFlags_ServiceLocationDeliveryDaysField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeocodeAccuracy_ServiceLocationGeocodeAccuracy {
            get {
                return this.GeocodeAccuracy_ServiceLocationGeocodeAccuracyField;
            }
            set {
                this.GeocodeAccuracy_ServiceLocationGeocodeAccuracyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason {
            get {
                return this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReasonField;
            }
            set {
                this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReasonField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string GeocodeMethod_ServiceLocationGeocodeMethod {
            get {
                return this.GeocodeMethod_ServiceLocationGeocodeMethodField;
            }
            set {
                this.GeocodeMethod_ServiceLocationGeocodeMethodField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> LocationCategoryEntityKey {
            get {
                return this.LocationCategoryEntityKeyField;
            }
            set {
                this.LocationCategoryEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteTemplateIdentifier {
            get {
                return this.RouteTemplateIdentifierField;
            }
            set {
                this.RouteTemplateIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int SequenceNumber {
            get {
                return this.SequenceNumberField;
            }
            set {
                this.SequenceNumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ServiceLocationAccountEntityKey {
            get {
                return this.ServiceLocationAccountEntityKeyField;
            }
            set {
                this.ServiceLocationAccountEntityKeyField = value;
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
        public int ServiceLocationBuildingDeliverySequence {
            get {
                return this.ServiceLocationBuildingDeliverySequenceField;
            }
            set {
                this.ServiceLocationBuildingDeliverySequenceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ServiceLocationCategoryEntityKey {
            get {
                return this.ServiceLocationCategoryEntityKeyField;
            }
            set {
                this.ServiceLocationCategoryEntityKeyField = value;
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
        public System.Collections.Generic.Dictionary<string, object> ServiceLocationCustomProperties {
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
        public long ServiceLocationEntityKey {
            get {
                return this.ServiceLocationEntityKeyField;
            }
            set {
                this.ServiceLocationEntityKeyField = value;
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
        public bool ServiceLocationIsDeleted {
            get {
                return this.ServiceLocationIsDeletedField;
            }
            set {
                this.ServiceLocationIsDeletedField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ServiceLocationLastOrderDate {
            get {
                return this.ServiceLocationLastOrderDateField;
            }
            set {
                this.ServiceLocationLastOrderDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocationOpenCloseDetail[] ServiceLocationOpenCloseOverrides {
            get {
                return this.ServiceLocationOpenCloseOverridesField;
            }
            set {
                this.ServiceLocationOpenCloseOverridesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int ServiceLocationPriority {
            get {
                return this.ServiceLocationPriorityField;
            }
            set {
                this.ServiceLocationPriorityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ServiceLocationServiceWindowDetail[] ServiceLocationServiceWindowOverrides {
            get {
                return this.ServiceLocationServiceWindowOverridesField;
            }
            set {
                this.ServiceLocationServiceWindowOverridesField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> ServiceLocationTimeWindowTypeEntityKey {
            get {
                return this.ServiceLocationTimeWindowTypeEntityKeyField;
            }
            set {
                this.ServiceLocationTimeWindowTypeEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StopTemplateAlertFlags_Alerts {
            get {
                return this.StopTemplateAlertFlags_AlertsField;
            }
            set {
                this.StopTemplateAlertFlags_AlertsField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TimeWindowImportance_ServiceLocationTimeWindowImportance {
            get {
                return this.TimeWindowImportance_ServiceLocationTimeWindowImportanceField;
            }
            set {
                this.TimeWindowImportance_ServiceLocationTimeWindowImportanceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string WorldTimeZone_ServiceLocationTimeZone {
            get {
                return this.WorldTimeZone_ServiceLocationTimeZoneField;
            }
            set {
                this.WorldTimeZone_ServiceLocationTimeZoneField = value;
            }
        }

        private ServiceLocation _serviceLocation;
        public ServiceLocation ServiceLocation {
            get {
                if (_serviceLocation == null) { 
                    _serviceLocation = new ServiceLocation() { 
                        EntityKey = ServiceLocationEntityKey, 
                        AccountEntityKey = ServiceLocationAccountEntityKey, 
                        Address = ServiceLocationAddress, 
                        AlternateContact = ServiceLocationAlternateContact, 
                        BuildingDeliverySequence = ServiceLocationBuildingDeliverySequence, 
                        ServiceLocationCategoryEntityKey = ServiceLocationCategoryEntityKey, 
                        LocationCategoryEntityKey = LocationCategoryEntityKey, 
                        Coordinate = ServiceLocationCoordinate, 
                        Contact = ServiceLocationContact, 
                        Description = ServiceLocationDescription, 
                        DeliveryDays = ServiceLocationDeliveryDays, 
                        GeocodeAccuracy = ServiceLocationGeocodeAccuracy, 
                        GeocodeAttentionReason = ServiceLocationGeocodeAttentionReason, 
                        GeocodeMethod = ServiceLocationGeocodeMethod, 
                        Identifier = ServiceLocationIdentifier, 
                        Priority = ServiceLocationPriority, 
                        TimeWindowImportance = ServiceLocationTimeWindowImportance, 
                        TimeWindowTypeEntityKey = ServiceLocationTimeWindowTypeEntityKey, 
                        IsDeleted = ServiceLocationIsDeleted, 
                        ServiceWindowOverrides = ServiceLocationServiceWindowOverrides, 
                        OpenCloseOverrides = ServiceLocationOpenCloseOverrides, 
                        LastOrderDate = ServiceLocationLastOrderDate, 
                        WorldTimeZone_TimeZone = WorldTimeZone_ServiceLocationTimeZone
                    }; 
                }
                return _serviceLocation;
            }
            set {
                _serviceLocation = value;
                ServiceLocationEntityKey = _serviceLocation.EntityKey;
                ServiceLocationAccountEntityKey = _serviceLocation.AccountEntityKey;
                ServiceLocationAddress = _serviceLocation.Address;
                ServiceLocationAlternateContact = _serviceLocation.AlternateContact;
                ServiceLocationBuildingDeliverySequence = _serviceLocation.BuildingDeliverySequence;
                ServiceLocationCategoryEntityKey = _serviceLocation.ServiceLocationCategoryEntityKey;
                LocationCategoryEntityKey = _serviceLocation.LocationCategoryEntityKey;
                ServiceLocationContact = _serviceLocation.Contact;
                ServiceLocationCoordinate = _serviceLocation.Coordinate;
                ServiceLocationDescription = _serviceLocation.Description;
                ServiceLocationDeliveryDays = _serviceLocation.DeliveryDays;
                ServiceLocationGeocodeAccuracy = _serviceLocation.GeocodeAccuracy;
                ServiceLocationGeocodeAttentionReason = _serviceLocation.GeocodeAttentionReason;
                ServiceLocationGeocodeMethod = _serviceLocation.GeocodeMethod;
                ServiceLocationIdentifier = _serviceLocation.Identifier;
                ServiceLocationPriority = _serviceLocation.Priority;
                ServiceLocationTimeWindowImportance = _serviceLocation.TimeWindowImportance;
                ServiceLocationTimeWindowTypeEntityKey = _serviceLocation.TimeWindowTypeEntityKey;
                ServiceLocationIsDeleted = _serviceLocation.IsDeleted;
                ServiceLocationServiceWindowOverrides = _serviceLocation.ServiceWindowOverrides;
                ServiceLocationOpenCloseOverrides = _serviceLocation.OpenCloseOverrides;
                ServiceLocationLastOrderDate = _serviceLocation.LastOrderDate;
                WorldTimeZone_ServiceLocationTimeZone = _serviceLocation.WorldTimeZone_TimeZone;
                this.Location = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DayOfWeekFlags ServiceLocationDeliveryDays {
            get {
                DayOfWeekFlags data;
                System.Enum.TryParse<DayOfWeekFlags>(this.DayOfWeekFlags_ServiceLocationDeliveryDays, out data);
                return data;
            }
            set {
                this.DayOfWeekFlags_ServiceLocationDeliveryDays = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GeocodeAccuracy ServiceLocationGeocodeAccuracy {
            get {
                GeocodeAccuracy data;
                System.Enum.TryParse<GeocodeAccuracy>(this.GeocodeAccuracy_ServiceLocationGeocodeAccuracy, out data);
                return data;
            }
            set {
                this.GeocodeAccuracy_ServiceLocationGeocodeAccuracy = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GeocodeAttentionReason ServiceLocationGeocodeAttentionReason {
            get {
                GeocodeAttentionReason data;
                System.Enum.TryParse<GeocodeAttentionReason>(this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason, out data);
                return data;
            }
            set {
                this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public GeocodeMethod ServiceLocationGeocodeMethod {
            get {
                GeocodeMethod data;
                System.Enum.TryParse<GeocodeMethod>(this.GeocodeMethod_ServiceLocationGeocodeMethod, out data);
                return data;
            }
            set {
                this.GeocodeMethod_ServiceLocationGeocodeMethod = value.ToString();
            }
        }

        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule LocationAddressAddressLine1Validator = Fenrario.Apex.Client.Common.Core.Models.Address.AddressLine1Validator;

        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule LocationAddressAddressLine2Validator = Fenrario.Apex.Client.Common.Core.Models.Address.AddressLine1Validator;

        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule LocationAddressCrossStreetValidator = Fenrario.Apex.Client.Common.Core.Models.Address.CrossStreetValidator;

        public static Fenrario.Apex.Client.Common.Core.Validation.IntegerValidationRule ServiceableStopTemplateValueServiceLocationPriorityValidator = Fenrario.Apex.Client.Common.Core.Models.ServiceLocation.PriorityValidator;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public StopTemplateAlertFlags Alerts {
            get {
                StopTemplateAlertFlags data;
                System.Enum.TryParse<StopTemplateAlertFlags>(this.StopTemplateAlertFlags_Alerts, out data);
                return data;
            }
            set {
                this.StopTemplateAlertFlags_Alerts = value.ToString();
            }
        }

        public AlertFlagDisplayList DisplayAlertsFlags {
            get {
                return Alerts.ToAlertFlagDisplayList();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TimeWindowImportance ServiceLocationTimeWindowImportance {
            get {
                TimeWindowImportance data;
                System.Enum.TryParse<TimeWindowImportance>(this.TimeWindowImportance_ServiceLocationTimeWindowImportance, out data);
                return data;
            }
            set {
                this.TimeWindowImportance_ServiceLocationTimeWindowImportance = value.ToString();
            }
        }

        public static Fenrario.Apex.Client.Common.Core.Validation.DescriptionValidationRule ServiceLocationDescriptionValidator = Fenrario.Apex.Client.Common.Core.Models.Location.DescriptionValidator;

        public OpenCloseDetail ServiceLocationOpenCloseDetails {
            get {
                if (this.ServiceLocation.TimeWindowClientDetailOverrides.Any()) {
                    var details = this.ServiceLocation.TimeWindowClientDetailOverrides.FirstOrDefault(
                        twc => twc.DaysOfWeek.HasSharedDays(RouteTemplate.DeliveryDays));
                    if (details != null) {
                        return details.OpenCloseDetail;
                    }
                }
                if (this.ServiceLocation.TimeWindowType != null && this.ServiceLocation.TimeWindowType.OpenCloseTimes.Any()) {
                    var details = this.ServiceLocation.TimeWindowType.ClientDetails.FirstOrDefault(
                        cd => cd.DaysOfWeek.HasSharedDays(RouteTemplate.DeliveryDays));
                    if (details != null) {
                        return details.OpenCloseDetail;
                    }
                }
                return null;    
            }
        }

        public List<ServiceWindowDetail> ServiceLocationServiceWindowDetails {
            get {
                if (this.ServiceLocation.TimeWindowClientDetailOverrides.Any()) {
                    var details = this.ServiceLocation.TimeWindowClientDetailOverrides.FirstOrDefault(
                        twc => twc.DaysOfWeek.HasSharedDays(RouteTemplate.DeliveryDays));
                    if (details != null && details.ServiceWindows.Any()) {
                        return details.ServiceWindows;
                    }
                }
                if (this.ServiceLocation.TimeWindowType != null && this.ServiceLocation.TimeWindowType.ServiceWindows.Any()) {
                    var details = this.ServiceLocation.TimeWindowType.ClientDetails.FirstOrDefault(
                        cd => cd.DaysOfWeek.HasSharedDays(RouteTemplate.DeliveryDays));
                    if (details != null && details.ServiceWindows.Any()) {
                        return details.ServiceWindows;
                    }
                }

                return null;
            }
        }


        public string OpenTime {
            get {
                return ServiceLocationOpenCloseDetails?.DailyTimePeriod.Start?.ToString(
                           Resources.ProjectResources.HourMinuteStringFormat);
            }
        }

        public string CloseTime {
            get {
                return ServiceLocationOpenCloseDetails?.DailyTimePeriod.End?.ToString(
                    Resources.ProjectResources.HourMinuteStringFormat);
            }
        }

        public string TimeWindow1OpenTime {
            get {
                return ServiceLocationServiceWindowDetails?.Count > 0
                           ? ServiceLocationServiceWindowDetails.First().DailyTimePeriod.Start?.ToString(
                               Resources.ProjectResources.HourMinuteStringFormat)
                           : null;
            }
        }

        public string TimeWindow1CloseTime {
            get {
                return ServiceLocationServiceWindowDetails?.Count > 0
                           ? ServiceLocationServiceWindowDetails.First().DailyTimePeriod.End?.ToString(
                               Resources.ProjectResources.HourMinuteStringFormat)
                           : null;
            }
        }

        public string TimeWindow2OpenTime {
            get {
                return ServiceLocationServiceWindowDetails?.Count > 1
                           ? ServiceLocationServiceWindowDetails[1].DailyTimePeriod.Start?.ToString(
                               Resources.ProjectResources.HourMinuteStringFormat)
                           : null;
            }
        }
        public string TimeWindow2CloseTime {
            get {
                return ServiceLocationServiceWindowDetails?.Count > 1
                           ? ServiceLocationServiceWindowDetails[1].DailyTimePeriod.End?.ToString(
                               Resources.ProjectResources.HourMinuteStringFormat)
                           : null;
            }
        }
        public override string ToString() {
            return string.Format(Resources.ProjectResources.StopTemplateDescriptorCaption, SequenceNumber,
                ServiceLocationIdentifier, ServiceLocationDescription);
        }



        [System.Runtime.Serialization.DataMemberAttribute()]
        public WorldTimeZone ServiceLocationTimeZone {
            get {
                WorldTimeZone data;
                System.Enum.TryParse<WorldTimeZone>(this.WorldTimeZone_ServiceLocationTimeZone, out data);
                return data;
            }
            set {
                this.WorldTimeZone_ServiceLocationTimeZone = value.ToString();
            }
        }
        
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes() { 
                TitlePlural = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.StopTemplatesTitlePlural, 
                TitleSingular = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.StopTemplateTitleSingular, 
                IconImageSmall = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources.StopTemplateIconImage, 
                FunctionalGroup = null, 
                HasPermissions = false, 
                HasImportOptions = false, 
                IsCacheable = false}
            ;
        
        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule ServiceLocationIdentifierValidator = Fenrario.Apex.Client.Common.Core.Models.Location.IdentifierValidator;
        
        public static Fenrario.Apex.Client.Common.Core.Validation.IntegerValidationRule ServiceableStopTemplateValueSequenceNumberValidator = new Fenrario.Apex.Client.Common.Core.Validation.IntegerValidationRule() {
                MinValue = new System.Nullable<int>(0), 
                MaxValue = new System.Nullable<int>(999999999)}
            ;
        
        public static Fenrario.Apex.Client.Common.Core.Validation.StringValidationRule LocationAddressLocalityAdminDivision1Validator3 = Fenrario.Apex.Client.Common.Core.Models.Locality.AdminDivision3Validator;
        
        public static Fenrario.Apex.Client.Common.Core.Validation.IdentifierValidationRule RouteTemplateIdentifierValidator = Fenrario.Apex.Client.Common.Core.Models.RouteTemplate.IdentifierValidator;
        
        public override string MapDescription {
            get {
                return string.Format(Resources.ProjectResources.ServiceableStopMapDescriptionFormat,
                    ToString(), RouteTemplate.ToString());
            }
        }
    }
}
