namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Marks the control that renders a date and time with its extension; a property descriptor names it as its template type.
    /// </summary>
    public interface IDateTimeExtensionRenderer
    {
    }
}
