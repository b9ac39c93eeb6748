namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Marks the control that renders a column header with wrapped text; a property descriptor names it as its template type.
    /// </summary>
    public interface ITextWrappingColumnHeaderRenderer
    {
    }
}
