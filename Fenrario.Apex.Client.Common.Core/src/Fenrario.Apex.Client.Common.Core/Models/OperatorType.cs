/*
 * Arithmetic operators for combining two values, exchanged as a data contract whose namespace is
 * built from a server-side type path. Both sides must keep that namespace string identical for
 * values to deserialize.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for OperatorType in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OperatorType", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.WCFShared." +
        "DataContracts.DataWarehouse")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum OperatorType {
        
        /// <summary>
        /// Add is 0 and is therefore what an unassigned field of this type holds.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Add = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Subtract = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Multiply = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Divide = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Percent = 4,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PercentChange = 5,
    }
}

#pragma warning restore 1591
