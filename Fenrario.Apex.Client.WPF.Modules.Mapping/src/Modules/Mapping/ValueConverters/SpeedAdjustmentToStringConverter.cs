/*
 * Turns a speed adjustment percentage, where 100 means unchanged, into localized display text; it
 * converts one way only.
 */
using System;
using System.Windows.Data;
using RR = Fenrario.Apex.Client.WPF.Modules.Mapping.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ValueConverters
{
    public class SpeedAdjustmentToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null)
            {
                // Example: 120 gives the faster format with 20, 75 gives the slower format with
                // 25, and exactly 100 gives the normal caption.
                var speedAdjustment = System.Convert.ToDouble(value);
                if (speedAdjustment == 100)
                {
                    return RR.SpeedAdjustmentNormalCaption;
                } 
                if (speedAdjustment > 100)
                {
                    return string.Format(RR.SpeedAdjustmentFasterFormat, speedAdjustment - 100);
                }
                return string.Format(RR.SpeedAdjustmentSlowerFormat, 100 - speedAdjustment);
            }
            // A null value yields null.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
