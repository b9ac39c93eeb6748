namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Marks the control that renders the equipment type restrictions of a service location; a property descriptor names it as its template type.
    /// </summary>
    public interface IServiceLocationEquipmentTypeRestrictionsRenderer
    {
    }
}
