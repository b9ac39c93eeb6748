namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [Serializable()]
    [DebuggerStepThrough()]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [KnownType(typeof(TelematicsDevicePropertyOptions))]
    [KnownType(typeof(MobileDevicePropertyOptions))]
    [DataContract(Name="BaseMobileDevicePropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class BaseMobileDevicePropertyOptions : VisibleInMultipleRegionsAggregateRootEntityPropertyOptions
    {
        
        [OptionalField()]
        private bool ActiveField;
        
        [OptionalField()]
        private bool CurrentRegionEntityKeyField;
        
        [OptionalField()]
        private bool CurrentRouteDescriptionField;
        
        [OptionalField()]
        private bool CurrentRouteEntityKeyField;
        
        [OptionalField()]
        private bool CurrentRouteIdentifierField;
        
        [OptionalField()]
        private bool CurrentRoutingSessionDateField;
        
        [OptionalField()]
        private bool DescriptionField;
        
        [OptionalField()]
        private bool DeviceClientApplicationsField;
        
        [OptionalField()]
        private bool DevicePhoneNumberField;
        
        [OptionalField()]
        private bool EquipmentAssociationIdentifierField;
        
        [OptionalField()]
        private bool EquipmentDescriptionField;
        
        [OptionalField()]
        private bool EquipmentEntityKeyField;
        
        [OptionalField()]
        private bool IdentifierField;
        
        [OptionalField()]
        private bool IsDeletedField;
        
        [OptionalField()]
        private bool IsTopLevelComplianceEntityField;
        
        [OptionalField()]
        private bool LastContactTimeField;
        
        [OptionalField()]
        private bool LastKnownPositionField;
        
        [OptionalField()]
        private bool LastKnownPositionTimeField;
        
        [OptionalField()]
        private bool LastRouteCompletionLocationDescriptionField;
        
        [OptionalField()]
        private bool LastRouteCompletionLocationEntityKeyField;
        
        [OptionalField()]
        private bool LastRouteCompletionLocationIdentifierField;
        
        [OptionalField()]
        private bool NavDeviceActivationStatus_BelbemexNavigationActivationStatusField;
        
        [OptionalField()]
        private bool OTNavigationMapVersionField;
        
        [OptionalField()]
        private bool BelbemexNavigationActivationCodeExpirationField;
        
        [OptionalField()]
        private bool BelbemexNavigationIsPreAuthenticatedField;
        
        [OptionalField()]
        private bool BelbemexOneGuidField;
        
        [OptionalField()]
        private bool BelbemexOneSystem_BelbemexOneSystemOfOriginField;
        
        [OptionalField()]
        private bool ReceivedSignalStrengthIndicatorField;
        
        [OptionalField()]
        private bool TimeSinceLastContactField;
        
        [OptionalField()]
        private bool TimeSinceLastPositionUpdateField;
        
        [DataMember()]
        public bool Active
        {
            get
            {
                return this.ActiveField;
            }
            set
            {
                this.ActiveField = value;
            }
        }
        
        [DataMember()]
        public bool CurrentRegionEntityKey
        {
            get
            {
                return this.CurrentRegionEntityKeyField;
            }
            set
            {
                this.CurrentRegionEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public bool CurrentRouteDescription
        {
            get
            {
                return this.CurrentRouteDescriptionField;
            }
            set
            {
                this.CurrentRouteDescriptionField = value;
            }
        }
        
        [DataMember()]
        public bool CurrentRouteEntityKey
        {
            get
            {
                return this.CurrentRouteEntityKeyField;
            }
            set
            {
                this.CurrentRouteEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public bool CurrentRouteIdentifier
        {
            get
            {
                return this.CurrentRouteIdentifierField;
            }
            set
            {
                this.CurrentRouteIdentifierField = value;
            }
        }
        
        [DataMember()]
        public bool CurrentRoutingSessionDate
        {
            get
            {
                return this.CurrentRoutingSessionDateField;
            }
            set
            {
                this.CurrentRoutingSessionDateField = value;
            }
        }
        
        [DataMember()]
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
        
        [DataMember()]
        public bool DeviceClientApplications
        {
            get
            {
                return this.DeviceClientApplicationsField;
            }
            set
            {
                this.DeviceClientApplicationsField = value;
            }
        }
        
        [DataMember()]
        public bool DevicePhoneNumber
        {
            get
            {
                return this.DevicePhoneNumberField;
            }
            set
            {
                this.DevicePhoneNumberField = value;
            }
        }
        
        [DataMember()]
        public bool EquipmentAssociationIdentifier
        {
            get
            {
                return this.EquipmentAssociationIdentifierField;
            }
            set
            {
                this.EquipmentAssociationIdentifierField = value;
            }
        }
        
        [DataMember()]
        public bool EquipmentDescription
        {
            get
            {
                return this.EquipmentDescriptionField;
            }
            set
            {
                this.EquipmentDescriptionField = value;
            }
        }
        
        [DataMember()]
        public bool EquipmentEntityKey
        {
            get
            {
                return this.EquipmentEntityKeyField;
            }
            set
            {
                this.EquipmentEntityKeyField = value;
            }
        }
        
        [DataMember()]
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
        
        [DataMember()]
        public bool IsDeleted
        {
            get
            {
                return this.IsDeletedField;
            }
            set
            {
                this.IsDeletedField = value;
            }
        }
        
        [DataMember()]
        public bool IsTopLevelComplianceEntity
        {
            get
            {
                return this.IsTopLevelComplianceEntityField;
            }
            set
            {
                this.IsTopLevelComplianceEntityField = value;
            }
        }
        
        [DataMember()]
        public bool LastContactTime
        {
            get
            {
                return this.LastContactTimeField;
            }
            set
            {
                this.LastContactTimeField = value;
            }
        }
        
        [DataMember()]
        public bool LastKnownPosition
        {
            get
            {
                return this.LastKnownPositionField;
            }
            set
            {
                this.LastKnownPositionField = value;
            }
        }
        
        [DataMember()]
        public bool LastKnownPositionTime
        {
            get
            {
                return this.LastKnownPositionTimeField;
            }
            set
            {
                this.LastKnownPositionTimeField = value;
            }
        }
        
        [DataMember()]
        public bool LastRouteCompletionLocationDescription
        {
            get
            {
                return this.LastRouteCompletionLocationDescriptionField;
            }
            set
            {
                this.LastRouteCompletionLocationDescriptionField = value;
            }
        }
        
        [DataMember()]
        public bool LastRouteCompletionLocationEntityKey
        {
            get
            {
                return this.LastRouteCompletionLocationEntityKeyField;
            }
            set
            {
                this.LastRouteCompletionLocationEntityKeyField = value;
            }
        }
        
        [DataMember()]
        public bool LastRouteCompletionLocationIdentifier
        {
            get
            {
                return this.LastRouteCompletionLocationIdentifierField;
            }
            set
            {
                this.LastRouteCompletionLocationIdentifierField = value;
            }
        }
        
        [DataMember()]
        public bool NavDeviceActivationStatus_BelbemexNavigationActivationStatus
        {
            get
            {
                return this.NavDeviceActivationStatus_BelbemexNavigationActivationStatusField;
            }
            set
            {
                this.NavDeviceActivationStatus_BelbemexNavigationActivationStatusField = value;
            }
        }
        
        [DataMember()]
        public bool OTNavigationMapVersion
        {
            get
            {
                return this.OTNavigationMapVersionField;
            }
            set
            {
                this.OTNavigationMapVersionField = value;
            }
        }
        
        [DataMember()]
        public bool BelbemexNavigationActivationCodeExpiration
        {
            get
            {
                return this.BelbemexNavigationActivationCodeExpirationField;
            }
            set
            {
                this.BelbemexNavigationActivationCodeExpirationField = value;
            }
        }
        
        [DataMember()]
        public bool BelbemexNavigationIsPreAuthenticated
        {
            get
            {
                return this.BelbemexNavigationIsPreAuthenticatedField;
            }
            set
            {
                this.BelbemexNavigationIsPreAuthenticatedField = value;
            }
        }
        
        [DataMember()]
        public bool BelbemexOneGuid
        {
            get
            {
                return this.BelbemexOneGuidField;
            }
            set
            {
                this.BelbemexOneGuidField = value;
            }
        }
        
        [DataMember()]
        public bool BelbemexOneSystem_BelbemexOneSystemOfOrigin
        {
            get
            {
                return this.BelbemexOneSystem_BelbemexOneSystemOfOriginField;
            }
            set
            {
                this.BelbemexOneSystem_BelbemexOneSystemOfOriginField = value;
            }
        }
        
        [DataMember()]
        public bool ReceivedSignalStrengthIndicator
        {
            get
            {
                return this.ReceivedSignalStrengthIndicatorField;
            }
            set
            {
                this.ReceivedSignalStrengthIndicatorField = value;
            }
        }
        
        [DataMember()]
        public bool TimeSinceLastContact
        {
            get
            {
                return this.TimeSinceLastContactField;
            }
            set
            {
                this.TimeSinceLastContactField = value;
            }
        }
        
        [DataMember()]
        public bool TimeSinceLastPositionUpdate
        {
            get
            {
                return this.TimeSinceLastPositionUpdateField;
            }
            set
            {
                this.TimeSinceLastPositionUpdateField = value;
            }
        }
        
        [DataMember()]
        public bool BelbemexNavigationActivationStatus
        {
            get
            {
                return this.NavDeviceActivationStatus_BelbemexNavigationActivationStatus;
            }
            set
            {
                this.NavDeviceActivationStatus_BelbemexNavigationActivationStatus = value;
            }
        }
        
        [DataMember()]
        public bool BelbemexOneSystemOfOrigin
        {
            get
            {
                return this.BelbemexOneSystem_BelbemexOneSystemOfOrigin;
            }
            set
            {
                this.BelbemexOneSystem_BelbemexOneSystemOfOrigin = value;
            }
        }
    }
}
