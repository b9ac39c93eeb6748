namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions
{
    /// <summary>
    /// The map options layout view of the route template and route maps.
    /// </summary>
    public interface IRouteTemplateViewMapOptionsView : IMapOptionsLayoutView
    {
    }
}
