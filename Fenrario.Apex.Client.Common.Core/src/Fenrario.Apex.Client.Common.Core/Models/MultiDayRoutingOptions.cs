/*
 * Adds UI-facing text for the layover departure setting plus a default for the maximum layover
 * count. Both display properties test Departure against the same three layover subtypes in the
 * same order, and return an empty string for null or any other subtype.
 */
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using System;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	using Resources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
	public partial class MultiDayRoutingOptions
	{
		#region Public Methods and Operators

		public MultiDayRoutingOptions()
		{
			// Starts at one layover instead of the int default of zero; data-contract
			// deserialization skips constructors, so deserialized objects take the value from the
			// payload instead.
			MultiDayMaxLayovers = 1;
		}

		#endregion

		#region utility functions for UI

		public string LocalizedDepartureTimeType
		{
			get
			{
				if (Departure is FixedArrivalAtNextStopLayover)
				{
					return LayoverDepartureType.FixedArrival.ToLocalizedString();
				}
				if (Departure is FixedDepartureLayover)
				{
					return LayoverDepartureType.FixedDeparture.ToLocalizedString();
				}
				if (Departure is FixedDurationLayover)
				{
					return LayoverDepartureType.FixedDuration.ToLocalizedString();
				}
				return "";
			}
		}

		public string LocalizedTimeOrDuration
		{
			get
			{
				if (Departure is FixedArrivalAtNextStopLayover)
				{
					// Time-of-day values are shown on a 24-hour clock, e.g. 07:30 or 18:05.
					return Convert.ToDateTime(((FixedArrivalAtNextStopLayover)Departure).ArrivalAtNextStop).ToString("HH:mm");
				}
				if (Departure is FixedDepartureLayover)
				{
					return Convert.ToDateTime(((FixedDepartureLayover)Departure).DepartureTime).ToString("HH:mm");
				}
				if (Departure is FixedDurationLayover)
				{
					var d = (FixedDurationLayover) Departure;
					// Hours come from TotalHours, so a duration past a day keeps counting: 1 day 2
					// h 30 min gives "26:30".
					return string.Format("{0:00}:{1:00}", (int)d.Duration.TotalHours, d.Duration.Minutes);
				}
				return ""; 
			}
		}

		#endregion

		#region Validators

		/// <summary>
		/// Validator for fixed departure time
		/// </summary>
		public static HourMinuteStringValidationRule LayoverTimeOfDayValidator = new HourMinuteStringValidationRule
		{
			ValidatedProperty = Resources.LayoverTimeOfDayTitle,
			AllowNullValue = true
		};

		/// <summary>
		/// Validator for the amount of time to layover, in minutes.
		/// </summary>
		public static HourMinuteStringValidationRule LayoverDurationValidator = new TimeSpanValidationRule
		{
			ValidatedProperty = Resources.LayoverDurationTitle,
			AllowNullValue = true
		};

		#endregion
	}
}
