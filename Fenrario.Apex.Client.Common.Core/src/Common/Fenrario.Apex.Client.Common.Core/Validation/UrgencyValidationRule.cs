/*
 * Limits an integer urgency input to the current region's maximum, and uses 100 when there is no
 * current context or region.
 */
using System;
using System.Globalization;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows.Controls;
using System.Windows.Data;

namespace Fenrario.Apex.Client.Common.Core.Validation
{
    /// <summary>
    /// A validator that checks input of a urgency score field to ensure that the value is valid
    /// </summary>
    public class UrgencyValidationRule : IntegerValidationRule
    {
        public UrgencyValidationRule()
        {
            MaxValue = MaxUrgencyValue();
        }

        public override String Expression
        {
            get
            {
                MaxValue = MaxUrgencyValue();
                return base.Expression;
            }
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo)
        {
            // Reading the limit again before each validation lets a change of current region take
            // effect on a rule created earlier.
            MaxValue = MaxUrgencyValue();
            return base.Validate(value, cultureInfo);
        }

        public override ValidationResult Validate(object value, CultureInfo cultureInfo, BindingExpressionBase owner)
        {
            MaxValue = MaxUrgencyValue();
            return base.Validate(value, cultureInfo);
        }

        private int MaxUrgencyValue()
        {
            // Null-conditional access gives null at the first missing link, and ?? then supplies
            // 100.
            return SingleRegionContext.Current?.Region?.MaxUrgency ?? 100;
        }
    }
}
