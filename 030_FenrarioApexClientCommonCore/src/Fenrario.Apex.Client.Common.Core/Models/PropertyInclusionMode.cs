#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for PropertyInclusionMode in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PropertyInclusionMode", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Data" +
        "TransferObjectMapping")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PropertyInclusionMode {
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AllWithoutChildren = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        All = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        AccordingToPropertyOptions = 3,
    }
}

#pragma warning restore 1591
