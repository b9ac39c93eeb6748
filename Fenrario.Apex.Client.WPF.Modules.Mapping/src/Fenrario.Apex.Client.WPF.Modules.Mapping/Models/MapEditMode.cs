/*
 * Interaction modes for the map editor; Default is zero, so an unset value reads as Default.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Models
{
    public enum MapEditMode
    {
        Default,
        FollowByName,
        SelectStreet,
        AddStreet,
        RushHour,
        Restricted
    }
}
