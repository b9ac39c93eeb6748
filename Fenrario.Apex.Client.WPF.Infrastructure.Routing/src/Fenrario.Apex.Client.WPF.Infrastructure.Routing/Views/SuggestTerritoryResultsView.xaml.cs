/*
 * Builds a RecurringOrder grid in code, binds it to the view model's InsertionResults, and places
 * it in the XAML ContentControl named SuggestTerritoryResults. The constructor fetches the Unity
 * container from the service locator outside the designer and listens for DataContext changes.
 * Each change to a SuggestTerritoryViewModel runs InitializeControl, which resolves a new grid and
 * column descriptor list, configures them and replaces the placeholder's content. Drag-drop,
 * default context menu items and the total summary row are turned off.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Views
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;

    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;

    using DevExpress.Xpf.Grid;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
    using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
    using Fenrario.Apex.Client.WPF.Foundation.Views;
    using Fenrario.Apex.Client.WPF.Infrastructure.Routing.ViewModels;

    /// <summary>
    /// Interaction logic for SuggestTerritoryResultsView.xaml
    /// </summary>
    public partial class SuggestTerritoryResultsView : BaseView
    {
        #region members

        private readonly IUnityContainer _container;
        private EntityGridControl<RecurringOrder> _acceptedResultsGrid;

        #endregion

        #region constructors

        /// <summary>
        /// Basic Constructor
        /// </summary>
        public SuggestTerritoryResultsView()
        {
            // In the designer _container stays null, and InitializeControl dereferences it, so
            // grid building only works at runtime.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            }
            InitializeComponent();

            // Attached after InitializeComponent, so a DataContext assigned while the XAML loads
            // does not build the grid; only later changes do.
            DataContextChanged += SuggestTerritoryResultsView_DataContextChanged;
        }
        #endregion

        #region methods

        /// <summary>
        /// Creates the EntityGridControl for the grids
        /// </summary>
        private void InitializeControl()
        {
            // initialize and configure the accepted results grid
            ContentControl gridContentControl = FindName("SuggestTerritoryResults") as ContentControl;
            _acceptedResultsGrid = _container.Resolve<EntityGridControl<RecurringOrder>>();
            RecurringOrderPropertyDescriptorList acceptedSuggestionsEntityPropertyDescriptorList = _container.Resolve<RecurringOrderPropertyDescriptorList>();

            // Given the view model explicitly so the InsertionResults binding resolves before the
            // grid joins the visual tree.
            _acceptedResultsGrid.DataContext = DataContext;
            // The descriptor list has to be assigned before PopulateGridColumns, which runs next.
            _acceptedResultsGrid.EntityPropertyDescriptorList = acceptedSuggestionsEntityPropertyDescriptorList;

            _acceptedResultsGrid.PopulateGridColumns();
            // InsertionResults is a property path on the view model, not on this view.
            _acceptedResultsGrid.SetItemsSourceBinding("InsertionResults");
            _acceptedResultsGrid.SetDataBindings();
            _acceptedResultsGrid.ShowDefaultContextMenuItems = false;
            _acceptedResultsGrid.TableView.ShowTotalSummary = false;
            _acceptedResultsGrid.AllowDragDrop = false;

            // Without the placeholder the grid is still built and bound but never shown.
            if (gridContentControl != null)
            {
                gridContentControl.Content = _acceptedResultsGrid;
            }
        }

        /// <summary>
        /// Invoked in response to the DataContext change
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SuggestTerritoryResultsView_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Any other DataContext, including null, leaves the current grid untouched.
            if (DataContext is SuggestTerritoryViewModel)
            {
                InitializeControl();
            }

        }

        #endregion
    }
}
