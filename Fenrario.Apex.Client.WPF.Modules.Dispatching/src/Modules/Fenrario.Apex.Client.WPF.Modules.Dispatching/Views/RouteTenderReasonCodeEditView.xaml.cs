/*
 * Code-behind for the RouteTenderReasonCode edit view; ViewModel maps onto DataContext.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
	public partial class RouteTenderReasonCodeEditView : IEntityView<RouteTenderReasonCode>, IResizingAwareView
	{
		public RouteTenderReasonCodeEditView()
		{
			InitializeComponent();
		}

		public IEntityViewModel<RouteTenderReasonCode> ViewModel
		{
			// Null unless DataContext holds a RouteTenderReasonCode entity view model.
			get { return DataContext as IEntityViewModel<RouteTenderReasonCode>; }
			set { DataContext = value; }
		}
	}
}
