/*
 * Code-behind for the RouteBreakReasonCode edit view; ViewModel maps straight onto DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
	public partial class RouteBreakReasonCodeEditView : IEntityView<RouteBreakReasonCode>, IResizingAwareView
	{
		public RouteBreakReasonCodeEditView()
		{
			InitializeComponent();
		}

		public IEntityViewModel<RouteBreakReasonCode> ViewModel
		{
			// Null unless DataContext holds an entity view model for RouteBreakReasonCode.
			get { return DataContext as IEntityViewModel<RouteBreakReasonCode>; }
			set { DataContext = value; }
		}
	}
}
