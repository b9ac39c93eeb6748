using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="BaseMobileDevice", Namespace="http://fenrario.com/apex/DataContracts/")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MobileDevice))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TelematicsDevice))]
    public class BaseMobileDevice : VisibleInMultipleRegionsAggregateRootEntity
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool ActiveField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long CurrentRegionEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentRouteDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> CurrentRouteEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentRouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CurrentRoutingSessionDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private DeviceClientApplicationInfo[] DeviceClientApplicationsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DevicePhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentAssociationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EquipmentDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> EquipmentEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsDeletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<bool> IsTopLevelComplianceEntityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastContactTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Coordinate LastKnownPositionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> LastKnownPositionTimeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastRouteCompletionLocationDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<long> LastRouteCompletionLocationEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastRouteCompletionLocationIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NavDeviceActivationStatus_BelbemexNavigationActivationStatusField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OTNavigationMapVersionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.DateTime> BelbemexNavigationActivationCodeExpirationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool BelbemexNavigationIsPreAuthenticatedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> BelbemexOneGuidField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BelbemexOneSystem_BelbemexOneSystemOfOriginField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<double> ReceivedSignalStrengthIndicatorField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> TimeSinceLastContactField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.TimeSpan> TimeSinceLastPositionUpdateField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CurrentRegionEntityKey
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentRouteDescription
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> CurrentRouteEntityKey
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentRouteIdentifier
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CurrentRoutingSessionDate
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description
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
        public DeviceClientApplicationInfo[] DeviceClientApplications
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DevicePhoneNumber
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentAssociationIdentifier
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EquipmentDescription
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> EquipmentEntityKey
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identifier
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<bool> IsTopLevelComplianceEntity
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastContactTime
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Coordinate LastKnownPosition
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> LastKnownPositionTime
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastRouteCompletionLocationDescription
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<long> LastRouteCompletionLocationEntityKey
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastRouteCompletionLocationIdentifier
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NavDeviceActivationStatus_BelbemexNavigationActivationStatus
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OTNavigationMapVersion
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.DateTime> BelbemexNavigationActivationCodeExpiration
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> BelbemexOneGuid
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BelbemexOneSystem_BelbemexOneSystemOfOrigin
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<double> ReceivedSignalStrengthIndicator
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> TimeSinceLastContact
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.TimeSpan> TimeSinceLastPositionUpdate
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
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public NavDeviceActivationStatus BelbemexNavigationActivationStatus
        {
            get
            {
                NavDeviceActivationStatus @enum;
                Enum.TryParse(this.NavDeviceActivationStatus_BelbemexNavigationActivationStatus, out @enum);
                return @enum;
            }
            set
            {
                this.NavDeviceActivationStatus_BelbemexNavigationActivationStatus = value.ToString();
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public BelbemexOneSystem BelbemexOneSystemOfOrigin
        {
            get
            {
                BelbemexOneSystem @enum;
                Enum.TryParse(this.BelbemexOneSystem_BelbemexOneSystemOfOrigin, out @enum);
                return @enum;
            }
            set
            {
                this.BelbemexOneSystem_BelbemexOneSystemOfOrigin = value.ToString();
            }
        }
    }
}
