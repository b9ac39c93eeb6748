using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Extensions that can be applied to the StopTemplateAlertFlags enumeration.
    /// </summary>
    public static class StopTemplateAlertFlagsExtensions
    {
        /// <summary>
        /// Get a localized string that represents the StopTemplateAlertFlags.
        /// </summary>
        /// <param name="self">The StopTemplateAlertFlags.</param>
        /// <returns>A localized string that represents the StopTemplateAlertFlags.</returns>
        public static string ToLocalizedString(this StopTemplateAlertFlags self)
        {
            // Only exact values have a caption; a combination of flags that equals no single
            // member gets UnknownCaption.
            switch (self)
            {
                case StopTemplateAlertFlags.None: return ProjectResources.NoneCaption;
                case StopTemplateAlertFlags.GeocodeAttention: return ProjectResources.GeocodeAttentionCaption;
                case StopTemplateAlertFlags.BuildingDeliverySequence:
                    return ProjectResources.BuildingDeliverySequenceCaption;
                case StopTemplateAlertFlags.All: return ProjectResources.AllCaption;
                case StopTemplateAlertFlags.Priority: return ProjectResources.PriorityCaption;
                case StopTemplateAlertFlags.LocationWorkerRestrictions:
                    return ProjectResources.LocationWorkerRestrictionCaption;
                default: return ProjectResources.UnknownCaption;
            }
        }

        /// <summary>
        /// Get a AlertFlagDisplayList that contains a list of AlertFlagDisplay objects. Each AlertFlagDisplay object contains properties
        /// that describe how to display a StopTemplateAlertFlags with its enabled status and color.
        /// </summary>
        /// <param name="self">The StopTemplateAlertFlags.</param>
        /// <returns>A AlertFlagDisplayList that contains a list of AlertFlagDisplay objects.</returns>
        public static AlertFlagDisplayList ToAlertFlagDisplayList(this StopTemplateAlertFlags self)
        {
            // The list keeps the order of the region's StopTemplateAlertOptions, so display order
            // is set there.
            var alertFlagDisplayCollection = new List<AlertFlagDisplay>();
            foreach (StopTemplateAlertOption alertOption in SingleRegionContext.Current.Region.StopTemplateAlertOptions)
            {
                // Disabled options are left out of the list entirely, not shown as un-alerted.
                if (alertOption.Enabled)
                {
                    // Alerted is true only when every bit of the option's flag is set in self. An
                    // option whose flag is None always counts as alerted, since (self & 0) == 0.
                    var alertFlagDisplay = new AlertFlagDisplay
                    {
                        Color = alertOption.Color,
                        Tooltip = ToLocalizedString(alertOption.Flag),
                        Alerted = (self & alertOption.Flag) == alertOption.Flag
                    };
                    alertFlagDisplayCollection.Add(alertFlagDisplay);
                }
            }

            var alertFlagDisplayList = new AlertFlagDisplayList { List = alertFlagDisplayCollection };

            return alertFlagDisplayList;
        }

        /// <summary>
        /// Get the first AlertFlagDisplay that is enabled and alerted.
        /// </summary>
        /// <param name="self">The StopTemplateAlertFlags.</param>
        /// <returns>The first AlertFlagDisplay that is enabled and alerted.</returns>
        public static AlertFlagDisplay? GetFirstAlertFlagDisplay(this StopTemplateAlertFlags self)
        {
            // Passes no time-window values, so only the flags decide the result.
            return AlertFlagDisplay.GetFirstAlertFlagDisplay(
                self, 0, 0, TimeWindowImportance.Lowest); //Using 0,0 as defaults to respect existing behavior
        }
    }
}
