namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Marks the control that renders the compartment contents of a route; a property descriptor names it as its template type.
    /// </summary>
    public interface IRouteCompartmentContentsRenderer
    {
    }
}
