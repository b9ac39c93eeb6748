/*
 * Dialog view that previews new delivery days for the service locations of recurring orders. The
 * constructor sets the view model as DataContext, which in turn subscribes to its progress event
 * so that every progress report refreshes the locations grid. It also attaches entity property
 * descriptors to the prior and new delivery-days columns. Populate hands recurring orders on to
 * the view model. Export is offered only when there are preview rows, territories are below
 * licensed vehicles and no update is running, and it is refused with a message when the preview
 * count exceeds the export limit.
 */
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using ViewResources = Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources.UpdateDeliveryDaysView;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for UpdateDeliveryDaysView.xaml
    /// </summary>
    public partial class UpdateDeliveryDaysView : BaseDialogView, IUpdateDeliveryDaysView
    {
        private IUserMessageService _userMessageService;

        public UpdateDeliveryDaysView(IUserMessageService userMessageService, UpdateDeliveryDaysViewModel viewModel)
        {
            InitializeComponent();
            // Subscribed before ViewModel is assigned, so the assignment below already raises
            // DataContextChanged and attaches the progress handler.
            DataContextChanged += UpdateDeliveryDaysViewDataContextChanged;

            ViewModel = viewModel;
            _userMessageService = userMessageService;
            SetupUserLocationsGrid();
            ExportCommand = new DelegateCommandEx(ExportExecute, ExportCanExecute, false);
        }

        public void Populate(List<RecurringOrder> recurringOrders)
        {
            ViewModel.Populate(recurringOrders);
        }

        public DelegateCommandEx ExportCommand { get; set; }

        private void UpdateDeliveryDaysViewDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is UpdateDeliveryDaysViewModel)
            {
                // Removing the handler before adding it keeps a single subscription when the same
                // view model is set again.
                ViewModel.UpdateDeliveryDaysProgressUpdated -= ViewModelUpdateDeliveryDaysProgressUpdated;
                ViewModel.UpdateDeliveryDaysProgressUpdated += ViewModelUpdateDeliveryDaysProgressUpdated;
            }
        }

        private void ViewModelUpdateDeliveryDaysProgressUpdated(object sender, UpdateDeliveryDaysViewModel.ProgressEventArgs e)
        {
            // Re-reads row values so that new delivery days appear in the grid while the update is
            // still in progress.
            ServiceLocationsGrid.RefreshData();
        }

        private void SetupUserLocationsGrid()
        {
            // Both columns must exist in XAML under these field names; if one is missing, the
            // lookup returns null and the Tag assignment throws. The descriptor in Tag makes the
            // column show DayOfWeekFlags through IDaysOfTheWeekRenderer, allows sorting and
            // disables filtering, mass edit and querying.
            GridColumn priorDeliveryDaysColumn = ServiceLocationsGrid.Columns.GetColumnByFieldName("Location.DeliveryDays");
            priorDeliveryDaysColumn.Tag = new EntityPropertyDescriptor("prior_delivery_days", "PriorDeliveryDays", typeof(RecurringOrder))
                {
                    Title = ViewResources.LocationsGridOldDeliveryDaysCaption,
                    Type = typeof(DayOfWeekFlags),
                    AllowAutoFilter = false,
                    AllowMassEdit = false,
                    AllowColumnFilter = false,
                    AllowSorting = true,
                    DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                    IsQueryable = false
                };
            GridColumn newDeliveryDaysColumn = ServiceLocationsGrid.Columns.GetColumnByFieldName("NewDeliveryDays");
            // The new delivery-days column gets the same settings as the prior one, with its own
            // field and property names.
            newDeliveryDaysColumn.Tag = new EntityPropertyDescriptor("new_delivery_days", "NewDeliveryDays", typeof(RecurringOrder))
                {
                    Title = ViewResources.LocationsGridOldDeliveryDaysCaption,
                    Type = typeof(DayOfWeekFlags),
                    AllowAutoFilter = false,
                    AllowMassEdit = false,
                    AllowColumnFilter = false,
                    AllowSorting = true,
                    DisplayDataTemplateType = typeof(IDaysOfTheWeekRenderer),
                    IsQueryable = false
                };
        }

        public UpdateDeliveryDaysViewModel ViewModel
        {
            get { return DataContext as UpdateDeliveryDaysViewModel; }
            // The setter is private, so the view model can only be replaced from inside the view,
            // here by the constructor.
            private set { DataContext = value; }
        }

        private void ExportExecute()
        {
            var title = ViewModel.TitleInfo.Title;
            // Only a count strictly above the limit is refused: a count equal to the limit still
            // exports. When refused, the message names the limit and nothing is exported.
            if (ViewModel.UpdateLocationDeliveryDaysPreviewCount > GridExportTool.GridMaxExportCount)
            {
                var message = string.Format(ProjectResources.ExportItemsMaxCountExceededMessage,
                                            GridExportTool.GridMaxExportCount);
                _userMessageService.ShowMessage(message, ProjectResources.ExportItemsMaxCountExceededTitle, null);
                return;
            }
            GridExportTool.ExportGrid(ServiceLocationsGrid, title, true);
        }

        private bool ExportCanExecute()
        {
            // ViewModel is checked first, so the remaining conditions are never read without a
            // view model. An empty preview or a running update disables export.
            return ViewModel != null 
                && ViewModel.UpdateLocationDeliveryDaysPreviewCount > 0
                && ViewModel.IsTerritoriesBelowLicensedVehicles
                && ViewModel.State != UpdateDeliveryDaysViewModel.UpdateDeliveryDaysState.Running;
        }
    }
}
