using System;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class TerritoryExplorerView : ExplorerView<Territory>
    {        
        /// <summary>
        /// Detail view key used when the planning session has exactly one cycle week.
        /// </summary>
        public static string OneWeekSessionTerritoryExplorerView = "OneWeekSessionTerritoryExplorerView";

        protected IEventAggregator _eventAggregator;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="container"></param>
        /// <param name="viewModel"></param>
        public TerritoryExplorerView(
            IUnityContainer container,
            ExplorerViewModel<Territory> viewModel
            ) : base(container, viewModel)
        {
            _eventAggregator = container.Resolve<IEventAggregator>();
            // Paired with the Unsubscribe in Close.
            _eventAggregator.GetEvent<TerritoryDisplayNodeUpdatedEvent>().Subscribe(HandleTerritoryDisplayNodeUpdatedEvent);

            // Set here so the key matches the current session before the first displayed-node
            // change.
            UpdateDetailViewResolutionString();
        }

        /// <summary>
        /// Determines if an drag object can be dropped on the Explorer View
        /// </summary>
        /// <param name="dropPoint">point where the mouse button was released during the drag and drop operation</param>
        /// <param name="dropObject">holder object that carries the dragged object</param>
        /// <returns>true if the drop is supported otherwise false</returns>
        public override bool CanDrop(Point dropPoint, DropObject dropObject)
        {            
            // Drops the base view accepts take precedence; the case below applies only when
            // AllowDragToOpen is set.
            if (base.CanDrop(dropPoint, dropObject))
            {
                return true;
            }

            if (AllowDragToOpen)
            {
                var dragObjects = dropObject.DropData as System.Collections.IList;
                if (dragObjects != null && dragObjects.Count > 0)
                {
                    // Only the first dragged item decides; it is accepted only when the data store
                    // already has a node for it.
                    var routeOrTimeUnit = dragObjects[0];                    

                    if (routeOrTimeUnit is Route || routeOrTimeUnit is TerritoryTimeUnit)
                    {
                        if (ViewModel.DataStore.FindNodeForItem(routeOrTimeUnit as DomainEntity) != null)
                        {                        
                            DropIndicatorTool.ShowBoxDropIndicator(this);
                            return true;
                        }
                    }
                }
            }

            // Clears any indicator left by an earlier CanDrop on this view once the drop is
            // refused.
            DropIndicatorTool.ClearDragDropIndicator();

            return false;
        }

        /// <summary>
        /// Handler called when an drag object is dropped on the Explorer View
        /// </summary>
        /// <param name="dropPoint">point where the mouse button was released during the drag and drop operation</param>
        /// <param name="dropObject">holder object that carries the dragged object</param>
        public override void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            base.HandleDrop(dropPoint, dropObject);
           
            if (AllowDragToOpen)
            {
                var dragObjects = dropObject.DropData as System.Collections.IList;
                if (dragObjects != null && dragObjects.Count > 0)
                {
                    var routeOrTimeUnit = dragObjects[0];

                    if (routeOrTimeUnit is Route || routeOrTimeUnit is TerritoryTimeUnit)
                    {
                        // Opens the node for the first dragged Route or TerritoryTimeUnit; any
                        // other dragged items are ignored.
                        ViewModel.DisplayedNode = ViewModel.DataStore.FindNodeForItem(routeOrTimeUnit as DomainEntity);
                    }
                }
            }
        }

        public override void Close()
        {
            _eventAggregator.GetEvent<TerritoryDisplayNodeUpdatedEvent>().Unsubscribe(HandleTerritoryDisplayNodeUpdatedEvent);

            base.Close();
        }

        protected override void HandleDisplayedNodeChanged()
        {
            // Refreshed first, because the session's cycle weeks may have changed and the checks
            // below compare against this key.
            UpdateDetailViewResolutionString();

            bool isWeekTimeUnit = false;
            bool isMultiWeekTimeUnit = false;
            bool hasRouteChildren = false;
            
            if (ViewModel.DisplayedNode != null)
            {
                // A displayed Territory node counts as the week level; children with no item are
                // left out of the checks below.
                isWeekTimeUnit = ViewModel.DisplayedNode.ItemType == typeof (Territory);

                var children = ViewModel.DisplayedNode.Children.Where(n => n.Item != null).ToList();
                isMultiWeekTimeUnit = children.Any(n => n.ItemType == typeof(TerritoryWeek));
                hasRouteChildren = children.Any(n => n.ItemType == typeof(Route));
            }

            if (isWeekTimeUnit)
            {
                // && binds tighter than ||, so each pair is tested together: TerritoryWeek
                // children under the one-week key, or Route children under the default key.
                if (isMultiWeekTimeUnit && DetailViewResolutionString == OneWeekSessionTerritoryExplorerView ||
                    hasRouteChildren && DetailViewResolutionString == ExplorerView<Territory>.DefaultDetailViewResolutionString)
                {
                    // Do not do the base handling. Doing the base handling undirties the view and updates the ui
                    // which means we will have to redirty it in TerritoryExplorerDetailViewModel.FolderNavigationUpdatedEventHandler
                    // and refresh the ui again. Undertie then redirty then refresh ui causes unnecessary ui flicker from transitioning
                    // to white screen and reloading the child data.
                    return;
                }                
            }

            base.HandleDisplayedNodeChanged();

            // Toolbars are hidden only when no node is displayed in a one-week session.
            if (ViewModel.DisplayedNode == null && 
                DetailViewResolutionString == OneWeekSessionTerritoryExplorerView)
            {
                ShowToolbars = false;
            }
            else
            {
                ShowToolbars = true;
            }
        }

        private void UpdateDetailViewResolutionString()
        {
            // A CycleWeeks of exactly 1 selects the one-week view; no session or any other count
            // selects the default view.
            if (PlanningSessionContext.Current.Session != null &&
                PlanningSessionContext.Current.Session.CycleWeeks == 1)
            {
                DetailViewResolutionString =  OneWeekSessionTerritoryExplorerView;
            }
            else
            {
                DetailViewResolutionString = ExplorerView<Territory>.DefaultDetailViewResolutionString;
            }
        }

        private void HandleTerritoryDisplayNodeUpdatedEvent(object o)
        {
            IDataTreeNode node = ViewModel.DisplayedNode;
            // Does nothing when no node is displayed.
            if (node != null)
            {                
                // Assigns the current node again and reruns the change handling so the detail view
                // refreshes for the same node.
                ViewModel.DisplayedNode = node;
                HandleDisplayedNodeChanged();
            }
        }
    }
}
