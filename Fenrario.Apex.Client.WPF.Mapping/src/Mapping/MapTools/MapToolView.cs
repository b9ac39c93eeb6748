using Fenrario.Apex.Client.WPF.Foundation.Views;

namespace Fenrario.Apex.Client.WPF.Mapping.MapTools
{
    /// <summary>
    /// The base class for any view associated with MapTool.
    /// </summary>
    public class MapToolView : BaseView
    {
        /// <summary>
        /// Stored as the DataContext; returns null when the DataContext is not a MapToolViewModel.
        /// </summary>
        public MapToolViewModel ViewModel
        {
            get => DataContext as MapToolViewModel;
            set => DataContext = value;
        }
    }
}
