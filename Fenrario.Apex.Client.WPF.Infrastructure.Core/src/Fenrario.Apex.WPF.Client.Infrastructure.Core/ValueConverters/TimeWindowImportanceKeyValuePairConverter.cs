/*
 * Applies the generic enum-to-pair converter to TimeWindowImportance values, for display and back.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using static Fenrario.Apex.Client.Common.Core.Models.Region;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class TimeWindowImportanceKeyValuePairConverter : EnumToKeyValuePairConverter<TimeWindowImportance>
    {
    }
}
