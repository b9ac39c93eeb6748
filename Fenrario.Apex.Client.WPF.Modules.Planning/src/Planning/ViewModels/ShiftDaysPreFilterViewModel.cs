/*
 * Shows a pre-filter dialog for shift days and takes its title from a resource string. On OK it
 * gathers the recurring orders of every territory that the filter marks as selected. It then
 * resolves a shift days view from the Unity container, fills that view with those orders, and adds
 * it to a region.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Planning.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views;
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using PlanningPreFilterView = Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources.PlanningPreFilterView;
using ShiftDaysView = Fenrario.Apex.Client.WPF.Modules.Planning.Views.ShiftDaysView;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
	public class ShiftDaysPreFilterViewModel : PlanningPreFilterViewModel
	{
		public ShiftDaysPreFilterViewModel(
			ICustomLogger customLogger, 
			ITerritoryDataStore territoryDataStore,
			IUnityContainer unityContainer,
			IDaysOfTheWeekViewModel daysViewModel,
			CustomerLicenseInfoService customerLicenseInfoService,
			PlanningPersistableSettings planningSettings)
			: base(customLogger, territoryDataStore,  unityContainer, daysViewModel, customerLicenseInfoService)
		{
			this.TitleInfo.Title = PlanningPreFilterView.ShiftDaysPreFilterTitle;
		}

		protected override void OkCommandExecute(object view)
		{
			// The orders of all territories are flattened into one list, and only those the base
			// filter reports as selected are kept.
			List<RecurringOrder> recurringOrders =
				Territories
					.SelectMany(x => x.RecurringOrders)
					.Where(x => IsRecurringOrderSelected(x))
					.ToList();
			
			// Each OK resolves a view from the container, populates it, and only then adds it to
			// the region.
			var shiftDaysView = _unityContainer.Resolve<ShiftDaysView>();
			shiftDaysView.Populate(recurringOrders);
			
			RegionTool.AddView(shiftDaysView);
		}
	}
}
