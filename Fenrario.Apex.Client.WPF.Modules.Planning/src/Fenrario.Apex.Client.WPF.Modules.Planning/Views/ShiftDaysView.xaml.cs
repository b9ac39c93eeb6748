/*
 * Shows the shift-days output grid for a view model and exports it. Populate passes recurring
 * orders straight to the view model. ExportCommand is enabled only when there is output, the
 * customer is planning-license compliant and the current planning session is not locked. Running
 * the command exports the grid under the dialog title.
 */
using System.Linq;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	/// <summary>
	/// Interaction logic for ShiftDaysView.xaml
	/// </summary>
	public partial class ShiftDaysView : BaseDialogView, IShiftDaysView
	{
		/// <summary>
		/// Kept for the license check in ExportCanExecute.
		/// </summary>
		private readonly CustomerLicenseInfoService _customerLicenseInfoService;

		#region Properties

		public ICommand ExportCommand { get; set; }
		public ShiftDaysViewModel ViewModel
		{
			get
			{
				// Returns null if DataContext is not a ShiftDaysViewModel; the type test in
				// ExportCanExecute then yields false.
				return DataContext as ShiftDaysViewModel;
			}

			private set
			{
				DataContext = value;
			}
		}

		#endregion

		public ShiftDaysView(ICustomLogger customLogger, ShiftDaysViewModel viewModel, CustomerLicenseInfoService customerLicenseInfoService)
		{
			_customerLicenseInfoService = customerLicenseInfoService;
			InitializeComponent();

			ExportCommand = new DelegateCommandEx<object>(ExportExecute, ExportCanExecute, customLogger, true);
			ViewModel = viewModel;
		}

		#region Public Methods

		public void Populate(IEnumerable<RecurringOrder> recurringOrders)
		{
			ViewModel.Populate(recurringOrders);
		}

		#endregion

		#region Command Methods

		private bool ExportCanExecute(object obj)
		{
			// The checks run left to right and stop at the first failure, so the license service
			// and session are not consulted when there is no output.
			if (ViewModel is ShiftDaysViewModel viewModel &&
				viewModel.ShiftDaysOutputCollection.Any() &&
				_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant() &&
				PlanningSessionContext.Current.Session.Mode != SessionMode.Locked)
			{
				return true;
			}

			return false;
		}

		private void ExportExecute(object obj)
		{
			// Turned off so the whole grid is printed and exported rather than only the selected
			// rows.
			ShiftDaysOutputGridControl.View.PrintSelectedRowsOnly = false;
			GridExportTool.ExportGrid(ShiftDaysOutputGridControl, ViewModel.TitleInfo.Title, false);
		}

		#endregion
	}
}
