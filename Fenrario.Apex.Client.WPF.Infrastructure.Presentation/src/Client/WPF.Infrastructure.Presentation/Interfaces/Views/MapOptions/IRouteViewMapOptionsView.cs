namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions
{
    /// <summary>
    /// The map options layout view of the route map.
    /// </summary>
    public interface IRouteViewMapOptionsView : IMapOptionsLayoutView
    {
    }
}
