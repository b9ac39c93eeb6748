/*
 * Grid-based list view of ResourceExceptionRuleEx entities, used here for route exception rules,
 * with all behavior inherited from EntityListView.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.Views
{
	public class RouteExceptionRuleListView : EntityListView<ResourceExceptionRuleEx>
	{
		/// <summary>
		/// All five dependencies pass unchanged to the EntityListView base constructor, and this
		/// class adds no members, so grid, status and export behavior come entirely from the base.
		/// </summary>
		public RouteExceptionRuleListView(IEntityListViewModel<ResourceExceptionRuleEx> viewModel, EntityGridControl<ResourceExceptionRuleEx> gridControl, IApplicationStatusService statusService, IUnityContainer container, IEntityListViewExporter<ResourceExceptionRuleEx> exporter) : base(viewModel, gridControl, statusService, container, exporter)
		{
		}
	}
}
