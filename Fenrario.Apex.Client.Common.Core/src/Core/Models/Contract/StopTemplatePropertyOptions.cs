using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [Serializable()]
    [DataContract(Name="StopTemplatePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class StopTemplatePropertyOptions : DomainEntityPropertyOptions, System.IComparable<StopTemplatePropertyOptions>
    {
        [OptionalField()]
        private bool AlwaysCreateField;
        
        [OptionalField()]
        private bool CreateIfEmptyField;
        
        [OptionalField()]
        private bool DayOfWeekFlags_ServiceLocationDeliveryDaysField;
        
        [OptionalField()]
        private bool DepartureField;
        
        [OptionalField()]
        private bool DepotAddressField;
        
        [OptionalField()]
        private bool DepotCoordinateField;
        
        [OptionalField()]
        private bool DepotDescriptionField;
        
        [OptionalField()]
        private bool DepotEntityKeyField;
        
        [OptionalField()]
        private bool DepotIdentifierField;
        
        [OptionalField()]
        private bool DistanceToField;
        
        [OptionalField()]
        private bool GeocodeAccuracy_DepotGeocodeAccuracyField;
        
        [OptionalField()]
        private bool GeocodeAccuracy_LayoverLocationGeocodeAccuracyField;
        
        [OptionalField()]
        private bool GeocodeAccuracy_ServiceLocationGeocodeAccuracyField;
        
        [OptionalField()]
        private bool GeocodeAttentionReason_DepotGeocodeAttentionReasonField;
        
        [OptionalField()]
        private bool GeocodeAttentionReason_ServiceLocationGeocodeAttentionReasonField;
        
        [OptionalField()]
        private bool GeocodeMethod_DepotGeocodeMethodField;
        
        [OptionalField()]
        private bool GeocodeMethod_ServiceLocationGeocodeMethodField;
        
        [OptionalField()]
        private bool IncludeAllServiceLocationOpenCloseOverridesField;
        
        [OptionalField()]
        private bool IncludeAllServiceLocationServiceWindowOverridesField;
        
        [OptionalField()]
        private bool IndexField;
        
        [OptionalField()]
        private bool LayoverLocationAccountEntityKeyField;
        
        [OptionalField()]
        private bool LayoverLocationAddressField;
        
        [OptionalField()]
        private bool LayoverLocationAlternateContactField;
        
        [OptionalField()]
        private bool LayoverLocationContactField;
        
        [OptionalField()]
        private bool LayoverLocationCoordinateField;
        
        [OptionalField()]
        private bool LayoverLocationDescriptionField;
        
        [OptionalField()]
        private bool LayoverLocationEntityKeyField;
        
        [OptionalField()]
        private bool LayoverLocationIdentifierField;
        
        [OptionalField()]
        private bool LayoverLocationIsDeletedField;
        
        [OptionalField()]
        private bool LayoverLocationStandardInstructionsField;
        
        [OptionalField()]
        private bool LoadAction_LoadActionField;
        
        [OptionalField()]
        private bool LocationCategoryEntityKeyField;
        
        [OptionalField()]
        private bool PaidField;
        
        [OptionalField()]
        private bool PlacementType_PlacementField;
        
        [OptionalField()]
        private bool ReloadTimeOverrideField;
        
        [OptionalField()]
        private bool RouteTemplateIdentifierField;
        
        [OptionalField()]
        private bool SequenceNumberField;
        
        [OptionalField()]
        private bool ServiceLocationAccountEntityKeyField;
        
        [OptionalField()]
        private bool ServiceLocationAddressField;
        
        [OptionalField()]
        private bool ServiceLocationAlternateContactField;
        
        [OptionalField()]
        private bool ServiceLocationBuildingDeliverySequenceField;
        
        [OptionalField()]
        private bool ServiceLocationCategoryEntityKeyField;
        
        [OptionalField()]
        private bool ServiceLocationContactField;
        
        [OptionalField()]
        private bool ServiceLocationCoordinateField;
        
        [OptionalField()]
        private bool ServiceLocationCustomPropertiesField;
        
        [OptionalField()]
        private bool ServiceLocationDescriptionField;
        
        [OptionalField()]
        private bool ServiceLocationEntityKeyField;
        
        [OptionalField()]
        private bool ServiceLocationIdentifierField;
        
        [OptionalField()]
        private bool ServiceLocationIsDeletedField;
        
        [OptionalField()]
        private bool ServiceLocationLastOrderDateField;
        
        [OptionalField()]
        private bool ServiceLocationOpenCloseOverridesField;
        
        [OptionalField()]
        private OrderClassifiedOpenCloseDetailPropertyOptions ServiceLocationOpenCloseOverridesOptionsField;
        
        [OptionalField()]
        private bool ServiceLocationPriorityField;
        
        [OptionalField()]
        private bool ServiceLocationServiceWindowOverridesField;
        
        [OptionalField()]
        private OrderClassifiedServiceWindowDetailPropertyOptions ServiceLocationServiceWindowOverridesOptionsField;
        
        [OptionalField()]
        private bool ServiceLocationTimeWindowTypeEntityKeyField;
        
        [OptionalField()]
        private bool StopTemplateAlertFlags_AlertsField;
        
        [OptionalField()]
        private bool TimeWindowImportance_ServiceLocationTimeWindowImportanceField;
        
        [OptionalField()]
        private bool WorldTimeZone_DepotTimeZoneField;
        
        [OptionalField()]
        private bool WorldTimeZone_LayoverLocationTimeZoneField;
        
        [OptionalField()]
        private bool WorldTimeZone_ServiceLocationTimeZoneField;
        
        [DataMember()]
        public bool AlwaysCreate
        {
            get
            {
                return this.AlwaysCreateField;
            }
            set
            {
                this.AlwaysCreateField = value;
            }
        }
        
        [DataMember()]
        public bool CreateIfEmpty
        {
            get
            {
                return this.CreateIfEmptyField;
            }
            set
            {
                this.CreateIfEmptyField = value;
            }
        }
        
        [DataMember()]
        public bool DayOfWeekFlags_ServiceLocationDeliveryDays
        {
            get
            {
                return this.DayOfWeekFlags_ServiceLocationDeliveryDaysField;
            }
            set
            {
                this.DayOfWeekFlags_ServiceLocationDeliveryDaysField = value;
            }
        }
        
        [DataMember()]
        public bool Departure
        {
            get
            {
                return this.DepartureField;
            }
            set
            {
                this.DepartureField = value;
            }
        }
        
        [DataMember()]
        public bool DepotAddress
        {
            get
            {
                return this.DepotAddressField;
            }
            set
            {
                this.DepotAddressField = value;
            }
        }
        
        [DataMember()]
        public bool DepotCoordinate
        {
            get
            {
                return this.DepotCoordinateField;
            }
            set
            {
                this.DepotCoordinateField = value;
            }
        }
        
        [DataMember()]
        public bool DepotDescription
        {
            get
            {
                return this.DepotDescriptionField;
            }
            set
            {
                this.DepotDescriptionField = value;
            }
        }
        
        [DataMember()]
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
        
        [DataMember()]
        public bool DepotIdentifier
        {
            get
            {
                return this.DepotIdentifierField;
            }
            set
            {
                this.DepotIdentifierField = value;
            }
        }
        
        [DataMember()]
        public bool DistanceTo
        {
            get
            {
                return this.DistanceToField;
            }
            set
            {
                this.DistanceToField = value;
            }
        }
        
        [DataMember()]
        public bool GeocodeAccuracy_DepotGeocodeAccuracy
        {
            get
            {
                return this.GeocodeAccuracy_DepotGeocodeAccuracyField;
            }
            set
            {
                this.GeocodeAccuracy_DepotGeocodeAccuracyField = value;
            }
        }
        
        [DataMember()]
        public bool GeocodeAccuracy_LayoverLocationGeocodeAccuracy
        {
            get
            {
                return this.GeocodeAccuracy_LayoverLocationGeocodeAccuracyField;
            }
            set
            {
                this.GeocodeAccuracy_LayoverLocationGeocodeAccuracyField = value;
            }
        }
        
        [DataMember()]
        public bool GeocodeAccuracy_ServiceLocationGeocodeAccuracy
        {
            get
            {
                return this.GeocodeAccuracy_ServiceLocationGeocodeAccuracyField;
            }
            set
            {
                this.GeocodeAccuracy_ServiceLocationGeocodeAccuracyField = value;
            }
        }
        
        [DataMember()]
        public bool GeocodeAttentionReason_DepotGeocodeAttentionReason
        {
            get
            {
                return this.GeocodeAttentionReason_DepotGeocodeAttentionReasonField;
            }
            set
            {
                this.GeocodeAttentionReason_DepotGeocodeAttentionReasonField = value;
            }
        }
        
        [DataMember()]
        public bool GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason
        {
            get
            {
                return this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReasonField;
            }
            set
            {
                this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReasonField = value;
            }
        }
        
        [DataMember()]
        public bool GeocodeMethod_DepotGeocodeMethod
        {
            get
            {
                return this.GeocodeMethod_DepotGeocodeMethodField;
            }
            set
            {
                this.GeocodeMethod_DepotGeocodeMethodField = value;
            }
        }
        
        [DataMember()]
        public bool GeocodeMethod_ServiceLocationGeocodeMethod
        {
            get
            {
                return this.GeocodeMethod_ServiceLocationGeocodeMethodField;
            }
            set
            {
                this.GeocodeMethod_ServiceLocationGeocodeMethodField = value;
            }
        }
        
        [DataMember()]
        public bool IncludeAllServiceLocationOpenCloseOverrides
        {
            get
            {
                return this.IncludeAllServiceLocationOpenCloseOverridesField;
            }
            set
            {
                this.IncludeAllServiceLocationOpenCloseOverridesField = value;
            }
        }
        
        [DataMember()]
        public bool IncludeAllServiceLocationServiceWindowOverrides
        {
            get
            {
                return this.IncludeAllServiceLocationServiceWindowOverridesField;
            }
            set
            {
                this.IncludeAllServiceLocationServiceWindowOverridesField = value;
            }
        }
        
        [DataMember()]
        public bool Index
        {
            get
            {
                return this.IndexField;
            }
            set
            {
                this.IndexField = value;
            }
        }
        
        [DataMember()]
        public bool LayoverLocationAccountEntityKey
        {
            get
            {
                return this.LayoverLocationAccountEntityKeyField;
            }
            set
            {
                this.LayoverLocationAccountEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public bool LayoverLocationAddress
        {
            get
            {
                return this.LayoverLocationAddressField;
            }
            set
            {
                this.LayoverLocationAddressField = value;
            }
        }
        
        [DataMember()]
        public bool LayoverLocationAlternateContact
        {
            get
            {
                return this.LayoverLocationAlternateContactField;
            }
            set
            {
                this.LayoverLocationAlternateContactField = value;
            }
        }
        
        [DataMember()]
        public bool LayoverLocationContact
        {
            get
            {
                return this.LayoverLocationContactField;
            }
            set
            {
                this.LayoverLocationContactField = value;
            }
        }
        
        [DataMember()]
        public bool LayoverLocationCoordinate
        {
            get
            {
                return this.LayoverLocationCoordinateField;
            }
            set
            {
                this.LayoverLocationCoordinateField = value;
            }
        }
        
        [DataMember()]
        public bool LayoverLocationDescription
        {
            get
            {
                return this.LayoverLocationDescriptionField;
            }
            set
            {
                this.LayoverLocationDescriptionField = value;
            }
        }
        
        [DataMember()]
        public bool LayoverLocationEntityKey
        {
            get
            {
                return this.LayoverLocationEntityKeyField;
            }
            set
            {
                this.LayoverLocationEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public bool LayoverLocationIdentifier
        {
            get
            {
                return this.LayoverLocationIdentifierField;
            }
            set
            {
                this.LayoverLocationIdentifierField = value;
            }
        }
        
        [DataMember()]
        public bool LayoverLocationIsDeleted
        {
            get
            {
                return this.LayoverLocationIsDeletedField;
            }
            set
            {
                this.LayoverLocationIsDeletedField = value;
            }
        }
        
        [DataMember()]
        public bool LayoverLocationStandardInstructions
        {
            get
            {
                return this.LayoverLocationStandardInstructionsField;
            }
            set
            {
                this.LayoverLocationStandardInstructionsField = value;
            }
        }
        
        [DataMember()]
        public bool LoadAction_LoadAction
        {
            get
            {
                return this.LoadAction_LoadActionField;
            }
            set
            {
                this.LoadAction_LoadActionField = value;
            }
        }
        
        [DataMember()]
        public bool LocationCategoryEntityKey
        {
            get
            {
                return this.LocationCategoryEntityKeyField;
            }
            set
            {
                this.LocationCategoryEntityKeyField = value;
            }
        }
        
        [DataMember()]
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
        
        [DataMember()]
        public bool PlacementType_Placement
        {
            get
            {
                return this.PlacementType_PlacementField;
            }
            set
            {
                this.PlacementType_PlacementField = value;
            }
        }
        
        [DataMember()]
        public bool ReloadTimeOverride
        {
            get
            {
                return this.ReloadTimeOverrideField;
            }
            set
            {
                this.ReloadTimeOverrideField = value;
            }
        }
        
        [DataMember()]
        public bool RouteTemplateIdentifier
        {
            get
            {
                return this.RouteTemplateIdentifierField;
            }
            set
            {
                this.RouteTemplateIdentifierField = value;
            }
        }
        
        [DataMember()]
        public bool SequenceNumber
        {
            get
            {
                return this.SequenceNumberField;
            }
            set
            {
                this.SequenceNumberField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationAccountEntityKey
        {
            get
            {
                return this.ServiceLocationAccountEntityKeyField;
            }
            set
            {
                this.ServiceLocationAccountEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationAddress
        {
            get
            {
                return this.ServiceLocationAddressField;
            }
            set
            {
                this.ServiceLocationAddressField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationAlternateContact
        {
            get
            {
                return this.ServiceLocationAlternateContactField;
            }
            set
            {
                this.ServiceLocationAlternateContactField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationBuildingDeliverySequence
        {
            get
            {
                return this.ServiceLocationBuildingDeliverySequenceField;
            }
            set
            {
                this.ServiceLocationBuildingDeliverySequenceField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationCategoryEntityKey
        {
            get
            {
                return this.ServiceLocationCategoryEntityKeyField;
            }
            set
            {
                this.ServiceLocationCategoryEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationContact
        {
            get
            {
                return this.ServiceLocationContactField;
            }
            set
            {
                this.ServiceLocationContactField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationCoordinate
        {
            get
            {
                return this.ServiceLocationCoordinateField;
            }
            set
            {
                this.ServiceLocationCoordinateField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationCustomProperties
        {
            get
            {
                return this.ServiceLocationCustomPropertiesField;
            }
            set
            {
                this.ServiceLocationCustomPropertiesField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationDescription
        {
            get
            {
                return this.ServiceLocationDescriptionField;
            }
            set
            {
                this.ServiceLocationDescriptionField = value;
            }
        }
        
        [DataMember()]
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
        
        [DataMember()]
        public bool ServiceLocationIdentifier
        {
            get
            {
                return this.ServiceLocationIdentifierField;
            }
            set
            {
                this.ServiceLocationIdentifierField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationIsDeleted
        {
            get
            {
                return this.ServiceLocationIsDeletedField;
            }
            set
            {
                this.ServiceLocationIsDeletedField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationLastOrderDate
        {
            get
            {
                return this.ServiceLocationLastOrderDateField;
            }
            set
            {
                this.ServiceLocationLastOrderDateField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationOpenCloseOverrides
        {
            get
            {
                return this.ServiceLocationOpenCloseOverridesField;
            }
            set
            {
                this.ServiceLocationOpenCloseOverridesField = value;
            }
        }
        
        [DataMember()]
        public OrderClassifiedOpenCloseDetailPropertyOptions ServiceLocationOpenCloseOverridesOptions
        {
            get
            {
                return this.ServiceLocationOpenCloseOverridesOptionsField;
            }
            set
            {
                this.ServiceLocationOpenCloseOverridesOptionsField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationPriority
        {
            get
            {
                return this.ServiceLocationPriorityField;
            }
            set
            {
                this.ServiceLocationPriorityField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationServiceWindowOverrides
        {
            get
            {
                return this.ServiceLocationServiceWindowOverridesField;
            }
            set
            {
                this.ServiceLocationServiceWindowOverridesField = value;
            }
        }
        
        [DataMember()]
        public OrderClassifiedServiceWindowDetailPropertyOptions ServiceLocationServiceWindowOverridesOptions
        {
            get
            {
                return this.ServiceLocationServiceWindowOverridesOptionsField;
            }
            set
            {
                this.ServiceLocationServiceWindowOverridesOptionsField = value;
            }
        }
        
        [DataMember()]
        public bool ServiceLocationTimeWindowTypeEntityKey
        {
            get
            {
                return this.ServiceLocationTimeWindowTypeEntityKeyField;
            }
            set
            {
                this.ServiceLocationTimeWindowTypeEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public bool StopTemplateAlertFlags_Alerts
        {
            get
            {
                return this.StopTemplateAlertFlags_AlertsField;
            }
            set
            {
                this.StopTemplateAlertFlags_AlertsField = value;
            }
        }
        
        [DataMember()]
        public bool TimeWindowImportance_ServiceLocationTimeWindowImportance
        {
            get
            {
                return this.TimeWindowImportance_ServiceLocationTimeWindowImportanceField;
            }
            set
            {
                this.TimeWindowImportance_ServiceLocationTimeWindowImportanceField = value;
            }
        }
        
        [DataMember()]
        public bool WorldTimeZone_DepotTimeZone
        {
            get
            {
                return this.WorldTimeZone_DepotTimeZoneField;
            }
            set
            {
                this.WorldTimeZone_DepotTimeZoneField = value;
            }
        }
        
        [DataMember()]
        public bool WorldTimeZone_LayoverLocationTimeZone
        {
            get
            {
                return this.WorldTimeZone_LayoverLocationTimeZoneField;
            }
            set
            {
                this.WorldTimeZone_LayoverLocationTimeZoneField = value;
            }
        }
        
        [DataMember()]
        public bool WorldTimeZone_ServiceLocationTimeZone
        {
            get
            {
                return this.WorldTimeZone_ServiceLocationTimeZoneField;
            }
            set
            {
                this.WorldTimeZone_ServiceLocationTimeZoneField = value;
            }
        }
        
        public int CompareTo(StopTemplatePropertyOptions other)
        {
            return 0;
        }

        [DataMember()]
        public bool Alerts
        {
            get
            {
                return this.StopTemplateAlertFlags_Alerts;
            }
            set
            {
                this.StopTemplateAlertFlags_Alerts = value;
            }
        }

        [DataMember()]
        public bool ServiceLocationTimeWindowImportance
        {
            get
            {
                return this.TimeWindowImportance_ServiceLocationTimeWindowImportance;
            }
            set
            {
                this.TimeWindowImportance_ServiceLocationTimeWindowImportance = value;
            }
        }

        [DataMember()]
        public bool DepotTimeZone
        {
            get
            {
                return this.WorldTimeZone_DepotTimeZone;
            }
            set
            {
                this.WorldTimeZone_DepotTimeZone = value;
            }
        }

        [DataMember()]
        public bool LayoverLocationTimeZone
        {
            get
            {
                return this.WorldTimeZone_LayoverLocationTimeZone;
            }
            set
            {
                this.WorldTimeZone_LayoverLocationTimeZone = value;
            }
        }

        [DataMember()]
        public bool ServiceLocationTimeZone
        {
            get
            {
                return this.WorldTimeZone_ServiceLocationTimeZone;
            }
            set
            {
                this.WorldTimeZone_ServiceLocationTimeZone = value;
            }
        }

        [DataMember()]
        public bool ServiceLocationDeliveryDays
        {
            get
            {
                return this.DayOfWeekFlags_ServiceLocationDeliveryDays;
            }
            set
            {
                this.DayOfWeekFlags_ServiceLocationDeliveryDays = value;
            }
        }

        [DataMember()]
        public bool DepotGeocodeAccuracy
        {
            get
            {
                return this.GeocodeAccuracy_DepotGeocodeAccuracy;
            }
            set
            {
                this.GeocodeAccuracy_DepotGeocodeAccuracy = value;
            }
        }

        [DataMember()]
        public bool LayoverLocationGeocodeAccuracy
        {
            get
            {
                return this.GeocodeAccuracy_LayoverLocationGeocodeAccuracy;
            }
            set
            {
                this.GeocodeAccuracy_LayoverLocationGeocodeAccuracy = value;
            }
        }

        [DataMember()]
        public bool ServiceLocationGeocodeAccuracy
        {
            get
            {
                return this.GeocodeAccuracy_ServiceLocationGeocodeAccuracy;
            }
            set
            {
                this.GeocodeAccuracy_ServiceLocationGeocodeAccuracy = value;
            }
        }

        [DataMember()]
        public bool DepotGeocodeAttentionReason
        {
            get
            {
                return this.GeocodeAttentionReason_DepotGeocodeAttentionReason;
            }
            set
            {
                this.GeocodeAttentionReason_DepotGeocodeAttentionReason = value;
            }
        }

        [DataMember()]
        public bool ServiceLocationGeocodeAttentionReason
        {
            get
            {
                return this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason;
            }
            set
            {
                this.GeocodeAttentionReason_ServiceLocationGeocodeAttentionReason = value;
            }
        }

        [DataMember()]
        public bool DepotGeocodeMethod
        {
            get
            {
                return this.GeocodeMethod_DepotGeocodeMethod;
            }
            set
            {
                this.GeocodeMethod_DepotGeocodeMethod = value;
            }
        }

        [DataMember()]
        public bool ServiceLocationGeocodeMethod
        {
            get
            {
                return this.GeocodeMethod_ServiceLocationGeocodeMethod;
            }
            set
            {
                this.GeocodeMethod_ServiceLocationGeocodeMethod = value;
            }
        }

        [DataMember()]
        public bool LoadAction
        {
            get
            {
                return this.LoadAction_LoadAction;
            }
            set
            {
                this.LoadAction_LoadAction = value;
            }
        }

        [DataMember()]
        public bool Placement
        {
            get
            {
                return this.PlacementType_Placement;
            }
            set
            {
                this.PlacementType_Placement = value;
            }
        }
    }
}
