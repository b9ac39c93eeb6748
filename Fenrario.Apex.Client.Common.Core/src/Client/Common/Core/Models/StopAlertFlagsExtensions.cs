/*
 * Turns stop alert flags into user-facing text and into per-option display entries.
 * ToAlertFlagDisplayList walks the current region's stop alert options in their stored order and
 * decides for each enabled option whether it is alerted. It labels each entry through
 * ToLocalizedString. GetFirstAlertFlagDisplay passes the same inputs on to AlertFlagDisplay.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	public static class StopAlertFlagsExtensions
	{
		/// <summary>
		/// Matches only exact enum values, so a value with several flags combined that equals no
		/// single case (except All) falls to the default and yields the unknown caption.
		/// </summary>
		public static string ToLocalizedString(this StopAlertFlags self)
		{
			switch (self)
			{
				case StopAlertFlags.None:
					return ProjectResources.NoneCaption;
				case StopAlertFlags.AllowedDeliveryDays:
					return ProjectResources.AllowedDeliveryDaysCaption;
				case StopAlertFlags.ArriveAfterCloseTime:
					return ProjectResources.ArriveAfterCloseTimeCaption;
				case StopAlertFlags.ArriveBeforeOpenTime:
					return ProjectResources.ArriveBeforeOpenTimeCaption;
				case StopAlertFlags.BuildingDeliverySequence:
					return ProjectResources.BuildingDeliverySequenceCaption;
				case StopAlertFlags.GeocodeAttention:
					return ProjectResources.GeocodeAttentionCaption;
				case StopAlertFlags.RequiredOrigin:
					return ProjectResources.RequiredOriginCaption;
				case StopAlertFlags.LocationEquipmentTypeRestriction:
					return ProjectResources.LocationEquipmentTypeRestrictionCaption;
				case StopAlertFlags.MissedTimeWindow:
					return ProjectResources.MissedTimeWindowCaption;
				case StopAlertFlags.MustMakeTimeWindow:
					return ProjectResources.MustMakeTimeWindowCaption;
				case StopAlertFlags.OrderBeginEndDate:
					return ProjectResources.OrderBeginEndDateCaption;
				case StopAlertFlags.PreferredRouteId:
					return ProjectResources.PreferredRouteIdCaption;
				case StopAlertFlags.Priority:
					return ProjectResources.PriorityCaption;
				case StopAlertFlags.TimeWindowImportance:
					return ProjectResources.TimeWindowImportanceCaption;
				case StopAlertFlags.Template:
					return ProjectResources.TemplateCaption;
				case StopAlertFlags.WorkPastCloseTime:
					return ProjectResources.WorkPastCloseTimeCaption;
				case StopAlertFlags.DependentTaskOnDifferentRoute:
					return ProjectResources.DependentTaskOnDifferentRouteCaption;
				case StopAlertFlags.DependentTaskIncorrectSequence:
					return ProjectResources.DependentTaskIncorrectSequenceCaption;
				case StopAlertFlags.LocationWorkerRestriction:
					return ProjectResources.LocationWorkerRestrictionCaption;
				case StopAlertFlags.All:
					return ProjectResources.AllCaption;
				case StopAlertFlags.Urgency:
					return ProjectResources.UrgencyCaption;
				default:
					return ProjectResources.UnknownCaption;
			}
		}

		/// <summary>
		/// Returns one entry per enabled region option, alerted or not, so the list length follows
		/// the region settings rather than the bits in self. The three optional arguments are read
		/// only for options that carry a threshold parameter.
		/// </summary>
		public static AlertFlagDisplayList ToAlertFlagDisplayList(this StopAlertFlags self, int priorityOverrideValue = 0, int urgencyValue = 0, TimeWindowImportance timeWindowImportanceValue = TimeWindowImportance.Lowest)
		{
			var alertFlags = new List<AlertFlagDisplay>();

			// The region comes from SingleRegionContext.Current, so the result depends on
			// whichever region is current at call time.
			foreach (var stopAlertOption in SingleRegionContext.Current.Region.StopAlertOptions)
			{
				// if this alert is not enabled, just skip it
				if (!stopAlertOption.Enabled)
					continue;

				// if the flag is part of this task's alert flags, it's alerted
				var alerted = (self & stopAlertOption.Flag) == stopAlertOption.Flag;

				// special handling for Priority because a higher priority can
				// alert a lower priority, we need to look at the override value
				// and compare it to the alert settings of the region to determine
				// if it is a alert
				if (stopAlertOption.Flag == StopAlertFlags.Priority && stopAlertOption.Parameter != null)
				{
					// When a threshold parameter exists, this comparison replaces the bitwise
					// result entirely, so the Priority bit in self no longer matters. Example:
					// priorityOverrideValue 3 against a threshold of 5 gives 3 >= 5, false, so the
					// option is not alerted even if the bit is set; the default 0 against a
					// threshold of 0 is alerted.
					alerted = priorityOverrideValue >= ((PriorityAlertParameter)stopAlertOption.Parameter).Value;
				}
				
				// the same idea as Priority above
				if (stopAlertOption.Flag == StopAlertFlags.Urgency && stopAlertOption.Parameter != null)
				{
					alerted = urgencyValue >= ((UrgencyAlertParameter)stopAlertOption.Parameter).Value;
				}

				if (stopAlertOption.Flag == StopAlertFlags.TimeWindowImportance && stopAlertOption.Parameter != null)
				{
					// Enum values compare by their underlying numeric values, so the importance
					// must rank at or above the configured level to alert.
					alerted = timeWindowImportanceValue >= ((TimeWindowImportanceAlertParameter)stopAlertOption.Parameter).Value;
				}

				var alertFlag = new AlertFlagDisplay
				{
					Color = stopAlertOption.Color,
					Tooltip = stopAlertOption.Flag.ToLocalizedString(),
					Alerted = alerted
				};

                alertFlags.Add(alertFlag);
			}

			return new AlertFlagDisplayList { List = alertFlags };
		}

		public static AlertFlagDisplay? GetFirstAlertFlagDisplay(this StopAlertFlags self, int Priority = 0, int Urgency = 0, TimeWindowImportance timeWindowImportance = TimeWindowImportance.Lowest)
		{
			return AlertFlagDisplay.GetFirstAlertFlagDisplay(self, Priority, Urgency, timeWindowImportance);
		}
	}
}
