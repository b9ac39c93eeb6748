/*
 * Closes the strategic explorer detail view over routes and their stops, so it inherits the
 * session and license gate on export and print.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public class StrategicRouteStopGridExplorerDetailView : StrategicGridExplorerDetailView<Route, Stop>
	{
		public StrategicRouteStopGridExplorerDetailView(EntityGridControl<Stop> entityGridControl, StrategicStopGridExplorerDetailViewModel viewModel, IUnityContainer container, GridExplorerDetailContentView contentView, ManifestPersistableSettings manifestPersistableSettings, IEventAggregator eventAggregator)
			: base(entityGridControl, viewModel, container, contentView, manifestPersistableSettings, eventAggregator)
		{
		}
	}
}
