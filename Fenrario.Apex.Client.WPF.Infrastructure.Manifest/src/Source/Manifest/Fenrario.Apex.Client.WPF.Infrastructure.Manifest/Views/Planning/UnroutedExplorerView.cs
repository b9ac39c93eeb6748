/*
 * Explorer of territories for unrouted work: it keeps the title in step with the displayed
 * territory and accepts drops onto that territory. Dropped recurring orders or stops are added to
 * it by executing the AddUnrouted item from the matching drag-drop action set. When
 * AllowDragToOpen is set, a dropped list starting with a territory opens that territory's node
 * from the unrouted tree. CanDrop checks these three cases in order and shows or clears the box
 * indicator, while HandleDrop performs them.
 */
using System.Collections;
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    public class UnroutedExplorerView : ExplorerView<Territory>, ITitleBarContentView, ICloseableView
    {
        /// <summary>
        /// Supplies drag-drop actions for recurring orders dropped on a territory; the item with
        /// Territory.AddUnroutedMenuItemIdentifier is the one used.
        /// </summary>
        private RecurringOrderToTerritoryDragDropActions _recurringOrderContextMenuActions;
        /// <summary>
        /// Same role for dropped stops.
        /// </summary>
        private StopToTerritoryDragDropActions _stopContextMenuActions;

        public UnroutedExplorerView(IUnityContainer container, RecurringOrderToTerritoryDragDropActions recurringOrderContextMenuActions, StopToTerritoryDragDropActions stopContextMenuActions, UnroutedExplorerViewModel viewModel)
            : base(container, viewModel)
        {
            _recurringOrderContextMenuActions = recurringOrderContextMenuActions;
            _stopContextMenuActions = stopContextMenuActions;
            // Points detail-view resolution at the unrouted variant of the planning manifest view.
            DetailViewResolutionString = PlanningManifestView.UnroutedResolutionString;
        }

        /// <summary>
        /// Calls the base first, then sets the title override: a displayed territory yields the
        /// formatted unrouted title with that territory, no displayed node yields the plain
        /// unrouted title, and a displayed node whose item is not a Territory leaves the previous
        /// override in place.
        /// </summary>
        protected override void HandleDisplayedNodeChanged()
        {
            base.HandleDisplayedNodeChanged();
            if (ViewModel.DisplayedNode != null)
            {
                Territory territoryItem = ViewModel.DisplayedNode.Item as Territory;
                if (territoryItem != null)
                {
                    ViewModel.TitleOverride = string.Format(Planning.Resources.PlanningManifestView.UnroutedTitleFormat, territoryItem);
                }
            }
            else
            {
                ViewModel.TitleOverride = Planning.Resources.PlanningManifestView.UnroutedTitle;
            }
        }

        public override bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            var recurringOrders = dropObject.DropData as IEnumerable<RecurringOrder>;
            if (recurringOrders != null && ViewModel.DisplayedNode != null)
            {
                // The action set is built for a one-element target list holding the displayed
                // node's item plus the dropped orders; the drop is accepted only if the
                // AddUnrouted item exists and can execute.
                var item = _recurringOrderContextMenuActions.GetDragDropActions(new List<Territory> { ViewModel.DisplayedNode.Item as Territory }, recurringOrders.ToList())
                    .ContextMenuItems.FindMenuItem(Territory.AddUnroutedMenuItemIdentifier);
                if (item != null && item.CanExecute())
                {
                    DropIndicatorTool.ShowBoxDropIndicator(this);
                    return true;
                }
            }

            var stops = dropObject.DropData as IEnumerable<Stop>;
            if (stops != null && ViewModel.DisplayedNode != null)
            {
                // Same check for dropped stops, reached only when the data is not recurring orders
                // or their item cannot execute.
                var item = _stopContextMenuActions.GetDragDropActions(new List<Territory> { ViewModel.DisplayedNode.Item as Territory }, stops.ToList())
                    .ContextMenuItems.FindMenuItem(Territory.AddUnroutedMenuItemIdentifier);
                if (item != null && item.CanExecute())
                {
                    DropIndicatorTool.ShowBoxDropIndicator(this);
                    return true;
                }
            }

            // Only the first element is inspected: for example, a list of three territories is
            // accepted when the first has a node in the unrouted tree, whatever the other two are.
            if (AllowDragToOpen)
            {
                var items = dropObject.DropData as IList;
                if (items != null && items.Count > 0)
                {
                    var territoryData = ViewModel.DataStore as TerritoryDataStore;
                    if (items[0] is Territory && territoryData != null)
                    {
                        var node = territoryData.FindNodeForItemFromUnroutedTree(items[0] as DomainEntity);
                        if (node != null)
                        {
                            DropIndicatorTool.ShowBoxDropIndicator(this);
                            return true;
                        }
                    }
                }
            }

            DropIndicatorTool.ClearDragDropIndicator();
            return false;
        }

        /// <summary>
        /// Unlike CanDrop, every applicable branch runs, AddUnrouted items execute without
        /// rechecking CanExecute, and the territory case assigns the lookup result to DisplayedNode
        /// without the null check CanDrop makes.
        /// </summary>
        public override void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            var recurringOrders = dropObject.DropData as IEnumerable<RecurringOrder>;
            if (recurringOrders != null && ViewModel.DisplayedNode != null)
            {
                var item = _recurringOrderContextMenuActions.GetDragDropActions(new List<Territory> { ViewModel.DisplayedNode.Item as Territory }, recurringOrders.ToList())
                    .ContextMenuItems.FindMenuItem(Territory.AddUnroutedMenuItemIdentifier);
                item?.Execute();
            }

            var stops = dropObject.DropData as IEnumerable<Stop>;
            if (stops != null && ViewModel.DisplayedNode != null)
            {
                var item = _stopContextMenuActions.GetDragDropActions(new List<Territory> { ViewModel.DisplayedNode.Item as Territory }, stops.ToList())
                    .ContextMenuItems.FindMenuItem(Territory.AddUnroutedMenuItemIdentifier);
                item?.Execute();
            }

            if (AllowDragToOpen)
            {
                var items = dropObject.DropData as IList;
                if (items != null && items.Count > 0)
                {
                    var territoryData = ViewModel.DataStore as TerritoryDataStore;
                    if (items[0] is Territory && territoryData != null)
                    {
                        ViewModel.DisplayedNode = territoryData.FindNodeForItemFromUnroutedTree(items[0] as DomainEntity);
                    }
                }
            }
        }

        /// <summary>
        /// Contributes no extra title-bar content.
        /// </summary>
        object ITitleBarContentView.TitleBarContent
        {
            get { return null; }
        }
    }
}
