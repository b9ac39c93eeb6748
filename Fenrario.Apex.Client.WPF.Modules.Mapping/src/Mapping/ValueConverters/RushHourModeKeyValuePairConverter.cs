/*
 * Reuses the generic enum key-value converter for RushHourMode and adds nothing of its own.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ValueConverters
{
    public class RushHourModeKeyValuePairConverter :
        EnumToKeyValuePairConverter<RushHourMode>
    {
    }
}
