using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Events;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Geocoder.ViewModels;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Views
{
    /// <summary>
    /// Interaction logic for GeocoderLocationListView.xaml
    /// </summary>
    public partial class GeocoderLocationListView : BaseView
    {
        // The service location list view.
        private EntityListView<ServiceLocation> _serviceLocationListView;
    
        private IApplicationStatusService _statusService;
        private IUnityContainer _container;
        private GeocoderViewSettings _viewSettings;

		/// <summary>
        /// Initializes a new instance of the <see cref="GeocoderLocationListView" /> class.
        /// </summary>
        public GeocoderLocationListView()
        {
            this.InitializeComponent();
            
            // Resolution and the event subscription happen only at run time; in the designer every
            // field stays null.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                this.InitializeControl();
				
				// Paired with the Unsubscribe in Close. _eventAggregator is looked up from the
				// locator on each access, so both calls must reach the same registered aggregator
				// instance.
				_eventAggregator.GetEvent<NavigateServiceLocationsEvent>().Subscribe(NavigateServiceLocationsEventHandler);
			}
        }

        /// <summary>
        /// Gets the service location view model.
        /// </summary>
        /// <value>The service location view model.</value>
        public ServiceLocationEntityListViewModel ServiceLocationViewModel
        {
            get
            {
				// This is the inner list view's DataContext, not this view's own. It is null if
				// that DataContext is not a ServiceLocationEntityListViewModel.
				return _serviceLocationListView.DataContext as ServiceLocationEntityListViewModel;
            }
        }

        /// <summary>
        /// Refreshes the specified args.
        /// </summary>
		/// <param name="args">The args.</param>
        public void Refresh(LocationUpdatedEventArgs args)
        {
			_serviceLocationListView.EntityGridControl.RefreshData();
        }
        
		/// <summary>
        /// Responsible for releasing any resources that is held by this view.
        /// </summary>
        public override void Close()
        {
            base.Close();

            // Save their layouts to persistent storage
            _viewSettings.ServiceLocationViewLayoutXML = _serviceLocationListView.EntityGridControl.GetLayoutXML();

            _serviceLocationListView.Close();
			
			_eventAggregator.GetEvent<NavigateServiceLocationsEvent>().Unsubscribe(NavigateServiceLocationsEventHandler);
            _statusService.UnregisterView(this);
        }

        /// <summary>
        /// Initializes the control.
        /// </summary>
        private void InitializeControl()
        {
            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _viewSettings = _container.Resolve<GeocoderViewSettings>();
            _statusService = _container.Resolve<IApplicationStatusService>();
            EntityGridControl<ServiceLocation> serviceLocationGridControl = _container.Resolve<EntityGridControl<ServiceLocation>>();
            // Single selection keeps one focused row, which the Next/Previous navigation moves by
            // FocusedRowHandle.
            serviceLocationGridControl.MultiSelect = false;
            serviceLocationGridControl.ShowTotalSummary = false;
            IEntityListViewExporter<ServiceLocation> serviceLocationViewExporter = _container.Resolve<IEntityListViewExporter<ServiceLocation>>();
            ServiceLocationEntityListViewModel serviceLocationListViewModel = _container.Resolve<ServiceLocationEntityListViewModel>();
            serviceLocationListViewModel.CurrentServiceLocationContentChanged += new EventHandler(this.ServiceLocationViewModel_CurrentServiceLocationContentChanged);
            serviceLocationListViewModel.EntitiesChanged += OnEntitiesChanged;

            _serviceLocationListView = new EntityListView<ServiceLocation>(serviceLocationListViewModel, serviceLocationGridControl, _statusService, _container, serviceLocationViewExporter);
            // The first row is not focused automatically. OnEntitiesChanged focuses row 0 only
            // when items are added.
            _serviceLocationListView.AutoSelectFirstItem = false;
            _serviceLocationListView.EntityGridControl.ItemsSource = (System.Collections.IEnumerable)serviceLocationListViewModel.ItemsSource;
            // This handler can cancel a layout refresh, such as a sort, when the current location
            // should not be left.
            _serviceLocationListView.EntityGridControl.View.BeforeLayoutRefresh += ServiceLocationListView_BeforeLayoutRefresh;

            // Restore previous layout
            _serviceLocationListView.EntityGridControl.RestoreLayoutFromXML(_viewSettings.ServiceLocationViewLayoutXML, true);
            (this.FindName("ServiceLocationGridPlaceHolder") as ContentControl).Content = _serviceLocationListView;
        }
		
		/// <summary>
        /// Called when [entities changed].
        /// </summary>
        /// <param name="sender">The sender object.</param>
        /// <param name="args">The <see cref="CollectionChangedEventArgs{ServiceLocation}" /> instance containing the event data.</param>
        private void OnEntitiesChanged(object sender, CollectionChangedEventArgs<ServiceLocation> args)
        {            
            // Only additions that contain items move focus. Removals and empty additions leave the
            // focused row where it is.
            if (args.ChangeType == CollectionChangedType.Added && args.Items.Count > 0)
            {
                // Focus on the first service location
                _serviceLocationListView.EntityGridControl.View.FocusedRowHandle = 0;
            }
		}

        /// <summary>
        /// Handles the BeforeLayoutRefresh event of the ServiceLocationListView control.
        /// </summary>
        /// <param name="sender">The object where the event handler is attached.</param>
        /// <param name="args">The <see cref="CancelRoutedEventArgs"/> instance containing the event data.</param>
        private void ServiceLocationListView_BeforeLayoutRefresh(object sender, CancelRoutedEventArgs args)
        {
            // If current service location changed, before changing to a new selected object
            // Shows a confirmation message. Cancel the sorting if users becomes uneasy.
            // Otherwise let the grid control handle the property changed.
            if (ServiceLocationViewModel != null)
            {
                // Cancel becomes true when the view model refuses to leave the current location,
                // so the refresh is blocked and the focus stays. With no view model, the refresh
                // proceeds.
                args.Cancel = !ServiceLocationViewModel.ShouldChangeToAnotherLocation();
            }
        }


        /// <summary>
        /// Handler for when the current service location changed.
        /// </summary>
        /// <param name="sender">The sender <see cref="object" />.</param>
        /// <param name="e">The <see cref="EventArgs" /> object that describes the current service location changed event.</param>
        private void ServiceLocationViewModel_CurrentServiceLocationContentChanged(object sender, EventArgs e)
        {
            // Refresh service location items source.
            _serviceLocationListView.Refresh(this.ViewModel.CurrentServiceLocation);
        }
        
        /// <summary>
        /// Event handler for when service location navigation event is published
        /// </summary>
        /// <param name="type">ServiceLocationNavigationType</param>
        private void NavigateServiceLocationsEventHandler(ServiceLocationNavigationType type)
        {
            int currentRowHandle = _serviceLocationListView.EntityGridControl.TableView.FocusedRowHandle;
            // The row handle is converted to its visible position, because only the visible index
            // can be compared with the count.
            int currentFocusedRowIndex = _serviceLocationListView.EntityGridControl.GetRowVisibleIndexByHandle(currentRowHandle);

            //TotalItemCount considers grid filters whereas, Count considers total count, search count
            int totalRecordsCount = _serviceLocationListView.ViewModel.TotalItemCount;

            if (type == ServiceLocationNavigationType.Next)
            {
                // Example with 5 rows: visible index 4 fails 4 < 4, so Next wraps to the first
                // row. At index 0, Previous wraps to the last row.
                if (currentFocusedRowIndex < totalRecordsCount - 1)
                {
                    _serviceLocationListView.EntityGridControl.TableView.MoveNextRow();
                }
                else // cycle
                {
                    _serviceLocationListView.EntityGridControl.TableView.MoveFirstRow();
                }
            }
            else if (type == ServiceLocationNavigationType.Previous)
            {
                if (currentFocusedRowIndex > 0)
                {
                    _serviceLocationListView.EntityGridControl.TableView.MovePrevRow();
                }
                else // cycle
                {
                    _serviceLocationListView.EntityGridControl.TableView.MoveLastRow();
                }
            }
        }

        /// <summary>
        /// View Model for this view
        /// </summary>
        public GeocoderLocationListViewModel ViewModel
        {
            get { return DataContext as GeocoderLocationListViewModel; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Gets the event aggregator instance for publishing/subscribing events
        /// </summary>
        private IEventAggregator _eventAggregator
        {
            get
            {
                // Resolved on every access rather than cached.
                return ServiceLocator.Current.GetInstance<IEventAggregator>();
            }
        }

    }
}
