/*
 * Turns UnassignedOrderGroupAlertFlags into display text and into a list of alert indicators. The
 * indicators come from the current region's alert options, so the list depends on
 * SingleRegionContext.Current being set.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions to the UnassignedOrderGroupAlertFlags object.
    /// </summary>
    public static class UnassignedOrderGroupAlertFlagsExtensions
    {

        /// <summary>
        /// Return a localizable string version of the UnassignedOrderGroupAlertFlags flags.
        /// </summary>
        /// <param name="self"></param>
        /// <returns></returns>
        public static string ToLocalizedString(this UnassignedOrderGroupAlertFlags self)
        {
            // Only exact single values and All match. A value that equals no listed case, such as
            // two flags combined, gets the unknown caption.
            switch (self)
            {
                case UnassignedOrderGroupAlertFlags.None:
                    return ProjectResources.NoneCaption;
                case UnassignedOrderGroupAlertFlags.AllowedDeliveryDays:
                    return ProjectResources.AllowedDeliveryDaysCaption;
                case UnassignedOrderGroupAlertFlags.GeocodeAttention:
                    return ProjectResources.GeocodeAttentionCaption;
                case UnassignedOrderGroupAlertFlags.Priority:
                    return ProjectResources.PriorityCaption;
                case UnassignedOrderGroupAlertFlags.Urgency:
                    return ProjectResources.UrgencyCaption;                
                case UnassignedOrderGroupAlertFlags.All:
                    return ProjectResources.AllCaption;
                default:
                    return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Return a alert flag display list including the alert status for each alert type
        /// </summary>
        /// <param name="self"></param>
        /// <param name="Priority">priority to determine priority alert</param>
        /// <param name="Urgency">urgency to determine urgency alert</param>
        /// <returns></returns>
        public static AlertFlagDisplayList ToAlertFlagDisplayList(this UnassignedOrderGroupAlertFlags self, int Priority = 0, int Urgency = 0)
        {
            // One entry per enabled region option, in the region's own order.
            var result = new List<AlertFlagDisplay>();
            // Reads the shared region context; the result changes if the current region or its
            // options change.
            foreach (var alertFlag in SingleRegionContext.Current.Region.UnassignedOrderGroupAlertOptions)
            {
                // Disabled options are left out entirely rather than shown as not alerted.
                if (!alertFlag.Enabled)
                    continue;

                // True only when every bit of the option's flag is set in self; for example,
                // Priority|Urgency contains Priority.
                var alerted = (self & alertFlag.Flag) == alertFlag.Flag;

                // For Priority the flag bit is ignored: the alert comes from the threshold. With
                // Priority 5 and a parameter value of 3 it is true, and with the default 0 it is
                // true only for a threshold of 0 or less. Parameter must be a
                // PriorityAlertParameter for the cast to succeed.
                if (alertFlag.Flag == UnassignedOrderGroupAlertFlags.Priority)
                    alerted = Priority >= ((PriorityAlertParameter)alertFlag.Parameter).Value;

                // Urgency works the same way against an UrgencyAlertParameter threshold, replacing
                // the bit test.
                if (alertFlag.Flag == UnassignedOrderGroupAlertFlags.Urgency)
                    alerted = Urgency >= ((UrgencyAlertParameter)alertFlag.Parameter).Value;

                // The tooltip is the option's own flag caption, not the caption of self.
                var alertFlagDisplay = new AlertFlagDisplay {Color = alertFlag.Color, Tooltip = ToLocalizedString(alertFlag.Flag), Alerted = alerted};

                result.Add(alertFlagDisplay);
            }
            return new AlertFlagDisplayList {List = result};
        }

        /// <summary>
        /// Passes 0 for both priority and urgency, so any threshold-based decision uses those zero
        /// values.
        /// </summary>
        public static AlertFlagDisplay? GetFirstAlertFlagDisplay(this UnassignedOrderGroupAlertFlags self)
        {
            return AlertFlagDisplay.GetFirstAlertFlagDisplay(self, 0, 0);
        }
    }
}
