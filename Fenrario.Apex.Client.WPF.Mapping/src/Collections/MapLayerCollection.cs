using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Mapping.Layers;

namespace Fenrario.Apex.Client.WPF.Mapping.Collections
{
    /// <summary>
    /// The background or foreground layers of a map control; the control follows the layers added to it.
    /// </summary>
    public class MapLayerCollection : ObservableCollectionEx<MapLayer>
    {
    }
}
