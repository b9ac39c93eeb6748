/*
 * Selects which privacy policy regime applies, sent as a data contract enum by member name. It is
 * not a flag set, so one value names one regime.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for PrivacyPolicyMode in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PrivacyPolicyMode", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Admin" +
        "istration.DataContracts")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PrivacyPolicyMode {
        
        /// <summary>
        /// None, 0, is the default when no regime has been set.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LGPD = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        GDPR = 2,
    }
}

#pragma warning restore 1591
