namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Marks the control that renders the route ID of an order container; a property descriptor names it as its template type.
    /// </summary>
    public interface IOrderContainerRouteIDRenderer
    {
    }
}
