/*
 * Wraps a tab of a docked layout group so it can act as a drag-and-drop target. Every drag and
 * drop call except DragHover goes straight to the wrapped destination view. Hovering over the tab
 * of a panel that is not selected activates that panel through its DockLayoutManager and shows a
 * box indicator, so a dragged item can switch tabs before it is dropped.
 */
using System.Windows;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.VisualElements;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop
{
    public class LayoutGroupTabProxyView : IDragDropView
    {
        public LayoutGroupTabProxyView(TabbedPaneItem ownerLayoutPanelTab, IDragDropView destinationView)
        {
            OwnerLayoutPanelTab = ownerLayoutPanelTab;
            DestinationView = destinationView;
        }

        public IDragDropView DestinationView { get; private set; }

        public TabbedPaneItem OwnerLayoutPanelTab { get; private set; }

        /// <summary>
        /// Yields null when the tab's content is anything other than a LayoutPanel.
        /// </summary>
        public LayoutPanel LayoutPanel
        {
            get { return OwnerLayoutPanelTab.Content as LayoutPanel; }
        }

        public bool CanDrag(Point dragPoint)
        {
            return DestinationView.CanDrag(dragPoint);
        }

        public DropObject GetDragItem(Point dragPoint)
        {
            return DestinationView.GetDragItem(dragPoint);
        }

        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            return DestinationView.CanDrop(dropPoint, dropObject);
        }

        public void DragExit()
        {
            DestinationView.DragExit();
        }

        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            DestinationView.HandleDrop(dropPoint, dropObject);
        }

        /// <summary>
        /// Hover is handled here and not passed to DestinationView. Activation runs only while the
        /// panel is unselected, so once the tab is switched, further hovers do nothing.
        /// </summary>
        public void DragHover(Point dropPoint, DropObject dropObject)
        {
            DockLayoutManager dlm = DockLayoutManager.GetDockLayoutManager(this.LayoutPanel);
            if (dlm != null)
            {
                if (!this.LayoutPanel.IsSelectedItem)
                {
                    dlm.DockController.Activate(this.LayoutPanel);
                    // Goes through DropIndicatorTool, which removes whatever indicator it drew
                    // before.
                    DropIndicatorTool.ShowBoxDropIndicator(dropObject.DestinationFrameworkElement);
                }
            }
        }
    }
}
