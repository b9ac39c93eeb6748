/*
 * Options panel for importing routed solutions as ImportRoutedSolutionInfo, loaded from XAML; it
 * keeps no state of its own, and its ViewModel property stores and casts the view model through
 * DataContext, yielding null for any mismatched type.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.EntityTransfer.Views
{
	/// <summary>
	/// Interaction logic for RoutedSolutionImportOptionsView.xaml
	/// </summary>
	public partial class RoutedSolutionImportOptionsView : BaseView, IEntityImportOptionsView<ImportRoutedSolutionInfo>
	{
		public RoutedSolutionImportOptionsView()
		{
			InitializeComponent();
		}

		public IEntityImportViewModel<ImportRoutedSolutionInfo> ViewModel
		{
			get { return DataContext as IEntityImportViewModel<ImportRoutedSolutionInfo>; }
			set { DataContext = value; }
		}
	}
}
