/*
 * Tabbed edit view for transfer recurring orders. It reads its view model from the DataContext,
 * marks itself as not standard-describable, takes its identifier caption from the recurring-order
 * resources, and exposes its tab control so the first tab can be selected.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using DevExpress.Xpf.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public partial class TransferRecurringOrderEditView : BaseEntityView, IStandardEntityView<TransferRecurringOrder>, IResizingAwareView, ITabbed
	{
		public TransferRecurringOrderEditView()
		{
			InitializeComponent();

			// Set once here, because the property has a private setter.
			IsStandardDescribable = false;
			IdentifierCaption = Views.Resources.RecurringOrderEditView.IdentifierCaption;
		}

		public IEntityViewModel<TransferRecurringOrder> ViewModel
		{
			get { return DataContext as IEntityViewModel<TransferRecurringOrder>; }
		}

		public bool IsStandardDescribable { get; private set; }

		public string IdentifierCaption { get; private set; }
		/// <summary>
		/// Always true, so the identifier is shown.
		/// </summary>
		public bool IsIdentifierVisible => true;

		public void SelectDefaultTab()
		{
			// With no tabs, the selection is left unchanged.
			if (tabControl.HasItems)
			{
				tabControl.SelectedIndex = 0;
			}
		}

		public DXTabControl TabControl
		{
			get { return tabControl; }
		}
	}
}
