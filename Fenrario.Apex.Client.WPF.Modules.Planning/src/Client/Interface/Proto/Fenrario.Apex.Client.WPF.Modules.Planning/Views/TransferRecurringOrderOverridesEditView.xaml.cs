/*
 * Overrides edit view for transfer recurring orders whose DataContext holds the generic entity
 * view model.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public partial class TransferRecurringOrderOverridesEditView : BaseEntityView, IEntityView<TransferRecurringOrder>, IResizingAwareView, ICloseableView
	{
		public TransferRecurringOrderOverridesEditView()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Returns null when the DataContext has not yet been set to this view model type.
		/// </summary>
		public IEntityViewModel<TransferRecurringOrder> ViewModel
		{
			get { return DataContext as IEntityViewModel<TransferRecurringOrder>; }
			set { DataContext = value; }
		}
	}
}
