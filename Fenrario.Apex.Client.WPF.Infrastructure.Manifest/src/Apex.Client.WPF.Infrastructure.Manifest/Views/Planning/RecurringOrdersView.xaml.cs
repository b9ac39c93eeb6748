/*
 * Hosts a recurring-order EntityListView inside a placeholder and ties it to a
 * RecurringOrdersViewModel by handing over the list's view model. Context-menu openings from the
 * inner grid are re-published on the data store's local event aggregator, stamped with an optional
 * toolbar layout key. The inner list is initialized lazily, on the first Loaded event while the
 * view is visible. It is closed together with this view: the inner list first, then the view model
 * is disposed, then the base view. An optional Fit on Map toolbar button can be added on demand.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Data;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning
{
    /// <summary>
    /// Interaction logic for RecurringOrdersView.xaml
    /// </summary>
    public partial class RecurringOrdersView : BaseView
    {
        /// <summary>
        /// The same instance as OrdersListView; this typed field is used for the toolbar calls and
        /// for the lazy initialization.
        /// </summary>
        private EntityListView<RecurringOrder> _ordersMasterDetailView;
        /// <summary>
        /// Guards Initialize so it runs at most once, even when Loaded fires again after the view
        /// is re-parented.
        /// </summary>
        private bool _isMasterDetailViewInitialized;
        private bool _showFitOnMapMenuItem;

        public RecurringOrdersView(EntityListView<RecurringOrder> masterDetailView,  RecurringOrdersViewModel viewModel)
        {
            // The DataContext is set before InitializeComponent, so XAML bindings have a source
            // when they are created.
            ViewModel = viewModel;
            // The direct cast throws InvalidCastException if the list's view model does not
            // implement IRecurringOrderListViewModel.
            ViewModel.ListViewModel = (IRecurringOrderListViewModel)masterDetailView.ViewModel;
            ViewModel.TitleInfo.Title = Manifest.Resources.ProjectResources.UnassignedOrdersTitle;
            InitializeComponent();
            _ordersMasterDetailView = masterDetailView;
            // UnassignedsViewPlaceholder is created by InitializeComponent, so this line must come
            // after that call.
            UnassignedsViewPlaceholder.Content = masterDetailView;

            OrdersListView = masterDetailView;
            // The handler is attached for the life of the view; Close does not detach it.
            OrdersListView.EntityGridControl.EntityContextMenuOpening += EntityGridControl_ContextMenuOpening;
            Loaded += OnLoaded;
        }

        public RecurringOrdersViewModel ViewModel
        {
            get { return DataContext as RecurringOrdersViewModel; }
            set { DataContext = value; }
        }

        public IEntityListView<RecurringOrder> OrdersListView { get; set; }
        public Guid? ToolbarLayoutKey { get; set; }

        public bool ShowFitOnMapMenuItem
        {
            get
            {
                return _showFitOnMapMenuItem;
            }
            set
            {
                // Returns early when the value is unchanged, so repeated true assignments do not
                // insert duplicate buttons. Setting false only stores the flag and leaves any
                // button already added.
                if (_showFitOnMapMenuItem == value)
                    return;

                _showFitOnMapMenuItem = value;
                if (!value)
                    return;

                // Dynamically add menu item to toolbar
                var menuItem = EntityToolbar.CreateNonPurchaseableBarButton("FitOnMap",
                    Controls.Resources.EntityToolbar.FitOnMapCaption, Controls.Resources.EntityToolbar.PlotImage,
                    new KeyGesture(Key.P, ModifierKeys.Control), false,
                    "FitOnMapCommand", _ordersMasterDetailView.ViewModel);
                // The button is placed at the index of the first separator link, which puts it
                // just before that separator in the inner list's toolbar.
                var bic = _ordersMasterDetailView.GetBarItemLinks();
                var firstSeparator =
                    bic.ToList().FirstOrDefault(lnk => lnk is DevExpress.Xpf.Bars.BarItemLinkSeparator);
                var firstSeparatorIndex = bic?.IndexOf(firstSeparator) ?? 0;
                _ordersMasterDetailView.AddToolbarItemToIndex(menuItem, firstSeparatorIndex);
            }
        }

        #region Overrides of BaseView

        public override void Close()
        {
            // Closes the inner list before disposing the view model it was wired to.
            _ordersMasterDetailView.Close();
            ViewModel.Dispose();
            base.Close();
        }

        private void EntityGridControl_ContextMenuOpening(ContextMenuOpeningPayload args)
        {
            if (ToolbarLayoutKey != null)
            {
                // When a layout key is configured, it replaces the payload's key before
                // subscribers see it; otherwise the key set by the grid is kept.
                args.Key = ToolbarLayoutKey.GetValueOrDefault();
            }
            ViewModel.DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);
        }

        #endregion

        #region Private Methods

        private void OnLoaded(Object sender, RoutedEventArgs routedEventArgs)
        {
            // If the view is not visible when Loaded fires, initialization waits for a later
            // Loaded event.
            if (IsVisible && !_isMasterDetailViewInitialized)
            {
                // Initialize is called with a null argument.
                _ordersMasterDetailView.Initialize(null);
                _isMasterDetailViewInitialized = true;
            }
        }

        #endregion
    }
}
