namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions
{
    /// <summary>
    /// The map options layout view of the territory map.
    /// </summary>
    public interface ITerritoryViewMapOptionsView : IMapOptionsLayoutView
    {
    }
}
