namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Interface for the view model of the editor that geocodes a service location (its position, radius and polygon).
    /// </summary>
    public interface IServiceLocationGeocodeEditorViewModel
    {
    }
}
