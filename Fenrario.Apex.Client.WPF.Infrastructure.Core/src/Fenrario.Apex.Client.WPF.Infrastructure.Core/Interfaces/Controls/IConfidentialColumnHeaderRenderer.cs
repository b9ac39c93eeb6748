namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Marks the control that renders the header of a confidential column; a property descriptor names it as its template type.
    /// </summary>
    public interface IConfidentialColumnHeaderRenderer
    {
    }
}
