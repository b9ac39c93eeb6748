using Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.DataConverters
{
    /// <summary>
    /// Provides a value converter from <see cref="MapImageDetailLevel"/> to <see cref="KeyValuePair"/> for displaying in the UI.
    /// </summary>
    public class MapImageDetailLevelKeyValuePairConverter : EnumToKeyValuePairConverter<MapImageDetailLevel>
    {
    }
}
