/*
 * Lifecycle states of an order, sent as a data contract enum in which only members marked with
 * EnumMember form the contract. Values 0 to 14 make one numbered block and 21 to 37 a second, and
 * 15 to 20 are unused. Between the two blocks sit six unmarked names that reuse existing numbers
 * rather than add states.
 */
#pragma warning disable 1591

namespace Fenrario.Apex.Client.Common.Core.Models {
    
    
    /// <summary>
    /// There are no comments for OrderState in the schema.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(Name="OrderState", Namespace="http://fenrario.com/apex/DataContracts/")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum OrderState {
        
        /// <summary>
        /// Unassigned is 0, so default(OrderState) is Unassigned, even though a separate None
        /// member exists at 36.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unassigned = 0,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Assigned = 1,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Dispatched = 2,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Serviced = 3,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Inactive = 4,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Cancelled = 5,
        
        /// <summary>
        /// Each Partially state from 6 to 10 is its full state plus 5: Assigned 1 pairs with
        /// PartiallyAssigned 6, and so on through Cancelled 5 and PartiallyCancelled 10.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PartiallyAssigned = 6,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PartiallyDispatched = 7,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PartiallyServiced = 8,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PartiallyInactive = 9,
        
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PartiallyCancelled = 10,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unrouted = 11,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Routed = 12,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        PartiallyRouted = 13,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unserviceable = 14,

        /// <summary>
        /// Each alias below is only another name for an existing number, for example Planned equals
        /// Unrouted at 11. The runtime cannot tell the two apart, a switch may not list both as
        /// cases, and ToString may return either name.
        /// </summary>
        Planned = Unrouted,

        Active = Assigned,

        ManualRouteChanged = PartiallyAssigned,

        /// <summary>
        /// New and Unassigned are both 0, so New is also the default value.
        /// </summary>
        New = Unassigned,

        Completed = Routed,

        IncompleteData = Unserviceable,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Unplanned = 21,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Recurring = 22,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Skipped = 23,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Skipped_Manual = 24,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UnresolvedFailure = 25,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        UnresolvedException = 26,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Replanned = 27,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Deleted = 28,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Excluded = 29,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Orphaned = 30,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Pending = 31,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        Open = 32,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CancelSent = 33,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CancelledDeleted = 34,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        CancelledInError = 35,

        /// <summary>
        /// None here is 36, not 0, so a check against OrderState.None does not catch a field that
        /// was never set.
        /// </summary>
        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        None = 36,

        [global::System.Runtime.Serialization.EnumMemberAttribute()]
        DispatchedRouted = 37,
    }
}

#pragma warning restore 1591
