/*
 * Closed list of onboard data sources, exchanged as a data contract enum whose members are written
 * by name, so renaming a member changes what the other side receives.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for OnboardDataProvider in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OnboardDataProvider", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum OnboardDataProvider {
        
        /// <summary>
        /// None is 0, the value a field of this type holds before anything assigns it.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        /// <summary>
        /// Values 2 to 5 name specific providers, and Custom and Manual sit on either side of them
        /// at 1 and 6.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Custom = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Cadec = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Xata = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Tripmaster = 4,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        InfoTrax = 5,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Manual = 6,
    }
}

#pragma warning restore 1591
