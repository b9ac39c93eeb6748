using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Represents the grouped explorer view
    /// </summary>
    public partial class GroupedExplorerView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GroupedExplorerView"/> class.
        /// </summary>
        public GroupedExplorerView()
        {
        }
    }

    /// <summary>
    /// Provides a foundation for specific views with particular grouped data
    /// </summary>
    /// <typeparam name="TGroup">Type of the grouped object.</typeparam>
    public class GroupedExplorerView<TGroup> : GroupedExplorerView, IDragDropView where TGroup : DomainEntity
    {
        private IUnityContainer _container;

        /// <summary>
        /// Initializes a new instance of the <see cref="GroupedExplorerView{TGroup}"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="childExplorerView">The child explorer view.</param>
        /// <param name="viewModel">The view model.</param>
        public GroupedExplorerView(IUnityContainer container, ExplorerView<TGroup> childExplorerView, GroupedExplorerViewModel<TGroup> viewModel)
        {
            _container = container;
            ChildExplorerView = childExplorerView;
            ChildExplorerView.OpenInPlace = false;
            
            ViewModel = viewModel;
            
            // This is set before InitializeComponent so the XAML bindings first resolve against a
            // view model that already has its child attached.
            ViewModel.ChildExplorerViewModel = childExplorerView.ViewModel;
            // Create the view
            InitializeComponent();

            // We hook into the mouse right button up event to display context menu items
            MouseRightButtonUp += MouseRightButtonUpHandler;

            // This prevents the selected item from being deselected
            GroupsListBox.SelectionChanged += GroupsListBox_SelectionChanged;
            
            ChildExplorerViewContainer.Content = childExplorerView;

            // The toolbar is optional. With no registration, no bar is added and ToolbarViewModel
            // is left unchanged.
            var entityToolbar = container.TryResolve<IEntityToolbar<TGroup>>();
            if (entityToolbar != null)
            {
                // The resolved toolbar is expected to be a DevExpress Bar; it is placed in this
                // view's BarManager.
                BarManager.Bars.Add(entityToolbar as Bar);
                (entityToolbar as Bar).UseWholeRow = DevExpress.Utils.DefaultBoolean.True;

                viewModel.ToolbarViewModel = entityToolbar.ViewModel;
            }
        }

        /// <summary>
        /// Gets or sets the child explorer view.
        /// </summary>
        public ExplorerView<TGroup> ChildExplorerView { get; set; }

        /// <summary>
        /// Gets or sets the view model
        /// </summary>
        public GroupedExplorerViewModel<TGroup> ViewModel
        {
            // This returns null if DataContext is replaced by anything other than this view model
            // type.
            get { return DataContext as GroupedExplorerViewModel<TGroup>; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Enables multi-map toolbar
        /// </summary>
        public void EnableMultiMapToolbar()
        {
            // Only the first bar is checked. Nothing happens when there are no bars or the first
            // one is not an EntityToolbar.
            var toolBar = BarManager.Bars.FirstOrDefault() as EntityToolbar;
            if (toolBar != null)
            {
                toolBar.EnableMultiMap();
            }
        }

        /// <summary>
        /// Closes the view
        /// </summary>
        public override void Close()
        {
            base.Close();
            // The child view is closed after this view, since it is hosted inside it.
            ChildExplorerView.Close();
        }

        /// <summary>
        /// If a change leaves nothing selected while the list still has items, the removed item is
        /// selected again, so one group always stays selected. An empty list is allowed to have no
        /// selection.
        /// </summary>
        private void GroupsListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (GroupsListBox.Items.Count > 0 && e.AddedItems.Count == 0 && e.RemovedItems.Count > 0)
            {
                GroupsListBox.SelectedItem = e.RemovedItems[0];
            }
        }

        private void MouseRightButtonUpHandler(object sender, MouseButtonEventArgs e)
        {
            var point = e.GetPosition(this);
            // Clicks that are not over a group item produce null, and no menu is shown.
            var items = GetGroupEntityFromPoint(point);
            if (items is null == false)
            {
                // The single clicked entity is passed both as the selection and as the entity the
                // menu applies to.
                var actions = EntityActionsHelper.GetContextMenuItems(new List<TGroup> { items }, items);
                if (actions != null && actions.Count > 0)
                {
                    var contextMenu = _container.Resolve<IContextMenuView>();
                    contextMenu.ViewModel.ContextMenuItems = actions;
                    contextMenu.Show();
                }
            }
        }

        /// <summary>
        /// The point arrives in this view's coordinates and is converted to the list box's
        /// coordinates before hit-testing. The nearest Border ancestor of the hit element carries
        /// the group item as its DataContext.
        /// </summary>
        private Border GetItemBorderFromPoint(Point viewPoint)
        {
            var getRelativeDropPoint = ScreenPointHelper.GetRelativePoint(viewPoint, this, GroupsListBox);
            var item = GroupsListBox.InputHitTest(getRelativeDropPoint);
            return VisualTreeTool.FindVisualParent<Border>(item as DependencyObject);
        }

        private TGroup GetGroupEntityFromPoint(Point viewPoint)
        {
            var itemBorder = GetItemBorderFromPoint(viewPoint);
            if (itemBorder != null)
            {
                var groupItem = itemBorder.DataContext as GroupedExplorerViewModel<TGroup>.GroupItem;
                if (groupItem != null)
                {
                    // This returns null when the node's item is not a TGroup.
                    return groupItem.Node.Item as TGroup;
                }
            }

            return null;
        }

        /// <summary>
        /// Indicates if the view can supply a drag and drop class from the specified point
        /// </summary>
        /// <param name="dragPoint">The point to check for draggability.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can supply the drag drop object; otherwise, <c>false</c>.
        /// </returns>
        public bool CanDrag(Point dragPoint)
        {
            var getGroupEntityFromPoint = GetGroupEntityFromPoint(dragPoint);
            return getGroupEntityFromPoint is null == false;
        }

        /// <summary>
        /// Gets the drag item for the supplied point
        /// </summary>
        /// <param name="dragPoint">The drag point.</param>
        /// <returns>The drag item.</returns>
        public DropObject GetDragItem(Point dragPoint)
        {
            var getGroupEntityFromPoint = GetGroupEntityFromPoint(dragPoint);
            // No null check is made here. Callers are expected to have called CanDrag at the same
            // point; otherwise the list holds a single null.
            var items = new[] { getGroupEntityFromPoint };

            var dropObject = new DropObject()
            {
                DropData = items.ToList()
            };
            return dropObject;
        }

        /// <summary>
        /// Indicates if the view can accept the drop at the specified point
        /// </summary>
        /// <param name="dropPoint">The drop point.</param>
        /// <param name="dropObject">The drop object.</param>
        /// <returns>
        /// 	<c>true</c> if this instance can drop the drop object; otherwise, <c>false</c>.
        /// </returns>
        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            var getGroupEntityFromPoint = GetGroupEntityFromPoint(dropPoint);
            if (getGroupEntityFromPoint is null == false)
            {
                // ObjectDroppedOn must be set before DropAllowed, which checks the drop against
                // this target. It stays set even when the drop is refused.
                dropObject.ObjectDroppedOn = getGroupEntityFromPoint;
                if (EntityActionsHelper.DropAllowed<TGroup>(dropObject))
                {
                    DropIndicatorTool.ShowBoxDropIndicator(this
                        .GetItemBorderFromPoint(dropPoint));
                    return true;
                }
            }

            // The indicator is cleared whenever a drop is refused, including when the point is off
            // any group item.
            DropIndicatorTool.ClearDragDropIndicator();
            return false;
        }

        /// <summary>
        /// Called when a drag exits the view
        /// </summary>
        public void DragExit()
        {
            DropIndicatorTool.ClearDragDropIndicator();
        }

        /// <summary>
        /// Handles a drop
        /// </summary>
        /// <param name="dropPoint">The drop point.</param>
        /// <param name="dropObject">The drop object.</param>
        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            var getGroupEntityFromPoint = GetGroupEntityFromPoint(dropPoint);
            if (getGroupEntityFromPoint is null == false)
            {
                // The target is found again from the drop point instead of reusing the one set by
                // CanDrop.
                dropObject.ObjectDroppedOn = getGroupEntityFromPoint;
                EntityActionsHelper.ExecuteDropUsingEntityActions<TGroup>(dropObject);
            }
        }

        /// <summary>
        /// Indicates that the drag is currently hovering over the view
        /// </summary>
        /// <param name="dropPoint">The drop point.</param>
        /// <param name="dropObject">The drop object.</param>
        public void DragHover(Point dropPoint, DropObject dropObject)
        {
        }
    }
}
