/*
 * Hosts a master-detail view of unassigned order groups and their orders, and connects it to an
 * UnassignedsViewModel. The constructor makes the view model the DataContext and gives it the
 * master list's view model and a title. It then places the master-detail view in a placeholder,
 * forwards grid context-menu openings to the data store's local event aggregator, and fills the
 * start-date picker. The master-detail view is initialized on a Loaded event that finds the view
 * visible. Close shuts down the child view, then the view model, then the base.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Resources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    ///     Interaction logic for UnassignedsView.xaml
    /// </summary>
    public partial class UnassignedsView : BaseView
    {
        /// <summary>
        /// Injected child view, kept so OnLoaded can initialize it and Close can close it.
        /// </summary>
        private readonly EntityMasterDetailView<UnassignedOrderGroup, Order> _unassignedsMasterDetailView;
        /// <summary>
        /// Set once initialization has run, because Loaded can fire more than once in WPF.
        /// </summary>
        private bool _isMasterDetailViewInitialized;

        /// <summary>
        ///     Initializes an instance of the
        ///     Fenrario.Apex.Client.WPF.Infrastructure.Manifest.UnassignedsView class.
        /// </summary>
        public UnassignedsView(EntityMasterDetailView<UnassignedOrderGroup, Order> masterDetailView,
            UnassignedsViewModel viewModel)
        {
            // Set before InitializeComponent, so the XAML elements are built with this DataContext
            // already in place.
            ViewModel = viewModel;
            ViewModel.ListViewModel = masterDetailView.MasterListView.ViewModel;
            ViewModel.TitleInfo.Title = Manifest.Resources.ProjectResources.UnassignedOrdersTitle;

            // Named XAML elements such as UnassignedsViewPlaceholder and StartDatePicker are only
            // assigned here, so the lines below must follow it.
            InitializeComponent();

            _unassignedsMasterDetailView = masterDetailView;
            UnassignedsViewPlaceholder.Content = masterDetailView;
            UnassignedsListView = masterDetailView.MasterListView;

            // ReSharper disable once PossibleNullReferenceException
            UnassignedsListView.EntityGridControl.EntityContextMenuOpening += EntityGridControl_ContextMenuOpening;
            Loaded += OnLoaded;
            InitializeStartDatePicker();
        }

        /// <summary>
        ///     Gets or sets the Fenrario.Apex.Client.WPF.Infrastructure.Manifest.UnassignedsViewModel.
        /// </summary>
        public UnassignedsViewModel ViewModel
        {
            // Yields null if DataContext has been replaced by an object of another type.
            get { return DataContext as UnassignedsViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        ///     Gets the
        ///     Fenrario.Apex.Client.WPF.Infrastructure.Presentation.IEntityListView&lt;Fenrario.Apex.Client.Common.Core.Models.UnassignedOrderGroup&gt;
        ///     that is contained in the view.
        /// </summary>
        public IEntityListView<UnassignedOrderGroup> UnassignedsListView { get; set; }

        /// <summary>
        /// The child view is closed before the view model it feeds is disposed.
        /// </summary>
        public override void Close()
        {
            _unassignedsMasterDetailView.Close();
            ViewModel.Dispose();
            base.Close();
        }

        private void AddRelativeStartDate(RelativeDateTime time)
        {
            StartDatePicker.AddRelativeDate(time);
        }

        /// <summary>
        /// The calls below run in sequence, so this is the order in which the relative dates are
        /// added.
        /// </summary>
        private void InitializeStartDatePicker()
        {
            AddRelativeStartDate(RelativeDateTime.Today);
            AddRelativeStartDate(RelativeDateTime.Yesterday);
            AddRelativeStartDate(RelativeDateTime.BeginningThisWeek);
            AddRelativeStartDate(RelativeDateTime.BeginningLastWeek);
            AddRelativeStartDate(RelativeDateTime.OneWeekAgo);
            AddRelativeStartDate(RelativeDateTime.BeginningThisMonth);
            AddRelativeStartDate(RelativeDateTime.BeginningLastMonth);
            AddRelativeStartDate(RelativeDateTime.OneMonthAgo);
        }

        #region EventHandlers

        /// <summary>
        /// Passes the payload on unchanged, so subscribers to ExplorerEntityContextMenuOpeningEvent
        /// can react to the grid's menu.
        /// </summary>
        private void EntityGridControl_ContextMenuOpening(ContextMenuOpeningPayload args)
        {
            // ReSharper disable once PossibleNullReferenceException
            ViewModel.DataStore.LocalEventAggregator.GetEvent<ExplorerEntityContextMenuOpeningEvent>().Publish(args);
        }

        private void OnLoaded(object sender, RoutedEventArgs routedEventArgs)
        {
            // If the view loads while hidden, initialization waits for a later Loaded that finds
            // it visible.
            if (IsVisible && !_isMasterDetailViewInitialized)
            {
                _unassignedsMasterDetailView.Initialize(null);
                _isMasterDetailViewInitialized = true;
            }
        }

        #endregion
    }
}
