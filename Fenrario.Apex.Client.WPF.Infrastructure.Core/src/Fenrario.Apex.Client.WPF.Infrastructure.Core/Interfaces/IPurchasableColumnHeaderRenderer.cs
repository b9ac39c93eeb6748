namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    /// <summary>
    /// Marks the control that renders the header of a column of a purchasable feature; a property descriptor names it as its template type.
    /// </summary>
    public interface IPurchasableColumnHeaderRenderer
    {
    }
}
