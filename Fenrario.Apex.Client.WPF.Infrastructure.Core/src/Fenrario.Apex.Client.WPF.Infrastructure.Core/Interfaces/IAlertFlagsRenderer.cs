namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Marks the control that renders alert flags; a property descriptor names it as its template type.
    /// </summary>
    public interface IAlertFlagsRenderer
    {
    }
}
