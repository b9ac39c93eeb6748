namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="DepotServiceTimeDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class DepotServiceTimeDetail : Fenrario.Apex.Client.Common.Core.Models.ServiceTimeDetail {
    }
}
