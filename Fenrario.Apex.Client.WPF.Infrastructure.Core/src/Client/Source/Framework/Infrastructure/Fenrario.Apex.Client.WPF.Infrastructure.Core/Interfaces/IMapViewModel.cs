namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Interface that must be implemented for a MapViewModel.
    /// </summary>
    /// <remarks>The objective of an IMapViewModel is to allow maps to render in one of two ways.
    /// The first is a standalone View that needs a custom write new implementation.
    /// The second is views that wish to embed the map in an embedded control share a common set of properties and commands that are not dependant on the ViewModel.
    /// </remarks>
    public interface IMapViewModel
    {
        /// <summary>
        /// Gets or sets the current viewport.  As the user zooms and pans the map, this must be updated to reflect that actions.
        /// </summary>
        Base.Spatial.Viewport CurrentViewport { get; set; }

        /// <summary>
        /// Gets or sets the current zoom level.  As the user zooms and pans the map, this must be updated to reflect that actions.
        /// </summary>
        int CurrentZoomLevel { get; set; }
    }
}
