namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls
{
    /// <summary>
    /// Marks the control that renders the equipment type restrictions of an unassigned order group; a property descriptor names it as its template type.
    /// </summary>
    public interface IUnassignedOrderGroupEquipmentTypeRestrictionsRenderer
    {
    }
}
