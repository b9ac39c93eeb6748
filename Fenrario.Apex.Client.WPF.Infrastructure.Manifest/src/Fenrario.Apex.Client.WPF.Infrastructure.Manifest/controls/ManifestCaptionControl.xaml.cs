using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using DevExpress.Xpf.Docking;
using DevExpress.Xpf.Docking.Platform;
using DevExpress.Xpf.Docking.VisualElements;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls {

    /// <summary>
    ///     Interaction logic for ManifestCaptionControl.xaml.
    /// </summary>
    public partial class ManifestCaptionControl : UserControl {
        /// <summary>
        /// Button that received the last preview mouse down. A mouse up acts only on this same
        /// button, so a press that starts on one crumb and ends on another does nothing.
        /// </summary>
        private Button LastButtonDown;

        /// <summary>
        ///     Initialize the ManifestCaptionControl.
        /// </summary>
        public ManifestCaptionControl() {
            InitializeComponent();
        }

        /// <summary>
        ///     Called when the user control is loaded.
        ///     <para>
        ///         In this method, we set the breadcrumb caption and size the panel to the caption area of the
        ///         dockable item that hosts this control.
        ///     </para>
        ///     <para>
        ///         Another thing this method takes care of is adding hooking into the mousedown and mouseup events of the
        ///         parent DockLayoutManager or FloatingPaneWindow so we can perform hit testing on the breadcrumb buttons.
        ///     </para>
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Event arguments.</param>
        private void ManifestCaptionControl_Loaded(object sender, RoutedEventArgs e) {
            // Set before any layout check, so the caption is filled in even when the method
            // returns early.
            BreadcrumbControl.DefaultCaption = CaptionForRootItem();

            // Stop this element from sizing to the min size of its parent
            Grid parentGrid = null;
            // Stretching the caption host lets the panel take the full caption area instead of
            // shrinking to its parent's minimum size.
            var captionControl = panelGrid.FindVisualParent<TemplatedCaptionControl>();

            if (captionControl != null) {
                captionControl.HorizontalAlignment = HorizontalAlignment.Stretch;
                parentGrid = captionControl.Parent as Grid;
            }

            // Without a host grid there is nothing to size against, and no mouse hooks are added.
            if (parentGrid == null)
                return;

            // For deployed manifests and routes, which are the same as the VisualPlanningSession, there
            // should be no dropdown menu, and the form should use its normal caption format.
            if (parentGrid.ColumnDefinitions.Count == 0) {
                panelGrid.Visibility = Visibility.Collapsed;
                captionText.Visibility = Visibility.Visible;
                return;
            }

            panelGrid.Visibility = Visibility.Visible;
            captionText.Visibility = Visibility.Collapsed;

            // Keeps the panel width in step with later resizes, using the same rule as below.
            parentGrid.SizeChanged += parentGrid_SizeChanged;

            // Present the complete group caption minus ten pixels on the right.
            if (parentGrid.ColumnDefinitions.Count > 0 && parentGrid.ColumnDefinitions[0].ActualWidth > 10)
                panelGrid.Width = parentGrid.ColumnDefinitions[0].ActualWidth - 10;
            else
                panelGrid.Width = 0;

            // Preview events tunnel from the docking host, or from the floating window when the
            // pane is undocked, so breadcrumb clicks are seen and can be marked handled before the
            // host reacts to them.
            var dockLayoutManager = panelGrid.FindVisualParent<DockLayoutManager>();

            if (dockLayoutManager != null) {
                dockLayoutManager.PreviewMouseLeftButtonDown += Parent_PreviewMouseButtonDown;
                dockLayoutManager.PreviewMouseLeftButtonUp += Parent_PreviewMouseButtonUp;
                dockLayoutManager.PreviewMouseRightButtonDown += Parent_PreviewMouseButtonDown;
                dockLayoutManager.PreviewMouseRightButtonUp += Parent_PreviewMouseButtonUp;
            }
            else {
                var floatingWindow = panelGrid.FindVisualParent<FloatingPaneWindow>();

                if (floatingWindow != null) {
                    floatingWindow.PreviewMouseLeftButtonDown += Parent_PreviewMouseButtonDown;
                    floatingWindow.PreviewMouseLeftButtonUp += Parent_PreviewMouseButtonUp;
                    floatingWindow.PreviewMouseRightButtonDown += Parent_PreviewMouseButtonDown;
                    floatingWindow.PreviewMouseRightButtonUp += Parent_PreviewMouseButtonUp;
                }
            }
        }

        // Adjust the panel width to remain consistent with the group behind it.
        private void parentGrid_SizeChanged(object sender, SizeChangedEventArgs e) {
            var parent = sender as Grid;
            // Example: a 250 pixel first column gives a 240 pixel panel. A column of 10 pixels or
            // less gives 0 rather than a negative width.
            if (parent.ColumnDefinitions.Count > 0 && parent.ColumnDefinitions[0].ActualWidth > 10)
                panelGrid.Width = parent.ColumnDefinitions[0].ActualWidth - 10;
            else
                panelGrid.Width = 0;
        }

        /// <summary>
        ///     Hit test a button.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Event arguments.</param>
        private void Parent_PreviewMouseButtonDown(object sender, MouseButtonEventArgs e) {
            // The position is relative to this control, so only elements inside it are hit.
            var hit = InputHitTest(e.GetPosition(this)) as DependencyObject;
            var button = hit.FindVisualParent<Button>();

            // Only buttons bound to a DataTreeNode count as breadcrumbs. Any other press clears
            // the pending button and is left to the host.
            if (button == null || !(button.DataContext is DataTreeNode)) {
                LastButtonDown = null;
                return;
            }

            LastButtonDown = button;
            e.Handled = true;
        }

        /// <summary>
        ///     Hit test a button after a preview mouse up event, and take actions based on the event arguments.
        /// </summary>
        /// <param name="sender">Object raising the event.</param>
        /// <param name="e">Event arguments.</param>
        private void Parent_PreviewMouseButtonUp(object sender, MouseButtonEventArgs e) {
            var hit = InputHitTest(e.GetPosition(this)) as DependencyObject;
            var button = hit.FindVisualParent<Button>();

            // The release must land on the pressed button.
            if (button == null || !button.IsMouseOver)
                return;

            if (button != LastButtonDown)
                return;

            // Left navigates the breadcrumb to the node, right opens the node's menu. Any other
            // button is still marked handled.
            if (e.ChangedButton == MouseButton.Left)
                BreadcrumbControl.DisplayedNode = button.DataContext as IBreadcrumbNode;
            else if (e.ChangedButton == MouseButton.Right)
                ShowContextMenuForDataTreeNode(button.DataContext as DataTreeNode);

            e.Handled = true;
        }


        /// <summary>
        ///     Determine the correct ShowContextMenu method to call.
        /// </summary>
        public void ShowContextMenuForDataTreeNode(DataTreeNode node) {
            // Reflection calls ShowContextMenu<T> with T set to the runtime type of node.Item, so
            // the actions service is resolved for the concrete entity type. The name string must
            // match the private method, and the item must derive from DomainEntity.
            GenericsHelper.InvokeGenericMethod(GetType(), "ShowContextMenu", this, node.Item.GetType(), node.Item);
        }

        /// <summary>
        ///     Show the context menu that matches the selected row.
        /// </summary>
        /// <typeparam name="T">Piece of a route, which is normally a Stop or Event.</typeparam>
        /// <param name="entity">Selected item from route explorer.</param>
        private void ShowContextMenu<T>(T entity)
            where T : DomainEntity {
            var items = new List<IContextMenuItem>();
            var view = ServiceLocator.Current.GetInstance<IContextMenuView>();
            var list = new List<T>
            {
                entity
            };
            var actionsService = ServiceLocator.Current.GetInstance<IEntityActionsService<T>>();

            items.AddRange(actionsService.GetContextMenuItems(list, entity));

            // Allow subscribers a chance to add or manipulate the menu items.
            var contextMenuPayload = new ContextMenuOpeningPayload(list, items);
            // Subscribers receive these same lists and may change the items in place. Nothing is
            // published without a view model.
            if (ViewModel != null)
                ViewModel.DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>()
                    .Publish(contextMenuPayload);

            // An empty menu is never shown.
            if (items.Count <= 0)
                return;

            view.ViewModel.ContextMenuItems = items;
            view.Show();
        }

        /// <summary>
        ///     Return the correct caption for a given source type.
        /// </summary>
        /// <returns>Caption.</returns>
        private string CaptionForRootItem() {
            if (BreadcrumbControl.RootItemType == null)
                return string.Empty;

            // Route planning is a special case because even though the root item is a route
            // and we have no dropdown style breadcrumb control, the root item must have the
            // proper caption.
            if (BreadcrumbControl.RootItemType == typeof(Route) ||
                BreadcrumbControl.RootItemType == typeof(RouteTemplate))
                return Stop.EntityTypeAttributes.TitlePlural;

            // Only Route, RouteTemplate and Territory roots are supported; any other type throws.
            if (BreadcrumbControl.RootItemType != typeof(Territory))
                throw new NotImplementedException();

            // A one week cycle uses the route title. No session, a null CycleWeeks (read as 0), or
            // several weeks uses the territory week title.
            return PlanningSessionContext.Current.Session != null &&
                   PlanningSessionContext.Current.Session.CycleWeeks.GetValueOrDefault() == 1
                ? Route.EntityTypeAttributes.TitlePlural
                : TerritoryWeek.EntityTypeAttributes.TitlePlural;
        }

        /// <summary>
        /// The view model is the DataContext itself; setting it replaces the DataContext.
        /// </summary>
        public ExplorerViewModel ViewModel {
            get { return DataContext as ExplorerViewModel; }
            set { DataContext = value; }
        }

    }


}
