namespace Fenrario.Apex.Client.Common.Core.Models {
    using System.Runtime.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="LandmarkLocationPropertyOptions", Namespace="http://fenrario.com/apex/DataContracts/")]
    public class LandmarkLocationPropertyOptions : LocationPropertyOptions {
    }
}
