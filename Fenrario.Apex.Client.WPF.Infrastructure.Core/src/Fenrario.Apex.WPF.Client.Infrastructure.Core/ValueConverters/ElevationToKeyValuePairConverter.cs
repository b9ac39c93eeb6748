/*
 * Key/value pair converter for Elevation, inheriting EnumToKeyValuePairConverter behaviour
 * unchanged.
 */
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class ElevationToKeyValuePairConverter : EnumToKeyValuePairConverter<Elevation>
    {
    }
}
