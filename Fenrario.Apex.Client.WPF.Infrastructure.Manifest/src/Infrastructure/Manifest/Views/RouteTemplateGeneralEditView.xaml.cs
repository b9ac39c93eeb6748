/*
 * Code-behind for the general RouteTemplate edit view, which exposes its DataContext as a typed
 * entity view model.
 */
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
	/// <summary>
	/// Interaction logic for RouteTemplateGeneralEditView.xaml
	/// </summary>
	public partial class RouteTemplateGeneralEditView : BaseEntityView, IEntityView<RouteTemplate>
	{
		public RouteTemplateGeneralEditView()
		{
			InitializeComponent();
		}

		public IEntityViewModel<RouteTemplate> ViewModel
		{
			// The as cast yields null for any other DataContext type. Assigning a view model
			// rebinds the whole view.
			get { return DataContext as IEntityViewModel<RouteTemplate>; }
			set { DataContext = value; }
		}
	}
}
