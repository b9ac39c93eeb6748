/*
 * Code-behind that receives its view model through the constructor and exposes it through the
 * interface-typed ViewModel property, which is stored in DataContext.
 */
using System.Windows;

using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Modules.Options.ViewModels.MapOptions;

namespace Fenrario.Apex.Client.WPF.Modules.Options.Views.MapOptions
{
	/// <summary>
	/// Interaction logic for PlanningDispatchMapOptionsView.xaml
	/// </summary>
	public partial class PlanningDispatchMapOptionsView : BaseView, IRouteTemplateViewMapOptionsView, IMapOptionsLayoutView
	{
		public PlanningDispatchMapOptionsView(PlanningDispatchMapOptionsViewModel viewModel)
		{
			// Assigned before InitializeComponent, so XAML bindings find the view model when the
			// markup loads.
			ViewModel = viewModel;

			InitializeComponent();
		}

		public IMapOptionsLayoutViewModel ViewModel
		{
			// Any other IMapOptionsLayoutViewModel type put in DataContext reads back as null.
			get { return DataContext as PlanningDispatchMapOptionsViewModel; }
			set { DataContext = value; }
		}
	}
}
