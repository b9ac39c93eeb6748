/*
 * Code-behind for the RouteOptimizationRejectionReasonCode edit view, exposing DataContext as its
 * typed entity view model.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
	public partial class RouteOptimizationRejectionReasonCodeEditView : IEntityView<RouteOptimizationRejectionReasonCode>, IResizingAwareView
	{
		public RouteOptimizationRejectionReasonCodeEditView()
		{
			InitializeComponent();
		}

		public IEntityViewModel<RouteOptimizationRejectionReasonCode> ViewModel
		{
			// Returns null when DataContext is unset or of another type.
			get { return DataContext as IEntityViewModel<RouteOptimizationRejectionReasonCode>; }
			set { DataContext = value; }
		}
	}
}
