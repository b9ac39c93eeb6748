/*
 * Key/value pair converter for the StopNumberFormat enum nested in SendOrdersParameters,
 * inheriting behaviour unchanged.
 */
using static Fenrario.Apex.Client.Common.Core.Models.SendOrdersParameters;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class StopNumberFormatToKeyValuePairConverter : EnumToKeyValuePairConverter<StopNumberFormat>
    {
    }
}
