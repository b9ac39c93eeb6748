/*
 * Enumerates when, or at what level, an action is performed, such as before or after a route or at
 * a stop, order or line item. It is sent over a data contract by member name.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for PerformedAt in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="PerformedAt", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum PerformedAt {
        
        /// <summary>
        /// None, 0, is what an unassigned field holds.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PreRoute = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PostRoute = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Stop = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Order = 4,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        LineItem = 5,
        
        /// <summary>
        /// Anytime at 6 sits between the level-based values and StopOrGroup, PreStart and PreLogout
        /// at 7 to 9. Numeric order therefore does not match any single ordering of the points, so
        /// compare these values only by equality.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Anytime = 6,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        StopOrGroup = 7,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PreStart = 8,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PreLogout = 9,
    }
}

#pragma warning restore 1591
