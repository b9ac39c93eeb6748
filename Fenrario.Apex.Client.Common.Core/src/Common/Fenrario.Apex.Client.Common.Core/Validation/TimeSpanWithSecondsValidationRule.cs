/*
 * Checks a TimeSpan against optional inclusive lower and upper bounds before applying the base
 * TimeSpanValidationRule checks, and reports its expected input pattern as the hour-minute-second
 * format. Either bound may be set on its own. Bound texts in error messages come from
 * ToTotalHourString with seconds and milliseconds shown and no rounding.
 */
using System;
using System.Globalization;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Validation
{
    /// <summary>
    /// A validator that validates TimeSpan input.
    /// </summary>
    public class TimeSpanWithSecondsValidationRule : TimeSpanValidationRule
    {
        public override String Expression
        {
            get
            {
                return ProjectResources.HourMinuteSecondStringFormat;
            }
        }

        /// <summary>
        /// When both bounds are null, no range check is made at all.
        /// </summary>
        public TimeSpan? MinValue { get; set; }
        public TimeSpan? MaxValue { get; set; }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // A null value skips the range checks and goes straight to base validation.
            if (value == null)
            {
                return base.Validate(value, cultureInfo);
            }

            // Any non-null value must be a boxed TimeSpan. The unboxing cast throws
            // InvalidCastException for any other type, such as a string.
            var valueAsTimeSpan = (TimeSpan) value;

            // Comparisons use ticks and are inclusive, so a value equal to MinValue or MaxValue
            // passes. With MinValue 00:05:00 and no MaxValue, 00:04:59 fails with the
            // greater-than-or-equal message, while 00:05:00 passes.
            if (MaxValue != null || MinValue != null)
            {
                if (MaxValue == null)
                {
                    if (valueAsTimeSpan.Ticks < MinValue.Value.Ticks)
                    {
                        var minString = String.Format("{0}", MinValue.Value.ToTotalHourString(roundTimeSpan: false, 
                                                                                               showMilliSeconds: true,
                                                                                               showSeconds: true));

                        var invalidRouteMessage = string.Format(ProjectResources.X0MustBeGreaterThanOrEqualToX1, ValidatedProperty, minString);
                        return new ValidationResult(false, invalidRouteMessage);
                    }
                }
                else if (MinValue == null)
                {
                    if (valueAsTimeSpan.Ticks > MaxValue.Value.Ticks)
                    {
                        var maxString = String.Format("{0}", MaxValue.Value.ToTotalHourString(roundTimeSpan: false,
                                                                                               showMilliSeconds: true,
                                                                                               showSeconds: true));

                        var invalidRouteMessage = String.Format(ProjectResources.X0MustBeLessThanOrEqualToX1, ValidatedProperty, maxString);
                        return new ValidationResult(false, invalidRouteMessage);
                    }
                }
                else
                {
                    // With both bounds set, a value outside either end gives one message that
                    // names both limits.
                    if (valueAsTimeSpan.Ticks < MinValue.Value.Ticks ||
                        valueAsTimeSpan.Ticks > MaxValue.Value.Ticks)
                    {
                        var minString = String.Format("{0}", MinValue.Value.ToTotalHourString(roundTimeSpan: false,
                                                                                               showMilliSeconds: true,
                                                                                               showSeconds: true));

                        var maxString = String.Format("{0}", MaxValue.Value.ToTotalHourString(roundTimeSpan: false,
                                                                                               showMilliSeconds: true,
                                                                                               showSeconds: true));

                        var invalidRouteMessage = String.Format(ProjectResources.X0MustBeBetweenX1AndX2, ValidatedProperty, minString, maxString);
                        return new ValidationResult(false, invalidRouteMessage);
                    }
                }
            }
            // Reached when there are no bounds or the value lies within them, so the base rules
            // run only after the range checks pass.
            return base.Validate(value, cultureInfo);
        }
    }
}
