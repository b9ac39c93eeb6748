/*
 * Import options view for OnboardData, with its layout from XAML; ViewModel wraps DataContext, so
 * setting it drives the bindings, and reading it returns null when the data context is not an
 * IEntityImportViewModel<OnboardData>.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
	/// <summary>
	/// Interaction logic for OnboardImportOptionsView.xaml
	/// </summary>
	public partial class OnboardImportOptionsView : BaseView, IEntityImportOptionsView<OnboardData>
	{
		public OnboardImportOptionsView()
		{
			InitializeComponent();
		}

		public IEntityImportViewModel<OnboardData> ViewModel
		{
			get { return DataContext as IEntityImportViewModel<OnboardData>; }
			set { DataContext = value; }
		}
	}
}
