/*
 * Closes the strategic explorer detail view over territory weeks and routes. It overrides the two
 * export actions with a stricter gate that checks license compliance for every non-Modeling
 * session mode, not only Real. Print actions keep the inherited gate. When these checks pass, the
 * base override runs its own gate again, so the session mode and compliance are read a second
 * time.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public class StrategicTerritoryRouteGridExplorerDetailView : StrategicGridExplorerDetailView<TerritoryWeek, Route>
	{
		public StrategicTerritoryRouteGridExplorerDetailView(EntityGridControl<Route> entityGridControl, StrategicRouteGridExplorerDetailViewModel viewModel, IUnityContainer container, GridExplorerDetailContentView contentView, ManifestPersistableSettings manifestPersistableSettings, IEventAggregator eventAggregator)
			: base(entityGridControl, viewModel, container, contentView, manifestPersistableSettings, eventAggregator)
		{
		}

		protected override void ExportAllItemsExecute()
		{
			if (!PlanningSessionContext.GetPlanningSessionMode().HasValue)
			{
				_licenseInfoService.DisplayPlanningLicenseViolationMessage();
			}
			else if (PlanningSessionContext.GetPlanningSessionMode().Value == SessionMode.Modeling)
			{
				_licenseInfoService.DisplayModelingPlanningSessionMessage();
			}
			else if (!_licenseInfoService.CustomerIsPlanningLicenseCompliant())
			{
				_licenseInfoService.DisplayPlanningLicenseViolationMessage();
			}
			else
			{
				// Calls the StrategicGridExplorerDetailView override, which checks the session and
				// license a second time before exporting.
				base.ExportAllItemsExecute();
			}
		}

		protected override void ExportSelectedItemsExecute()
		{
			if (!PlanningSessionContext.GetPlanningSessionMode().HasValue)
			{
				_licenseInfoService.DisplayPlanningLicenseViolationMessage();
			}
			else if (PlanningSessionContext.GetPlanningSessionMode().Value == SessionMode.Modeling)
			{
				_licenseInfoService.DisplayModelingPlanningSessionMessage();
			}
			else if (!_licenseInfoService.CustomerIsPlanningLicenseCompliant())
			{
				_licenseInfoService.DisplayPlanningLicenseViolationMessage();
			}
			else
			{
				base.ExportSelectedItemsExecute();
			}
		}
	}
}
