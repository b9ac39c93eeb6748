/*
 * Flag set recording which order features are in use, sent as a data contract. Values combine with
 * OR, so CombinedOrders | LineItems gives 3.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for OrderUsageFlags in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OrderUsageFlags", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Admin" +
        "istration.DataContracts")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [global::System.FlagsAttribute()]
    public enum OrderUsageFlags {
        
        /// <summary>
        /// None, 0, means neither feature. HasFlag(None) is true for every value, so test for it by
        /// equality.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CombinedOrders = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LineItems = 2,
    }
}

#pragma warning restore 1591
