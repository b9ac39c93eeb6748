/*
 * Declares the view-model side of a drop: two yes/no checks on a DropObject, and carrying the drop
 * out.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;

    public interface IDropViewModel
    {
        void ExecuteDrop(DropObject dropObject);
        bool DropAllowed(DropObject dropObject);
        bool PlacementAllowed(DropObject dropObject);
    }
}
