using System;
using System.Runtime.Serialization;
using System.Windows;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="SaveErrorInfo", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class SaveErrorInfo : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private TransferErrorCode CodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ErrorDetailBase DetailField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private ValidationFailure[] ValidationFailuresField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData
        {
            get
            {
                return this.extensionDataField;
            }
            set
            {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public TransferErrorCode Code
        {
            get
            {
                return this.CodeField;
            }
            set
            {
                this.CodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorDetailBase Detail
        {
            get
            {
                return this.DetailField;
            }
            set
            {
                this.DetailField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ValidationFailure[] ValidationFailures
        {
            get
            {
                return this.ValidationFailuresField;
            }
            set
            {
                this.ValidationFailuresField = value;
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="SaveErrorInfo.ErrorDetailBase", Namespace="http://fenrario.com/apex/DataContracts/")]
        [System.Runtime.Serialization.KnownTypeAttribute(typeof(DuplicateDetail))]
        public class ErrorDetailBase : object, System.Runtime.Serialization.IExtensibleDataObject
        {
            
            [System.NonSerializedAttribute()]
            private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
            
            public System.Runtime.Serialization.ExtensionDataObject ExtensionData
            {
                get
                {
                    return this.extensionDataField;
                }
                set
                {
                    this.extensionDataField = value;
                }
            }
        }
        
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.Runtime.Serialization.DataContractAttribute(Name="SaveErrorInfo.DuplicateDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
        public class DuplicateDetail : ErrorDetailBase
        {
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string EntityNameField;
            
            [System.Runtime.Serialization.OptionalFieldAttribute()]
            private string[] KeyPropertyNamesField;
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string EntityName
            {
                get
                {
                    return this.EntityNameField;
                }
                set
                {
                    this.EntityNameField = value;
                }
            }
            
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string[] KeyPropertyNames
            {
                get
                {
                    return this.KeyPropertyNamesField;
                }
                set
                {
                    this.KeyPropertyNamesField = value;
                }
            }
        }
    }
}
