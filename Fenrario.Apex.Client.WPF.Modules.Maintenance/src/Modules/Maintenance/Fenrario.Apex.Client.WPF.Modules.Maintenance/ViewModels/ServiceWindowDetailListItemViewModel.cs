namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
	using System;
	using System.Windows.Input;
	using Fenrario.Apex.Client.Common.Core.Models;
	using Fenrario.Apex.Client.Common.Foundation.Extensions;
	using Fenrario.Apex.Client.Common.Foundation.Interfaces;
	using Fenrario.Apex.Client.WPF.Foundation.Commands;
	using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
	using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
	using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
	using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

	/// <summary>
	/// ViewModel corresponding to an item in the <see cref="SKUEditView"/>'s ServiceWindowDetails list.
	/// </summary>
	public class ServiceWindowDetailListItemViewModel : EditableViewModel
	{
		/// <summary>
		/// The service window associated with this item.
		/// </summary>
		private ServiceWindowDetail _serviceWindowDetail;

		/// <summary>
		/// ViewModel representing the delivery daily time period
		/// </summary>
		private IDailyTimePeriodViewModel _dailyTimePeriodViewModel;

		/// <summary>
		/// Provides logging capabilities.
		/// </summary>
		private ICustomLogger _logger;

		/// <summary>
		/// The row number for this item
		/// </summary>
		private int _rowNumber;

		/// <summary>
		/// Initializes a new instance of the <see cref="ServiceWindowDetailListItemViewModel"/>
		/// class with the specified title.
		/// </summary>
		/// <param name="titleInfo"><see cref="ITitleViewModel"/> to title.</param>
		/// <param name="dailyTimePeriodViewModel">Control to store the time periods</param>
		/// <param name="logger">The <see cref="ICustomLogger"/> service implementation.</param>
		public ServiceWindowDetailListItemViewModel(
			ITitleViewModel titleInfo,
			IDailyTimePeriodViewModel dailyTimePeriodViewModel,
			ICustomLogger logger)
			: base(titleInfo)
		{
			_dailyTimePeriodViewModel = dailyTimePeriodViewModel;
			AddChild(_dailyTimePeriodViewModel);

			_logger = logger;
			// The logger name is set before the logger is handed to the commands below.
			_logger.SetLoggerName(GetType());

			DeleteCommand = new DelegateCommandEx(DeleteCommandExecute, _logger);
			AddCommand = new DelegateCommandEx(AddCommandExecute, _logger);
		}

		/// <summary>
		/// Raised when the user clicks on the delete button on this item.
		/// </summary>
		public event EventHandler Delete;

		/// <summary>
		/// Raised when the user clicks on the add button on this item.
		/// </summary>
		public event EventHandler Add;

		/// <summary>
		/// Gets or sets the service window.
		/// </summary>
		public ServiceWindowDetail ServiceWindowDetail
		{
			get
			{
				return _serviceWindowDetail;
			}

			set
			{
				if (_serviceWindowDetail != value)
				{
					_serviceWindowDetail = value;
					// Setting null clears the detail but leaves the child's previous time period
					// in place.
					if (_serviceWindowDetail != null)
					{
						_dailyTimePeriodViewModel.DailyTimePeriod = _serviceWindowDetail.DailyTimePeriod;
					}

					OnPropertyChanged("ServiceWindowDetail");
				}
			}
		}

		/// <summary>
		/// Gets the <see cref="IDailyTimePeriodViewModel"/>.
		/// </summary>
		public IDailyTimePeriodViewModel DailyTimePeriodViewModel
		{
			get
			{
				return _dailyTimePeriodViewModel;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether requires multiple workers.
		/// </summary>
		public bool RequiresMultipleWorkers
		{
			get
			{
				// Requires ServiceWindowDetail to be set or Populate to have run first, because
				// the detail is read with no null check.
				return _serviceWindowDetail.RequiresMultipleWorkers;
			}

			set
			{
				if (_serviceWindowDetail.RequiresMultipleWorkers != value)
				{
					_serviceWindowDetail.RequiresMultipleWorkers = value;
					OnPropertyChanged("RequiresMultipleWorkers");
				}
			}
		}

		/// <summary>
		/// Gets the service window title
		/// </summary>
		public string ServiceWindowTitle
		{
			get
			{
				return string.Format(ProjectResources.ServiceWindowTitleFormat, _rowNumber);
			}
		}

		/// <summary>
		/// Gets the Add button command.
		/// </summary>
		public ICommand AddCommand { get; private set; }

		/// <summary>
		/// Gets the Delete button command.
		/// </summary>
		public ICommand DeleteCommand { get; private set; }

		/// <summary>
		/// Gets or sets the current row number.
		/// </summary>
		public int RowNumber
		{
			get
			{
				return _rowNumber;
			}

			set
			{
				_rowNumber = value;
				OnPropertyChanged("RowNumber");
				// ServiceWindowTitle is built from the row number, so it must be re-announced too.
				// For example, row 3 gives the title format filled with 3.
				OnPropertyChanged("ServiceWindowTitle");
			}
		}

		/// <summary>
		/// Populates the item with a copy of the specified service window.
		/// </summary>
		/// <param name="serviceWindowDetail">The service window to populate with.</param>
		public void Populate(ServiceWindowDetail serviceWindowDetail)
		{
			// The child view model is populated first because the copy built below takes its
			// DailyTimePeriod from the child, not from the source, so the new detail and the child
			// share one period object.
			_dailyTimePeriodViewModel.Populate(serviceWindowDetail.DailyTimePeriod);

			// Populate builds a new detail instead of keeping the caller's, and writes the field
			// directly, so no ServiceWindowDetail change notification is raised.
			_serviceWindowDetail = new ServiceWindowDetail();
			_serviceWindowDetail.DailyTimePeriod = _dailyTimePeriodViewModel.DailyTimePeriod;
			_serviceWindowDetail.RequiresMultipleWorkers = serviceWindowDetail.RequiresMultipleWorkers;

			// Loading data is not an edit, so the item starts with no unsaved changes.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Executes the DeleteCommand action.
		/// </summary>
		private void DeleteCommandExecute()
		{
			if (Delete != null)
			{
				// The item does not remove itself. Whoever owns the list handles this event, and
				// event args are always null.
				Delete(this, null);
			}
		}

		/// <summary>
		/// Executes the AddCommand action.
		/// </summary>
		private void AddCommandExecute()
		{
			if (Add != null)
			{
				Add(this, null);
			}
		}
	}
}
