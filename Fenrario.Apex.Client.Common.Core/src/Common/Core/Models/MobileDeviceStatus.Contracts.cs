using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [DataContractAttribute(Name="MobileDeviceStatus", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class MobileDeviceStatus : DataTransferObject
    {
        
        [OptionalField()]
        private bool ActiveField;
        
        [OptionalField()]
        private BatteryState BatteryStateField;
        
        [OptionalField()]
        private string CurrentRouteDisplayNameField;
        
        [OptionalField()]
        private System.Nullable<long> CurrentRouteEntityKeyField;
        
        [OptionalField()]
        private string CurrentRoutingSessionDateField;
        
        [OptionalField()]
        private bool EnableCoPilotNavigationField;
        
        [OptionalField()]
        private bool EnableOtNavigationField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> LastContactTimeField;
        
        [OptionalField()]
        private Coordinate LastKnownPositionField;
        
        [OptionalField()]
        private System.Nullable<System.DateTime> LastKnownPositionTimeField;
        
        [OptionalField()]
        private string LastUsedRegionIdentifierField;
        
        [OptionalField()]
        private string MobileDeviceDescriptionField;
        
        [OptionalField()]
        private long MobileDeviceEntityKeyField;
        
        [OptionalField()]
        private string MobileDeviceIdentifierField;
        
        [OptionalField()]
        private string OTNavigationMapVersionField;
        
        [OptionalField()]
        private string OTNavigationVersionField;
        
        [OptionalField()]
        private string OtNavigationActivationCodeField;
        
        [OptionalField()]
        private string PhoneNumberField;
        
        [OptionalField()]
        private string RNMobileVersionField;
        
        [OptionalField()]
        private long[] RegionEntityKeysField;
        
        [OptionalField()]
        private System.Nullable<System.TimeSpan> TimeSinceLastContactField;
        
        [OptionalField()]
        private System.Nullable<bool> VisibleInAllRegionsField;
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public BatteryState BatteryState
        {
            get
            {
                return this.BatteryStateField;
            }
            set
            {
                this.BatteryStateField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string CurrentRouteDisplayName
        {
            get
            {
                return this.CurrentRouteDisplayNameField;
            }
            set
            {
                this.CurrentRouteDisplayNameField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<long> CurrentRouteEntityKey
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
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public bool EnableCoPilotNavigation
        {
            get
            {
                return this.EnableCoPilotNavigationField;
            }
            set
            {
                this.EnableCoPilotNavigationField = value;
            }
        }
        
        [DataMemberAttribute()]
        public bool EnableOtNavigation
        {
            get
            {
                return this.EnableOtNavigationField;
            }
            set
            {
                this.EnableOtNavigationField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.DateTime> LastContactTime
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
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public Nullable<System.DateTime> LastKnownPositionTime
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
        
        [DataMemberAttribute()]
        public string LastUsedRegionIdentifier
        {
            get
            {
                return this.LastUsedRegionIdentifierField;
            }
            set
            {
                this.LastUsedRegionIdentifierField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string MobileDeviceDescription
        {
            get
            {
                return this.MobileDeviceDescriptionField;
            }
            set
            {
                this.MobileDeviceDescriptionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long MobileDeviceEntityKey
        {
            get
            {
                return this.MobileDeviceEntityKeyField;
            }
            set
            {
                this.MobileDeviceEntityKeyField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string MobileDeviceIdentifier
        {
            get
            {
                return this.MobileDeviceIdentifierField;
            }
            set
            {
                this.MobileDeviceIdentifierField = value;
            }
        }
        
        [DataMemberAttribute()]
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
        
        [DataMemberAttribute()]
        public string OTNavigationVersion
        {
            get
            {
                return this.OTNavigationVersionField;
            }
            set
            {
                this.OTNavigationVersionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string OtNavigationActivationCode
        {
            get
            {
                return this.OtNavigationActivationCodeField;
            }
            set
            {
                this.OtNavigationActivationCodeField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string PhoneNumber
        {
            get
            {
                return this.PhoneNumberField;
            }
            set
            {
                this.PhoneNumberField = value;
            }
        }
        
        [DataMemberAttribute()]
        public string RNMobileVersion
        {
            get
            {
                return this.RNMobileVersionField;
            }
            set
            {
                this.RNMobileVersionField = value;
            }
        }
        
        [DataMemberAttribute()]
        public long[] RegionEntityKeys
        {
            get
            {
                return this.RegionEntityKeysField;
            }
            set
            {
                this.RegionEntityKeysField = value;
            }
        }
        
        [DataMemberAttribute()]
        public Nullable<System.TimeSpan> TimeSinceLastContact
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
        
        [DataMemberAttribute()]
        public Nullable<bool> VisibleInAllRegions
        {
            get
            {
                return this.VisibleInAllRegionsField;
            }
            set
            {
                this.VisibleInAllRegionsField = value;
            }
        }
    }
}
