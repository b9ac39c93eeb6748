namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Runtime.Serialization;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Serializable()]
    [System.Runtime.Serialization.DataContractAttribute(Name="RoutePosition", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class RoutePosition : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalField()]
        private Color ColorField;
        
        [System.Runtime.Serialization.OptionalField()]
        private bool IsLoadedToMobileDeviceField;
        
        [System.Runtime.Serialization.OptionalField()]
        private Coordinate LastKnownPositionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private System.Nullable<System.DateTime> LastKnownPositionTimeField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteDisplayNameField;
        
        [System.Runtime.Serialization.OptionalField()]
        private long RouteEntityKeyField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteRegionDescriptionField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteRegionIdentifierField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteStateField;
        
        [System.Runtime.Serialization.OptionalField()]
        private string RouteStatusField;
        
        [System.Runtime.Serialization.OptionalField()]
        private QualityPairedDateTime StartTimeField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Color Color
        {
            get
            {
                return this.ColorField;
            }
            set
            {
                this.ColorField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsLoadedToMobileDevice
        {
            get
            {
                return this.IsLoadedToMobileDeviceField;
            }
            set
            {
                this.IsLoadedToMobileDeviceField = value;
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
        public string RouteDescription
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
        public string RouteDisplayName
        {
            get
            {
                return this.RouteDisplayNameField;
            }
            set
            {
                this.RouteDisplayNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RouteEntityKey
        {
            get
            {
                return this.RouteEntityKeyField;
            }
            set
            {
                this.RouteEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteIdentifier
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
        public string RouteRegionDescription
        {
            get
            {
                return this.RouteRegionDescriptionField;
            }
            set
            {
                this.RouteRegionDescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteRegionIdentifier
        {
            get
            {
                return this.RouteRegionIdentifierField;
            }
            set
            {
                this.RouteRegionIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteState
        {
            get
            {
                return this.RouteStateField;
            }
            set
            {
                this.RouteStateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RouteStatus
        {
            get
            {
                return this.RouteStatusField;
            }
            set
            {
                this.RouteStatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public QualityPairedDateTime StartTime
        {
            get
            {
                return this.StartTimeField;
            }
            set
            {
                this.StartTimeField = value;
            }
        }
    }
}
