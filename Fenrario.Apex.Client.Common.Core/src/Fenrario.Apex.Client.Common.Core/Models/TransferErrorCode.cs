using System;
using System.Runtime.Serialization;
using System.Windows;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="TransferErrorCode", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class TransferErrorCode : object, System.Runtime.Serialization.IExtensibleDataObject
    {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ErrorCode_StatusField;
        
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
        public string ErrorCode_Status
        {
            get
            {
                return this.ErrorCode_StatusField;
            }
            set
            {
                this.ErrorCode_StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ErrorCode Status
        {
            get
            {
                ErrorCode @enum;
                Enum.TryParse(this.ErrorCode_Status, out @enum);
                return @enum;
            }
            set
            {
                this.ErrorCode_Status = value.ToString();
            }
        }
    }
}
