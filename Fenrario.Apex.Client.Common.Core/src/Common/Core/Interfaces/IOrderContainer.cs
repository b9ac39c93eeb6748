namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    /// <summary>
    /// Marks an entity that holds orders and can be moved, with them, onto a route (a serviceable stop, an unassigned order group, a recurring order).
    /// </summary>
    public interface IOrderContainer
    {
    }
}
