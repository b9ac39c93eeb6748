using Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.DataConverters
{
    /// <summary>
    /// Provides a value converter from <see cref="PageOrientation"/> to <see cref="KeyValuePair"/> for displaying in the UI.
    /// </summary>
    public class PageOrientationKeyValuePairConverter : EnumToKeyValuePairConverter<PageOrientation>
    {
    }
}
