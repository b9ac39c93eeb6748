/*
 * Code-behind for the RouteTemplateSet edit view: the DataContext doubles as its strongly typed
 * entity view model.
 */
using System.Windows;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using DevExpress.Xpf.Core;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
	/// <summary>
	/// Interaction logic for RouteTemplateSetEditView.xaml
	/// </summary>
	public partial class RouteTemplateSetEditView : BaseEntityView, IEntityView<RouteTemplateSet>
	{
		public RouteTemplateSetEditView()
		{
			InitializeComponent();
		}

		public IEntityViewModel<RouteTemplateSet> ViewModel
		{
			// The getter gives null unless the DataContext implements
			// IEntityViewModel<RouteTemplateSet>. The setter stores the value straight into
			// DataContext.
			get { return DataContext as IEntityViewModel<RouteTemplateSet>; }
			set { DataContext = value; }
		}
	}
}
