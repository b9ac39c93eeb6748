/*
 * Supplies the XAML-defined options panel for importing recurring orders as
 * ImportRecurringOrderInfo; the typed ViewModel property is just DataContext, so the view model
 * the caller assigns is what the bindings use, and any other data context type reads back as null.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
	/// <summary>
	/// Interaction logic for RecurringOrderImportOptionsView.xaml
	/// </summary>
	public partial class RecurringOrderImportOptionsView : BaseView, IEntityImportOptionsView<ImportRecurringOrderInfo>
	{
		public RecurringOrderImportOptionsView()
		{
			InitializeComponent();
		}

		public IEntityImportViewModel<ImportRecurringOrderInfo> ViewModel
		{
			get { return DataContext as IEntityImportViewModel<ImportRecurringOrderInfo>; }
			set { DataContext = value; }
		}
	}
}
