using System.Collections.Generic;
using System.Windows;
using DevExpress.Xpf.Bars;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using System.Diagnostics.CodeAnalysis;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// This is the RouteNoteView user control.
    /// </summary>
    public partial class RouteNotesView : BaseView, IDragDropView
    {
        /// <summary>
        /// Initializes a new instance of the RouteNoteView class.
        /// </summary>
        /// <param name="viewModel">The viewModel defining the View.</param>
        /// <param name="routeNotesListView">The List View for Notes on this Route.</param>
        public RouteNotesView(RouteNotesViewModel viewModel, IEntityListView<RouteNote> routeNotesListView)
        {
            // The view model is assigned first because the title and ListViewModel lines read it
            // back through DataContext. Setting it before InitializeComponent lets the bindings
            // see it.
            ViewModel = viewModel;
            ViewModel.TitleInfo.Title = ProjectResources.RouteNotesTitle;

            // Do not auto select the first item in the Grid
            routeNotesListView.AutoSelectFirstItem = false;
            routeNotesListView.EntityGridControl.EntityContextMenuOpening += EntityContextMenuOpeningHandler;

            ViewModel.ListViewModel = routeNotesListView.ViewModel;

            InitializeComponent();

            var toolbarItems = new List<BarItem>();
            // TryFindResource returns null for a missing key, so each toolbar item is optional
            // here.
            object unacknowledgedOnlyBarItem = TryFindResource("UnacknowledgedOnlyBarItem");
            if (unacknowledgedOnlyBarItem != null)
            {
                toolbarItems.Add(unacknowledgedOnlyBarItem as BarItem);
            }
            // The key is checked with TryFindResource before FindResource, because FindResource
            // throws when the key is absent.
            if (TryFindResource("RouteFilterBarItem") != null)
            {
                toolbarItems.Add(FindResource("RouteFilterBarItem") as BarItem);
            }
            
            // The list can be empty when neither resource is defined.
            routeNotesListView.AddToolbarItems(toolbarItems);

            ListViewContainer.Content = routeNotesListView;
        }

        public override void Close()
        {
            base.Close();

            // The list view was passed in from outside, so it is closed explicitly after the base
            // view.
            if (ListViewContainer.Content is IEntityListView<RouteNote> view)
                view.Close();
        }

        /// <summary>
        /// Gets the ViewModel for this View.
        /// </summary>
        public RouteNotesViewModel ViewModel
        {
            get { return DataContext as RouteNotesViewModel; }
            set { DataContext = value; }
        }

        #region Private Functions

        /// <summary>
        /// The explorer is requesting additional context menu items and subscribed in here.
        /// </summary>
        private void EntityContextMenuOpeningHandler(ContextMenuOpeningPayload e)
        {
            // Only Items and MenuItems of the incoming payload are passed on, inside a fresh
            // payload.
            ContextMenuOpeningPayload args = new ContextMenuOpeningPayload(e.Items, e.MenuItems);
            ViewModel.DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);
        }
        #endregion

        #region IDragDropView methods

        /// <summary>
        /// Determines whether the point where the drag started contains an item that can be dragged
        /// </summary>
        /// <param name="dragPoint">The location where the drag started.</param>
        /// <returns>true if the drag can be processed, false otherwise.</returns>
        public bool CanDrag(Point dragPoint)
        {
            // This view only accepts drops and never starts a drag.
            return false;
        }

        /// <summary>
        /// Gets the object at the drag location.
        /// </summary>
        /// <param name="dragPoint">The location where the drag started.</param>
        /// <returns>The object being dragged.</returns>
        public DropObject GetDragItem(Point dragPoint)
        {
            return null;
        }

        /// <summary>
        /// Determines whether the drop can happen at the indicated point.
        /// </summary>
        /// <param name="dropPoint">The current drop point.</param>
        /// <param name="dropObject">The drop object associated for this drag.</param>
        /// <returns>true if we can drop, false otherwise.</returns>
        public bool CanDrop(Point dropPoint, DropObject dropObject)
        {

            // The drop is accepted only for exactly one Route known to the data store. Rejecting
            // clears the indicator so a box shown earlier does not linger.
            var drops = dropObject.DropData as System.Collections.IList;
            if (drops != null && drops.Count == 1 && drops[0] is Route && ViewModel.DataStore.FindNodeForItem(drops[0] as Route) != null)
            {
                DropIndicatorTool.ShowBoxDropIndicator(this);
                return true;
            }

            DropIndicatorTool.ClearDragDropIndicator();
            return false;
        }

        /// <summary>
        /// Called when the drag leaves the drop area. Clean up any artifacts that need to be removed left behind from showing the drop indicator during CanDrop.
        /// </summary>
        public void DragExit()
        {
            DropIndicatorTool.ClearDragDropIndicator();
        }
        /// <summary>
        /// Called when the mouse is dropped on the view.
        /// </summary>
        /// <param name="dropPoint">The point where the drop occocured.</param>
        /// <param name="dropObject">The drop object associated for this drag.</param>
        public void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            // Only the count and type checks are repeated here, not the data store lookup.
            var drops = dropObject.DropData as System.Collections.IList;
            if (drops != null && drops.Count == 1 && drops[0] is Route)
            {
                ViewModel.Populate(drops[0] as Route);
            }
        }

        /// <summary>
        /// Called when the mouse is hovering over a view. This is an opportunity to show any drop visual aids.
        /// </summary>
        /// <param name="dropPoint">The point where the drop occocured.</param>
        /// <param name="dropObject">The drop object associated for this drag.</param>
        public void DragHover(Point dropPoint, DropObject dropObject)
        {
        }

        #endregion
    }
}
