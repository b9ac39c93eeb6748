/*
 * Hosts a Territory grid bound to the view model's FilteredTerritories inside the XAML element
 * ConsideredTerritoriesGrid, and mirrors the grid's selection into the view model's
 * SelectedFilteredTerritories collection. The constructor gets the Unity container outside design
 * mode and listens for DataContext changes. A change to a SuggestTerritoryViewModel triggers
 * InitializeControl, which resolves a new grid, binds it and subscribes to its SelectionChanged.
 * Every selection change then rebuilds the view-model collection from the grid's SelectedItems.
 * Selection flows one way here, from grid to view model.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    using DevExpress.Xpf.Grid;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;

    /// <summary>
    /// Interaction logic for SuggestTerritorySelectedTerritoriesView.xaml
    /// </summary>
    public partial class SuggestTerritorySelectedTerritoriesView : BaseView
    {
        #region members

        private readonly IUnityContainer _container;
        private EntityGridControl<Territory> _consideredTerritoriesGrid;

        #endregion

        #region constructors

        /// <summary>
        /// Basic Constructor
        /// </summary>
        public SuggestTerritorySelectedTerritoriesView()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Left null in the designer; InitializeControl resolves from it, so it only works
                // at runtime.
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            }
            InitializeComponent();

            // Subscribed after InitializeComponent, so only DataContext changes after the XAML
            // loads build the grid.
            DataContextChanged += SuggestTerritorySelectedTerritoriesView_DataContextChanged;
        }
        #endregion

        #region Properties

        /// <summary>
        /// ViewModel property. This instance is bound to the DataContext
        /// </summary>
        public SuggestTerritoryViewModel ViewModel
        {
            // Returns null when the DataContext is not a SuggestTerritoryViewModel; the selection
            // handler relies on it being non-null.
            get { return DataContext as SuggestTerritoryViewModel; }
            set { DataContext = value; }
        }

        #endregion

        #region event handlers

        /// <summary>
        /// Handles everything that needs to be updated when data context changes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SuggestTerritorySelectedTerritoriesView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Other DataContext values, including null, keep the existing grid and its
            // subscription.
            if (DataContext is SuggestTerritoryViewModel)
            {
                InitializeControl();
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Creates EntityGridControls
        /// </summary>
        private void InitializeControl()
        {
            // The named XAML element is used without a null check, so it must exist in the markup
            // or the last line throws.
            ContentControl gridContentControl = ConsideredTerritoriesGrid;
            // A fresh grid is resolved on each qualifying DataContext change, and the handlers
            // below attach to that new instance.
            _consideredTerritoriesGrid = _container.Resolve<EntityGridControl<Territory>>();
            _consideredTerritoriesGrid.DataContext = DataContext;
            _consideredTerritoriesGrid.PopulateGridColumns();
            // FilteredTerritories is a property path resolved against the view model set as
            // DataContext just above.
            _consideredTerritoriesGrid.SetItemsSourceBinding("FilteredTerritories");
            _consideredTerritoriesGrid.SetDataBindings();
            _consideredTerritoriesGrid.ShowDefaultContextMenuItems = false;
            _consideredTerritoriesGrid.AllowDragDrop = false;
            _consideredTerritoriesGrid.SelectionChanged += ConsideredTerritoriesOnGridSelectionChanged; //only the grid has a selection changed event handler
            gridContentControl.Content = _consideredTerritoriesGrid;
        }

        /// <summary>
        /// Synchronizes SelectedFilteredTerritories to considered territories selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConsideredTerritoriesOnGridSelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            // Precondition: DataContext is still a SuggestTerritoryViewModel, otherwise ViewModel
            // is null and the Clear call throws.
            if (this._consideredTerritoriesGrid != null)
            {
                // Clear-then-refill instead of diffing. With rows A and B selected and C added,
                // observers see a reset followed by three additions: A, B, C.
                ViewModel.SelectedFilteredTerritories.Clear();
                // The foreach casts each selected item to Territory, which holds because the grid
                // is typed to Territory.
                foreach (Territory territory in this._consideredTerritoriesGrid.SelectedItems)
                {
                    ViewModel.SelectedFilteredTerritories.Add(territory);
                }
            }
        }

        #endregion
    }
}
