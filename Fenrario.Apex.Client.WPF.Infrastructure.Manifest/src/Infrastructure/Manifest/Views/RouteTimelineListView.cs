using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
	public class RouteTimelineListView : BaseListView<Route>
	{
		/// <summary>
		/// The parameterless constructor chains to the two-argument one and passes null for both
		/// the view model and the grid control.
		/// </summary>
		public RouteTimelineListView() : this( null, null) { }

		/// <summary>
		/// Creates an instance of RouteTimelineListView 
		/// </summary>
		/// <param name="viewModel">view model instance for use by view</param>
		/// <param name="gridControl">grid control instance for use by view </param>
		public RouteTimelineListView( RouteTimelineViewModel viewModel, RouteTimelineGridControl gridControl)
			: base( viewModel, gridControl)
		{ }
	}
}
