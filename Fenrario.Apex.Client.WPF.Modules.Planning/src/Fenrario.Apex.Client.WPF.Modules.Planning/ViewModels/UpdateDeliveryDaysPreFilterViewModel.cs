/*
 * Pre-filter dialog for the update-delivery-days action. It picks recurring orders from the
 * territories and passes them to a newly resolved UpdateDeliveryDaysView. When OK is pressed, the
 * chosen days and weeks are written to the shared PreFilterSettings and the settings are marked
 * initialized. The pre-filter closes itself when the update view model reports Completed once the
 * view has been added. Populate restores the saved choices. On the very first use, when nothing
 * has been saved yet, it selects everything.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
using PlanningPreFilterView = Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources.PlanningPreFilterView;
using UpdateDeliveryDaysView = Fenrario.Apex.Client.WPF.Modules.Planning.Views.UpdateDeliveryDaysView;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class UpdateDeliveryDaysPreFilterViewModel : PlanningPreFilterViewModel
    {
        private readonly PreFilterSettings _viewSettings;

        public UpdateDeliveryDaysPreFilterViewModel(ICustomLogger customLogger, ITerritoryDataStore territoryDataStore, IUnityContainer unityContainer, IDaysOfTheWeekViewModel daysViewModel, CustomerLicenseInfoService customerLicenseInfoService, PlanningPersistableSettings planningSettings) :
            base(customLogger, territoryDataStore, unityContainer, daysViewModel, customerLicenseInfoService)
        {
            TitleInfo.Title = PlanningPreFilterView.UpdateDeliveryDaysPreFilterTitle;
            _viewSettings = planningSettings.PreFilterSettings;
        }

        protected override void OkCommandExecute(object view)
        {
            if (_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                // All loaded Territories are used here, not just SelectedTerritories, and each
                // recurring order is kept or dropped by IsRecurringOrderSelected.
                var selectedRecurringOrders = Territories.SelectMany(t => t.RecurringOrders).Where(IsRecurringOrderSelected).ToList();
                var updateDeliveryDaysView = _unityContainer.Resolve<UpdateDeliveryDaysView>();
                updateDeliveryDaysView.ViewModel.Populate(selectedRecurringOrders);
                _viewSettings.UpdateDeliveryDaysDaysOfWeek = DaysViewModel.DaysOfWeek;
                _viewSettings.UpdateDeliveryDaysWeeks = Weeks;
                // Marks that real choices have been saved, so later calls to Populate restore them
                // instead of calling SelectAll.
                _viewSettings.SettingsInitialized = true;
                RegionTool.AddView(updateDeliveryDaysView);

                // The flag is checked after AddView returns. The pre-filter closes only if the
                // delivery-days update has already reached Completed; otherwise it stays open.
                if (updateDeliveryDaysView.ViewModel.IsCompleted)
                {
                    FireRequestClose(view);
                }
            }
            else
            {
                _customerLicenseInfoService.DisplayPlanningLicenseViolationMessage();
            }
        }

        public override void Populate(ICollection<Territory> territories, int weeksCount)
        {
            base.Populate(territories, weeksCount);
            DaysViewModel.DaysOfWeek = _viewSettings.UpdateDeliveryDaysDaysOfWeek;
            // The weeks array is reused only when its length equals weeksCount; otherwise a fresh
            // all-false array of that length is used.
            Weeks = _viewSettings.UpdateDeliveryDaysWeeks.Length == weeksCount ? _viewSettings.UpdateDeliveryDaysWeeks : new bool[weeksCount];
            // Before any OK has been saved, everything starts selected as the default.
            if (!_viewSettings.SettingsInitialized)
            {
                SelectAll();
            }
        }
    }
}
