/*
 * Code-behind for a RouteTemplate edit view: it builds its XAML content and exposes its
 * DataContext as a typed entity view model.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Docking;
using Microsoft.Practices.Prism.Logging;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Resources = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
	/// <summary>
	/// Interaction logic for RouteTemplateEditView.xaml
	/// </summary>
	public partial class RouteTemplateEditView : BaseEntityView, IEntityView<RouteTemplate>
	{
		public RouteTemplateEditView()
		{
			InitializeComponent();
		}

		public IEntityViewModel<RouteTemplate> ViewModel
		{
			// The getter returns null when the DataContext is not an
			// IEntityViewModel<RouteTemplate>. The setter replaces the DataContext, so the XAML
			// bindings read whatever view model is assigned.
			get { return DataContext as IEntityViewModel<RouteTemplate>; }
			set { DataContext = value; }
		}
	}
}
