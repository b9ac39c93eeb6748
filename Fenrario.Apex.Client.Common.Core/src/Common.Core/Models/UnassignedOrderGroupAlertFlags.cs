using System;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Defines the possible type of order group alerts.
    /// </summary>
    [Flags]
    [DataContract(Name = "UnassignedOrderGroupAlertFlags", Namespace = "http://fenrario.com/apex/DataContracts/")]
    public enum UnassignedOrderGroupAlertFlags : long
    {
        /// <summary>
        /// No unassigned deliveries.
        /// </summary>
        [EnumMember]
        None = 0,

        /// <summary>
        /// There are unassigned Order groups with an allowed delivery day that is tomorrow or the next day.
        /// </summary>
        [EnumMember]
        AllowedDeliveryDays = 1 << 0,

        /// <summary>
        /// There are unassigned Order groups with attention needed on geocodes.
        /// </summary>
        [EnumMember]
        GeocodeAttention = 1 << 1,

        /// <summary>
        /// There are unassigned Order groups with higher priority.
        /// </summary>
        [EnumMember]
        Priority = 1 << 2,

        /// <summary>
        /// There are unassigned Order groups with higher urgency.
        /// </summary>
        [EnumMember]
        Urgency = 1 << 3,

        /// <summary>
        /// All alerts.
        /// </summary>
        [EnumMember]
        All = AllowedDeliveryDays | GeocodeAttention | Priority | Urgency
    }
}
