namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Marks the control that renders the actual against planned state of a date and time; a property descriptor names it as its template type.
    /// </summary>
    public interface IActualVsPlanDateTimeExtensionStateRenderer
    {
    }
}
