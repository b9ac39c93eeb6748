using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
	/// <summary> ViewModel for the Order Adjustment Edit Window </summary>
	public class AdjustOrderActualsViewModel : BaseDialogViewModel
	{
		#region Private Variables

		/// <summary>The User Message Service to request a confirmation</summary>
		private IUserMessageService _userMessageService = null;

		/// <summary>The ServiceableStopActuals the ViewModel works with</summary>
		private ServiceableStopActuals _stop = null;

		#endregion

		#region Constructor

		/// <summary>Creates a new AdjustOrderActualsViewModel</summary>
		/// <param name="userMessageService">The User Message Service this dialog will request confirmation from</param>
		public AdjustOrderActualsViewModel(IUserMessageService userMessageService)
		{
			TitleInfo.Title = Views.Resources.AdjustOrderActualsView.WindowTitle;
			SaveCommand = new DelegateCommandEx<object>(SaveExecute, SaveCanExecute, false); 
			// Starts empty; Populate appends the copied orders to it.
			Orders = new List<OrderActuals>();
			_userMessageService = userMessageService;
		}

		#endregion

		#region Properties

		/// <summary>Gets or sets the collection of order actuals for editing</summary>
		public List<OrderActuals> Orders { get; set; }
		
		/// <summary>Gets the SaveCommand property</summary>
		public ICommand SaveCommand { get; private set; }

		/// <summary>Gets the value of IsRatioModeEnabled</summary>
		/// <returns>True if the dispatching/order-management ability "Ratio Mode" is enabled, false if not</returns>
		public bool IsRatioModeEnabled { get { return SingleRegionContext.Current.Region.MobileDevice.EnableRatioMode; } }

		/// <summary>Gets the value of TotalPickupActualQuantitiesTitle</summary>
		/// <returns>i.e. "Totals (Pickup Qty) - Cases"</returns>
		public string TotalPickupQuantitiesTitle
		{
			// Formatted on every get, so the unit alias follows the current business unit. The
			// other total titles below work the same way.
			get { return string.Format(Resources.ProjectResources.TotalPickupQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
		}

		/// <summary>Gets the value of TotalDeliveryActualQuantitiesTitle</summary>
		/// <returns>i.e. "Totals (Delivery Qty) - Cases"</returns>
		public string TotalDeliveryQuantitiesTitle
		{
			get { return string.Format(Resources.ProjectResources.TotalDeliveryQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
		}

		/// <summary>Gets the value of TotalDeliveryOverActualQuantitiesTitle</summary>
		/// <returns>i.e. "Totals (Delivery Qty Over) - Cases"</returns>
		public string TotalDeliveryOverQuantitiesTitle
		{
			get { return string.Format(Resources.ProjectResources.TotalDeliveryOverQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
		}

		/// <summary>Gets the value of TotalDeliveryShortActualQuantitiesTitle</summary>
		/// <returns>i.e. "Totals (Delivery Qty Short) - Cases"</returns>
		public string TotalDeliveryShortQuantitiesTitle
		{
			get { return string.Format(Resources.ProjectResources.TotalDeliveryShortQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
		}

		/// <summary>Gets the value of TotalDeliveryDamagedActualQuantitiesTitle</summary>
		/// <returns>i.e. "Totals (Delivery Qty Damaged) - Cases"</returns>
		public string TotalDeliveryDamagedQuantitiesTitle
		{
			get { return string.Format(Resources.ProjectResources.TotalDeliveryDamagedQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
		}

		/// <summary>Gets the value of TotalPickupOverActualQuantitiesTitle</summary>
		/// <returns>i.e. "Totals (Pickup Qty Over) - Cases"</returns>
		public string TotalPickupOverQuantitiesTitle
		{
			get { return string.Format(Resources.ProjectResources.TotalPickupOverQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
		}

		/// <summary>Gets the value of TotalPickupShortActualQuantitiesTitle</summary>
		/// <returns>i.e. "Totals (Pickup Qty Short) - Cases"</returns>
		public string TotalPickupShortQuantitiesTitle
		{
			get { return string.Format(Resources.ProjectResources.TotalPickupShortQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
		}

		/// <summary>Gets the value of TotalPickupDamagedActualQuantitiesTitle</summary>
		/// <returns>i.e. "Totals (Pickup Qty Damaged) - Cases"</returns>
		public string TotalPickupDamagedQuantitiesTitle
		{
			get { return string.Format(Resources.ProjectResources.TotalPickupDamagedQuantitiesCaption, SingleRegionContext.Current.BusinessUnit.AliasedDefaultWorkerActualsUnit); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Fires the RequestClose event of this ViewModel and invokes its CloseAction action
		/// </summary>
		protected override void FireRequestClose(object o)
		{
			// Only an explicit No keeps the dialog open. Any other answer closes it, and so does
			// having no unsaved changes.
			if (HasUnsavedChanges == true && _userMessageService.AskQuestion(Presentation.Resources.ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage) == MessageBoxResult.No) return;
			base.FireRequestClose(o);
		}

		/// <summary>Executes the SaveCommand</summary>
		/// <param name="view">Represents the View that invoked this command</param>
		private void SaveExecute(object view)
		{
			Prepare();
			// Calls the base close directly, so saving skips the unsaved-changes question asked in
			// the override.
			base.FireRequestClose(view);
		}

		/// <summary>Returns true if SaveCommand can be executed, false if not</summary>
		/// <param name="view">Represents the View tha invokes this command</param>
		private bool SaveCanExecute(object view)
		{
			// Save stays disabled until something has changed.
			return HasUnsavedChanges;
		}

		/// <summary>Populates this AdjustOrderActualsViewModel with the given ServiceableStopActuals</summary>
		/// <param name="stop">Instance of ServiceableStopActuals which resembles the Stop to adjust the actuals for</param>
		public void Populate(ServiceableStopActuals stop)
		{
			// Orders are deep copies, so edits leave the stop untouched until Prepare runs.
			// Closing without saving discards them.
			_stop = stop;
			foreach (var order in stop.Orders)
			{
				Orders.Add(order.DeepCopy());
			}
			OnPropertyChanged("Orders", false, false);
		}

		/// <summary>Prepares this AdjustOrderActualsViewModel to be saved by setting the copied Actuals back onto the stop</summary>
		public void Prepare()
		{
			// Replaces the stop's whole order array with the edited copies. Populate must have run
			// first, or _stop is null.
			_stop.Orders = Orders.ToArray();
		}

		#endregion
	}
}
