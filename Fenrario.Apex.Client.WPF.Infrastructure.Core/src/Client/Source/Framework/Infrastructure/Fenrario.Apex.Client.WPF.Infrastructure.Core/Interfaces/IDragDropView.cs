/*
 * Declares point-based drag and drop for a view: whether a drag starts there, which DropObject it
 * carries, and how hovers, exits and drops are handled.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces
{
    using System.Windows;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;

    public interface IDragDropView
    {
        bool CanDrag(Point dragPoint);
        DropObject GetDragItem(Point dragPoint);
        bool CanDrop(Point dropPoint, DropObject dropObject);
        void DragExit();
        void HandleDrop(Point dropPoint, DropObject dropObject);
        void DragHover(Point dropPoint, DropObject dropObject);
    }
}
