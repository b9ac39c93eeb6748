/*
 * Pre-filter dialog for updating daily routes. It chooses routes from the selected territories,
 * hands them to a newly resolved update-daily-routes view, and remembers the chosen days and
 * weeks. The day flags and week selections are stored in the shared planning PreFilterSettings
 * when OK is pressed, and Populate reads them back the next time the dialog opens. The planning
 * license is checked before any route is gathered.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Planning.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class UpdateDailyRoutesPreFilterViewModel : PlanningPreFilterViewModel
    {
        /// <summary>
        /// Persisted settings shared through PlanningPersistableSettings; they carry the day and
        /// week choices from one opening of the dialog to the next.
        /// </summary>
        private readonly PreFilterSettings _viewSettings;

        public UpdateDailyRoutesPreFilterViewModel(ICustomLogger customLogger, ITerritoryDataStore territoryDataStore, IUnityContainer unityContainer, IDaysOfTheWeekViewModel daysViewModel, CustomerLicenseInfoService customerLicenseInfoService, PlanningPersistableSettings planningSettings) :
            base(customLogger, territoryDataStore, unityContainer, daysViewModel, customerLicenseInfoService)
        {
            TitleInfo.Title =  PlanningPreFilterView.UpdateDailyRoutesPreFilterTitle;
            _viewSettings = planningSettings.PreFilterSettings;
        }

        protected override void OkCommandExecute(object view)
        {
            // Without license compliance, only the violation message is shown: no routes are
            // collected and no settings are saved.
            if (_customerLicenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                // Territories with a null Routes collection are skipped before flattening. The
                // remaining routes are kept only if IsRouteSelected accepts them.
                var selectedRoutes = SelectedTerritories.Where(x => x.Routes != null).SelectMany(x => x.Routes).Where(IsRouteSelected).ToList();
                var updateDailyRoutesView = _unityContainer.Resolve<UpdateDailyRoutesView>();
                // The target view is populated with the current planning session before it is
                // added to the region.
                updateDailyRoutesView.ViewModel.Populate(selectedRoutes, PlanningSessionContext.Current.Session, null);
                // The settings are saved before the view is shown, so reopening the pre-filter
                // restores these choices.
                _viewSettings.UpdateDailyRoutesDayOfWeekFlags = DaysViewModel.DaysOfWeek;
                _viewSettings.UpdateDailyRoutesWeeks = Weeks;
                RegionTool.AddView(updateDailyRoutesView);
            }
            else
            {
                _customerLicenseInfoService.DisplayPlanningLicenseViolationMessage();
            }
        }

        public override void Populate(ICollection<Territory> territories, int weeksCount)
        {
            base.Populate(territories, weeksCount);
            DaysViewModel.DaysOfWeek = _viewSettings.UpdateDailyRoutesDayOfWeekFlags;
            // Saved week choices are reused only when their length matches the current week count.
            // For example, if 4 weeks were saved and weeksCount is 6, a new all-false bool[6] is
            // used instead.
            Weeks = _viewSettings.UpdateDailyRoutesWeeks.Length == weeksCount ? _viewSettings.UpdateDailyRoutesWeeks : new bool[weeksCount];
        }
    }
}
