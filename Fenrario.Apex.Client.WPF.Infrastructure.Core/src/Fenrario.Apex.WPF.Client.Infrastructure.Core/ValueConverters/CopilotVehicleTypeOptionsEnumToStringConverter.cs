/*
 * Localized-string converter for CopilotVehicleTypeOptions, nested in
 * BrimetoEquipmentTypeRoutingOptions, inheriting EnumToStringConverter unchanged.
 */
using static Fenrario.Apex.Client.Common.Core.Models.BrimetoEquipmentTypeRoutingOptions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class CopilotVehicleTypeOptionsEnumToStringConverter : EnumToStringConverter<CopilotVehicleTypeOptions>
    {
    }
}
