/*
 * Maps each TaskState value to its localized caption from ProjectResources. It covers the whole
 * and partial forms of the assigned, dispatched, inactive, serviced and cancelled states, plus
 * Unassigned and Unserviceable.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions that can be applied to the TaskState enumeration.
    /// </summary>
    public static class TaskStateExtensions
    {
        /// <summary>
        /// Get a localized string that represents the TaskState.
        /// </summary>
        /// <param name="self">The TaskState.</param>
        /// <returns>A localized string that represents the TaskState.</returns>
        public static string ToLocalizedString(this TaskState self)
        {
            switch (self)
            {
                case TaskState.Assigned: return ProjectResources.AssignedCaption;
                case TaskState.Dispatched: return ProjectResources.DispatchedCaption;
                case TaskState.Inactive: return ProjectResources.InactiveCaption;
                case TaskState.Serviced: return ProjectResources.ServicedCaption;
                case TaskState.Unassigned: return ProjectResources.UnassignedCaption;
                // Cancelled reads the resource named CanceledCaption, while PartiallyCancelled
                // reads PartiallyCancelledCaption. The two resource names are spelled differently
                // and must be used exactly as they stand.
                case TaskState.Cancelled: return ProjectResources.CanceledCaption;
                case TaskState.PartiallyAssigned: return ProjectResources.PartiallyAssignedCaption;
                case TaskState.PartiallyInactive: return ProjectResources.PartiallyInactiveCaption;
                case TaskState.PartiallyServiced: return ProjectResources.PartiallyServicedCaption;
                case TaskState.PartiallyDispatched: return ProjectResources.PartiallyDispatchedCaption;
                case TaskState.PartiallyCancelled: return ProjectResources.PartiallyCancelledCaption;
                case TaskState.Unserviceable: return ProjectResources.UnserviceableCaption;
                // Any value with no case here, such as an integer cast to TaskState, returns the
                // unknown caption rather than throwing.
                default: return ProjectResources.UnknownCaption;
            }
        }
    }
}
