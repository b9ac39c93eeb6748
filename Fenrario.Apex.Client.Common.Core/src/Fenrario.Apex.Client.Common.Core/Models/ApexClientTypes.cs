using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Send orders to a certain grid layer.
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="SendOrders", Namespace="http://fenrario.com/apex/")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public partial class SendOrders : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private RegionContext regionContextField;
        
        [OptionalField()]
        private SendOrdersParameters parametersField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember()]
        public RegionContext regionContext {
            get {
                return this.regionContextField;
            }
            set {
                this.regionContextField = value;
            }
        }

        /// <remarks/>
        [DataMember(Order=1)]
        public SendOrdersParameters parameters {
            get {
                return this.parametersField;
            }
            set {
                this.parametersField = value;
            }
        }
    }

    /// <summary>
    /// encapsulates criteria for querying concurrent license summary information
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveConcurrentLicenseSummary", Namespace="http://fenrario.com/apex/")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public partial class RetrieveConcurrentLicenseSummary : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private long customerEntityKeyField;
        
        [OptionalField()]
        private System.DateTime startDateField;
        
        [OptionalField()]
        private System.DateTime endDateField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember()]
        public long customerEntityKey {
            get {
                return this.customerEntityKeyField;
            }
            set {
                this.customerEntityKeyField = value;
            }
        }

        [DataMember()]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }

        [DataMember(Order=2)]
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }

    /// <summary>
    /// encapsulates criteria for querying concurrent license violation detail
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Name="RetrieveConcurrentLicenseViolationDetailV2", Namespace="http://fenrario.com/apex/")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough]
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    public partial class RetrieveConcurrentLicenseViolationDetailV2 : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        [NonSerialized]
        private ExtensionDataObject extensionDataField;
        
        [OptionalField()]
        private long customerEntityKeyField;
        
        [OptionalField()]
        private System.DateTime startDateField;
        
        [OptionalField()]
        private System.DateTime endDateField;

        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [DataMember()]
        public long customerEntityKey {
            get {
                return this.customerEntityKeyField;
            }
            set {
                this.customerEntityKeyField = value;
            }
        }

        [DataMember()]
        public System.DateTime startDate {
            get {
                return this.startDateField;
            }
            set {
                this.startDateField = value;
            }
        }

        [DataMember(Order=2)]
        public System.DateTime endDate {
            get {
                return this.endDateField;
            }
            set {
                this.endDateField = value;
            }
        }
    }
}
