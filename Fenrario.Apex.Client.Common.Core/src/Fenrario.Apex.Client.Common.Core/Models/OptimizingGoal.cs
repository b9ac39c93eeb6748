/*
 * Goals a routing optimisation can aim at, sent as a data contract enum whose members cross the
 * wire by name. The contract namespace is tied to a server-side type path.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for OptimizingGoal in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OptimizingGoal", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routi" +
        "ng.Options")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum OptimizingGoal {
        
        /// <summary>
        /// Default is 0, so a field left unset requests it.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Cost = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        TimeWindow = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LoadBalance = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LoadPercentCapacityBalance = 4,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        RuntimeBalance = 5,
        
        /// <summary>
        /// Pass is the highest value, 6. Any integer outside 0 to 6 can still be cast to this type,
        /// and it then holds no named goal.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Pass = 6,
    }
}

#pragma warning restore 1591
