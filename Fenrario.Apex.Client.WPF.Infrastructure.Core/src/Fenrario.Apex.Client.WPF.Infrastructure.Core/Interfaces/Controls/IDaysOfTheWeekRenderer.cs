namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Marks the control that renders the days of the week; a property descriptor names it as its template type.
    /// </summary>
    public interface IDaysOfTheWeekRenderer
    {
    }
}
