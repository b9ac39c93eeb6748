/*
 * Adapts the generic territory explorer into a browser for recurring orders grouped by territory.
 * Each time the displayed node changes, the view model's title is rebuilt from the node's
 * territory. Drag and drop goes through the territory data store's recurring-order tree: dropping
 * a territory onto the view jumps to that territory's node, and dropped recurring-order
 * collections go to the entity-action helper.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using System.Collections;
using System.Collections.Generic;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    public class RecurringOrdersOnTerritoryExplorerView : ExplorerView<Territory>, ITitleBarContentView, ICloseableView
    {
        public RecurringOrdersOnTerritoryExplorerView(IUnityContainer container, RecurringOrdersOnTerritoryExplorerViewModel viewModel)
            : base(container, viewModel)
        {
            // Tells the base explorer which detail view to resolve for the selected node.
            DetailViewResolutionString = PlanningManifestView.RecurringOrdersOnTerritoryResolutionString;
        }

        protected override void HandleDisplayedNodeChanged()
        {
            // The base handling runs first, so ViewModel.DisplayedNode already holds the new node
            // when the title is chosen.
            base.HandleDisplayedNodeChanged();

            if (ViewModel.DisplayedNode != null)
            {
                // A node whose item is not a Territory leaves TitleOverride as it was; it does not
                // fall back to the generic title.
                Territory territory = ViewModel.DisplayedNode.Item as Territory;

                if (territory != null)
                {
                    // The territory object itself is the format argument, so the text shown is
                    // whatever its ToString produces.
                    ViewModel.TitleOverride = string.Format(Planning.Resources.PlanningManifestView.RecurringOrderTitleFormat,
                                                            territory);
                }
            }
            else
            {
                ViewModel.TitleOverride = Planning.Resources.PlanningManifestView.RecurringOrderTitle;
            }
        }

        public override bool CanDrop(Point dropPoint, DropObject dropObject)
        {
            // Recurring-order collections are refused as drop targets here, and the indicator is
            // not touched on this path.
            if (dropObject.DropData is IEnumerable<RecurringOrder>)
            {
                return false;
            }

            if (AllowDragToOpen)
            {
                IList items = dropObject.DropData as IList;

                // Only the first element of a dropped list is checked: for a list of territories A
                // and B, only A decides the outcome.
                if (items != null && items.Count > 0 && items[0] is Territory)
                {
                    TerritoryDataStore store = ViewModel.DataStore as TerritoryDataStore;
                    if (store != null)
                    {
                        // Accepts the drop only when the territory already has a node in the
                        // recurring-order tree; a territory with no node clears the indicator and
                        // returns false.
                        if (store.FindNodeForItemFromRecurringOrderTree(items[0] as DomainEntity) != null)
                        {
                            DropIndicatorTool.ShowBoxDropIndicator(this);
                            return true;
                        }
                    }
                }
            }
            // Reached by every rejected case after the recurring-order check, so a stale box
            // indicator from an earlier hover is removed.
            DropIndicatorTool.ClearDragDropIndicator();
            return false;
        }

        public override void HandleDrop(Point dropPoint, DropObject dropObject)
        {
            if (dropObject.DropData is IEnumerable<RecurringOrder>)
            {
                // Recurring-order collections are handed to the entity-action machinery keyed by
                // Territory. Execution then still continues into the drag-to-open block below.
                EntityActionsHelper.ExecuteDropUsingEntityActions<Territory>(dropObject);
            }

            if (AllowDragToOpen)
            {
                IList items = dropObject.DropData as IList;

                if (items != null && items.Count > 0)
                {
                    TerritoryDataStore store = ViewModel.DataStore as TerritoryDataStore;
                    // Repeats the CanDrop test on the first item, then moves the explorer to the
                    // matching node. If no node is found, DisplayedNode becomes null, and the
                    // title becomes the generic recurring-order title.
                    if (items[0] is Territory && store != null)
                    {
                        ViewModel.DisplayedNode = store.FindNodeForItemFromRecurringOrderTree(items[0] as DomainEntity);
                    }
                }
            }
        }

        object ITitleBarContentView.TitleBarContent
        {
            // The view puts no extra content in the title bar.
            get { return null; }
        }
    }
}
