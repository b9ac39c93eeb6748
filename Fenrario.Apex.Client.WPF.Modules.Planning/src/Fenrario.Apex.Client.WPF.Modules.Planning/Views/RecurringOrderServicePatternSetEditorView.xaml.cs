using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using ManipulationError = Fenrario.Apex.Client.Common.Core.Models.ManipulationResult.ManipulationError;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for RecurringOrderServicePatternSetEditorView.xaml
    /// </summary>
    public partial class RecurringOrderServicePatternSetEditorView : IRecurringOrderServicePatternSetEditorView
    {
        #region Fields

        private IUnityContainer _container;

        private EntityGridControl<ServicePattern> _gridControl;

        #endregion

        #region Constructors

        public RecurringOrderServicePatternSetEditorView(RecurringOrderServicePatternSetEditorViewModel viewModel)
        {
            InitializeComponent();

            _container = ServiceLocator.Current.GetInstance<IUnityContainer>();
            _gridControl = _container.Resolve<EntityGridControl<ServicePattern>>();
            _gridControl.DataContext = viewModel;
            _gridControl.SetDataBindings();
            _gridControl.SetItemsSourceBinding("ServicePatterns");
            //Disable MultiSelect and custom context menu for now.
            //Bug in EntityGridControl is preventing assigning to more than one order at the same time if we allow multiselect.
            _gridControl.MultiSelect = false;
            _gridControl.ShowDefaultContextMenuItems = false;
            _gridControl.AllowDragDrop = false;
            _gridControl.TableView.ShowAutoFilterRow = false;
            _gridControl.TableView.AllowFixedColumnMenu = false;
            _gridControl.TableView.AllowColumnFiltering = false;
            _gridControl.TableView.AllowGrouping = false;
            _gridControl.TableView.AllowMoveColumnToDropArea = false;
            _gridControl.TableView.AllowColumnMoving = false;
            _gridControl.MouseDoubleClick += ServicePatternsGridMouseDoubleClick;
            _gridControl.Loaded += ServicePatternsGridLoaded;
            _gridControl.Initialized += _gridControl_Initialized;
            var currentItemBinding = new Binding
            {
                Path = new PropertyPath("SelectedServicePattern"),
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            };
            _gridControl.SetBinding(DataControlBase.CurrentItemProperty, currentItemBinding);
            ServicePatternGridPlaceholder.Content = _gridControl;

            ViewModel = viewModel;
            DataContext = ViewModel;
        }
        #endregion
        void _gridControl_Initialized(object sender, System.EventArgs e)
        {
            ViewModel.HasUnsavedChanges = false;
        }
        /// <summary>
        /// Fired after the initialize event on a View element
        /// </summary>
        /// <param name="sender">The requested view being initialized by the view model</param>
        /// <param name="e">Is the args to this event</param>        
        private void OnLoaded(object sender, RoutedEventArgs e)
        {                        
            _gridControl.Focus();
        }

        private void ServicePatternsGridLoaded(object sender, RoutedEventArgs e)
        {
            //Call ViewModel.PopulateServicePatternForCurrentOrder() to populate list if ViewModel has already set the recurring orders
            ViewModel.PopulateServicePatternForCurrentOrder();
            ViewModel.HasUnsavedChanges = false;
        }

        /// <summary>
        /// Handle the mouse double click at order grid row.
        /// </summary>        
        /// <param name="sender">ServicePatternsGridMouseDoubleClick grid control</param>
        /// <param name="e">The arguments of <see cref="MouseButtonEventArgs"/></param>
        private void ServicePatternsGridMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e.Source == _gridControl)
            {
                var rowHandle = _gridControl.TableView.GetRowHandleByMouseEventArgs(e);
                //Ignore double click on blank row
                if ((ViewModel != null) && 
                    ViewModel.AssignCommand.CanExecute(null) &&
                    _gridControl.IsValidRowHandle(rowHandle))
                {
                    _gridControl.SelectItem(rowHandle);
                    ViewModel.AssignCommand.Execute(this);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// Populate the view by the orders associated.
        /// </summary>
        public void Populate(List<RecurringOrder> recurringOrders)
        {
            ViewModel.Populate(recurringOrders);
        }

        public void Populate(Dictionary<long, 
            ManipulationError> manipulationErrors, 
            DayOfWeek? dayOfWeek, 
            int? week, 
            Route destinationRoute)
        {
            ViewModel.Populate(manipulationErrors, dayOfWeek, week, destinationRoute);
        }

        public void Populate(
            Dictionary<long, ManipulationError> manipulationErrors,
            Placement placement)
        {
            ViewModel.Populate(manipulationErrors, placement);
        }

        #region Properties
        public RecurringOrderServicePatternSetEditorViewModel ViewModel
        {
            get { return DataContext as RecurringOrderServicePatternSetEditorViewModel; }
            private set { DataContext = value; }
        }
        #endregion
    }
}
