namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.Runtime.Serialization.DataContractAttribute(Name="AssignDaysPassTemplatePropertyOptions", Namespace="http://fenrario.example/apex/DataContracts/")]
    [global::System.SerializableAttribute()]
    public partial class AssignDaysPassTemplatePropertyOptions : StrategicPassTemplatePropertyOptions {
    }
}
