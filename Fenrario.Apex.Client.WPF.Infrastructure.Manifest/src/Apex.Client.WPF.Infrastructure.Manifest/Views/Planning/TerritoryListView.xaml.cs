/*
 * A territory EntityListView with three optional hooks: a Fit on Map toolbar button added on
 * demand, a toolbar layout key stamped onto context-menu payloads, and a single callback run after
 * each selection change. Context-menu openings are published on the territory data store's local
 * event aggregator before the base handling runs. The callback is registered through SetActions
 * after construction.
 */
using System;
using System.Linq;
using System.Windows.Input;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Tools;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    public class TerritoryListView : EntityListView<Territory>
    {
        /// <summary>
        /// Starts as false, so the constructor's false assignment is ignored by the setter's early
        /// return and no button is added at construction.
        /// </summary>
        private bool _showFitOnMapMenuItem;
        /// <summary>
        /// Holds at most one callback; each SetActions call replaces the previous one.
        /// </summary>
        private Action _selectedItemsChanged;
        public TerritoryListView(IEntityListViewModel<Territory> viewModel, EntityGridControl<Territory> gridControl, 
            IApplicationStatusService statusService, IUnityContainer container, TerritoryListViewExporter exporter)
            : base(viewModel, gridControl, statusService, container, exporter)
        {
            ShowFitOnMapMenuItem = false;
        }

        public Guid? ToolbarLayoutKey { get; set; }
        public bool ShowFitOnMapMenuItem
        {
            get
            {
                return _showFitOnMapMenuItem;
            }
            set
            {
                // An unchanged value returns at once, so the button is inserted only on a
                // false-to-true change. Setting false does not remove a button already added.
                if (_showFitOnMapMenuItem == value)
                    return;

                _showFitOnMapMenuItem = value;
                if (!value)
                    return;

                // Dynamically add menu item to toolbar
                var menuItem = EntityToolbar.CreateNonPurchaseableBarButton("FitOnMap",
                    Controls.Resources.EntityToolbar.FitOnMapCaption, Controls.Resources.EntityToolbar.PlotImage, 
                    new KeyGesture(Key.P, ModifierKeys.Control), false,
                    "FitOnMapCommand", ViewModel);
                // The button goes at the index of the first separator among this view's bar item
                // links, which places it just before that separator.
                var bic = GetBarItemLinks();
                var firstSeparator =
                    bic.FirstOrDefault(lnk => lnk is DevExpress.Xpf.Bars.BarItemLinkSeparator);
                var firstSeparatorIndex = bic?.IndexOf(firstSeparator) ?? 0;
                AddToolbarItemToIndex(menuItem, firstSeparatorIndex);
            }
        }

        /// <summary>
        /// Passing null stops the selection notifications.
        /// </summary>
        public void SetActions(Action selectedItemsChanged)
        {
            _selectedItemsChanged = selectedItemsChanged;
        }

        protected override void EntityGridControl_ContextMenuOpening(ContextMenuOpeningPayload args)
        {
            if (ToolbarLayoutKey != null)
            {
                // The cast is safe because the null check just above confirms the nullable key has
                // a value.
                args.Key = (Guid)ToolbarLayoutKey;
            }
            var vm = ViewModel as TerritoryListViewModel;
            // When the view model is not a TerritoryListViewModel, the publish is skipped but the
            // base handling below still runs.
            vm?.DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);
            base.EntityGridControl_ContextMenuOpening(args);
        }

        protected override void SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            base.SelectionChanged(sender,e);
            // Runs after the base selection handling has finished, so the callback sees the result
            // of that handling.
            _selectedItemsChanged?.Invoke();
        }
    }
}
