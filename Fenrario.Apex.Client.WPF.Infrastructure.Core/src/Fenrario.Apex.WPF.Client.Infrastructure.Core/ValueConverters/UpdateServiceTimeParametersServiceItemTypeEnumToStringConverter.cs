/*
 * Localized-string converter for the ServiceItemType enum nested in UpdateServiceTimeParameters,
 * inheriting behaviour unchanged.
 */
using static Fenrario.Apex.Client.Common.Core.Models.UpdateServiceTimeParameters;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class UpdateServiceTimeParametersServiceItemTypeEnumToStringConverter : EnumToStringConverter<ServiceItemType>
    {
    }
}
