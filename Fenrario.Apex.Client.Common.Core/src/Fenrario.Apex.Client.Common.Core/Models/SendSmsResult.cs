#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models
{

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SendSmsResult", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.D" +
        "ataContracts")]
    [System.SerializableAttribute()]
    public class SendSmsResult : DataTransferObject
    {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long MobileDeviceEntityKeyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MobileDeviceIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SendSmsResult_Status_ResultField;
        
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long MobileDeviceEntityKey {
            get {
                return this.MobileDeviceEntityKeyField;
            }
            set {
                this.MobileDeviceEntityKeyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MobileDeviceIdentifier {
            get {
                return this.MobileDeviceIdentifierField;
            }
            set {
                this.MobileDeviceIdentifierField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SendSmsResult_Status_Result {
            get {
                return this.SendSmsResult_Status_ResultField;
            }
            set {
                this.SendSmsResult_Status_ResultField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Status Result
        {
            get
            {
                Status result;
                System.Enum.TryParse(this.SendSmsResult_Status_Result, out result);
                return result;
            }
            set
            {
                SendSmsResult_Status_Result = value.ToString();
            }
        }
        
        public string LocalizedResult
        {
            get { return this.Result.ToLocalizedString(); }
        }
        
        public string MobileDeviceID
        {
            get { return this.MobileDeviceIdentifier; }
        }

        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
        [System.Runtime.Serialization.DataContractAttribute(Name="SendSmsResult.Status", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Rou" +
            "ting.DataContracts")]
        public enum Status
        {
            [System.Runtime.Serialization.EnumMember()]
            OK = 0,
            
            [System.Runtime.Serialization.EnumMember()]
            MobileDeviceNotFound = 1,
            
            [System.Runtime.Serialization.EnumMember()]
            ErrorSendingMessage = 2,
            
            [System.Runtime.Serialization.EnumMember()]
            UnknownError = 3,
        }
    }
}
#pragma warning restore 1591
