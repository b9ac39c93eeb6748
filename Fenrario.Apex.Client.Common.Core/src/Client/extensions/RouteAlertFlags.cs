/*
 * Turns route alert flags into text and into the icon data that route grids show.
 * ToLocalizedString names a single flag. ToAlertFlagDisplayList walks the current region's alert
 * options and builds one display entry per enabled option, using ToLocalizedString for each
 * tooltip. Both read SingleRegionContext.Current, so a current region and business unit must be
 * set before either is called. GetFirstAlertFlagDisplay hands off to AlertFlagDisplay with fixed
 * extra arguments.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{

    /// <summary>
    /// Extension Class related to RouteAlertFlags
    /// </summary>
    public static class RouteAlertFlagsExtensions
    {
        /// <summary>
        /// Converts a RouteAlertFlags to display string.
        /// </summary>
        public static string ToLocalizedString(this RouteAlertFlags self)
        {
            // The switch matches whole values only. A combined value such as MaxTime|Priority
            // equals no single case and gets the unknown caption, unless it equals All.
            switch (self)
            {
                case RouteAlertFlags.CellBoundaries:
                    {
                        return ProjectResources.CellBoundariesCaption;
                    }
                case RouteAlertFlags.CellEquipmentTypeRestrictions:
                    {
                        return ProjectResources.CellEquipmentTypeRestrictionsCaption;
                    }
                case RouteAlertFlags.HasStopAlerts:
                    {
                        return ProjectResources.HasStopAlertsCaption;
                    }
                // The three size flags of each kind share one format string and differ only in the
                // alias they insert. The alias comes from the current business unit, so captions
                // follow the names that unit gives its size measures.
                case RouteAlertFlags.MaxQuantitySize1:
                    {
                        return string.Format(ProjectResources.MaxQuantityFormat, SingleRegionContext.Current.BusinessUnit.Size1Alias);
                    }
                case RouteAlertFlags.MaxQuantitySize2:
                    {
                        return string.Format(ProjectResources.MaxQuantityFormat, SingleRegionContext.Current.BusinessUnit.Size2Alias);
                    }
                case RouteAlertFlags.MaxQuantitySize3:
                    {
                        return string.Format(ProjectResources.MaxQuantityFormat, SingleRegionContext.Current.BusinessUnit.Size3Alias);
                    }
                case RouteAlertFlags.MaxReloads:
                    {
                        return ProjectResources.MaxReloadsCaption;
                    }
                case RouteAlertFlags.MaxServiceStops:
                    {
                        return ProjectResources.MaxServiceStopsCaption;
                    }
                case RouteAlertFlags.MaxTime:
                    {
                        return ProjectResources.MaxTimeCaption;
                    }
                case RouteAlertFlags.MaxTravelTime:
                    {
                        return ProjectResources.MaxTravelTimeCaption;
                    }
                case RouteAlertFlags.PickupsAtEnd:
                    {
                        return ProjectResources.PickupsAtEndCaption;
                    }
                case RouteAlertFlags.PreferredRouteTime:
                    {
                        return ProjectResources.PreferredRouteTimeCaption;
                    }
                case RouteAlertFlags.Priority:
                    {
                        return ProjectResources.PriorityCaption;
                    }
                case RouteAlertFlags.ReloadAsLastStop:
                    {
                        return ProjectResources.ReloadAsLastStopCaption;
                    }
                case RouteAlertFlags.RoadRestrictions:
                    {
                        return ProjectResources.RoadRestrictionsCaption;
                    }
                case RouteAlertFlags.RouteMinimums:
                    {
                        return ProjectResources.RouteMinimumsCaption;
                    }
                case RouteAlertFlags.RunningCapacitySize1:
                    {
                        return string.Format(ProjectResources.RunningCapacityFormat, SingleRegionContext.Current.BusinessUnit.Size1Alias);
                    }
                case RouteAlertFlags.RunningCapacitySize2:
                    {
                        return string.Format(ProjectResources.RunningCapacityFormat, SingleRegionContext.Current.BusinessUnit.Size2Alias);
                    }
                case RouteAlertFlags.RunningCapacitySize3:
                    {
                        return string.Format(ProjectResources.RunningCapacityFormat, SingleRegionContext.Current.BusinessUnit.Size3Alias);
                    }
                case RouteAlertFlags.TemplateStopSequence:
                    {
                        return ProjectResources.TemplateStopSequenceCaption;
                    }
                case RouteAlertFlags.TimeOfDayRestriction:
                    {
                        return ProjectResources.TimeOfDayRestrictionCaption;
                    }
                case RouteAlertFlags.CompartmentCapacity:
                    {
                        return ProjectResources.CompartmentCapacityCaption;
                    }
                case RouteAlertFlags.NoMatchingCompartment:
                    {
                        return ProjectResources.NoMatchingCompartmentCaption;
                    }
                case RouteAlertFlags.ReloadDepotSKUMinimumRestriction:
                    {
                        return ProjectResources.ReloadDepotSKUMinimumRestrictionCaption;
                    }
                // All and None are matched as values in their own right, so passing every flag at
                // once or no flag yields a caption instead of unknown.
                case RouteAlertFlags.All:
                    {
                        return ProjectResources.AllCaption;
                    }
                case RouteAlertFlags.None:
                    {
                        return ProjectResources.NoneCaption;
                    }
                // Reached by any combination of flags other than All and by values with no member.
                default:
                    {
                        return ProjectResources.UnknownCaption;
                    }
            }
        }

        /// <summary>
        /// Retrieves the AlertFlagDisplayList from a RouteAlertFlags enumeration.
        /// </summary>
        public static AlertFlagDisplayList ToAlertFlagDisplayList(this RouteAlertFlags self, bool hasEnabledStopAlerts = true)
        {
            // Entries are added in the order the region lists its options, and that order becomes
            // the display order.
            var list = new List<AlertFlagDisplay>();

            // The region's option list sets which alerts appear, not the flags set on self. A flag
            // that is set but has no enabled option produces no entry.
            foreach (RouteAlertOption alert in SingleRegionContext.Current.Region.RouteAlertOptions)
            {
                // Disabled options are left out of the list entirely rather than shown as not
                // alerted.
                if (alert.Enabled)
                {
                    // The bitwise test is true only when every bit of the option's flag is set in
                    // self. For example, with self = MaxTime|Priority, the MaxTime option gives
                    // (self & MaxTime) == MaxTime, which is true, while the MaxReloads option
                    // gives false. An option whose flag is zero would test true for any self.
                    bool alerted = (self & alert.Flag) == alert.Flag;

                    //if no stop alerts for route, then don't show that icon
                    if (alert.Flag == RouteAlertFlags.HasStopAlerts && !hasEnabledStopAlerts)
                    { alerted = false; }

                    // The tooltip names the option's own flag, not the combined self value, so
                    // each icon shows its single caption. Color comes from the region's option.
                    var display = new AlertFlagDisplay
                    {
                        Color = alert.Color,
                        Tooltip = ToLocalizedString(alert.Flag),
                        Alerted = alerted
                    };
                    list.Add(display);
                }
            }

            // The list is wrapped even when it is empty, so callers always receive a list object.
            return new AlertFlagDisplayList { List = list };
        }

        /// <summary>
        /// Get First Alert flags that are enable for display.
        /// </summary>
        /// <param name="self">The route alert flags.</param>
        /// <returns>The first alert flag display, if any.</returns>
        public static AlertFlagDisplay? GetFirstAlertFlagDisplay(this RouteAlertFlags self)
        {

            // Delegates to AlertFlagDisplay, passing zero for both numeric arguments and the
            // lowest time-window importance. Which display comes first is decided there.
            return AlertFlagDisplay.GetFirstAlertFlagDisplay(self, 0, 0,TimeWindowImportance.Lowest);
        }
    }
}
