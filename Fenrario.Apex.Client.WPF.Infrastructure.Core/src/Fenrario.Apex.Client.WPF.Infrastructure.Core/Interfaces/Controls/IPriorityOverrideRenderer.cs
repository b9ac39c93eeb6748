namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Marks the control that renders a priority override; a property descriptor names it as its template type.
    /// </summary>
    public interface IPriorityOverrideRenderer
    {
    }
}
