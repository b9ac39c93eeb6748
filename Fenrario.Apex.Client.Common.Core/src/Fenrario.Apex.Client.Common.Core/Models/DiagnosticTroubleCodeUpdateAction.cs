namespace Fenrario.Apex.Client.Common.Core.Models
{
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DiagnosticTroubleCodeUpdateAction", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.Da" +
        "taContracts")]
    public class DiagnosticTroubleCodeUpdateAction : Fenrario.Apex.Client.Common.Core.Models.MobileDeviceAction
    {
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.DiagnosticTroubleCode DiagnosticTroubleCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool IsActiveField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Fenrario.Apex.Client.Common.Core.Models.ActiveTroubleCodesUpdateAction.DiagnosticTroubleCode DiagnosticTroubleCode
        {
            get
            {
                return this.DiagnosticTroubleCodeField;
            }
            set
            {
                this.DiagnosticTroubleCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsActive
        {
            get
            {
                return this.IsActiveField;
            }
            set
            {
                this.IsActiveField = value;
            }
        }
    }
}
