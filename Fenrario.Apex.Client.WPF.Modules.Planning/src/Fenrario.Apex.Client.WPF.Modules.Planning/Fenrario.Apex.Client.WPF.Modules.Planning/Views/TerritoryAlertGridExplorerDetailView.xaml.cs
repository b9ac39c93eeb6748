/*
 * Territory-specific alert grid detail view over TerritoryWeek rows. It passes all of its
 * dependencies to the generic base view and overrides both export commands. Each export first
 * checks the planning session mode and then the customer's planning licence, using the license
 * info service inherited from the base. Only when every check passes does the export reach the
 * base implementation. Otherwise a message is shown and nothing is exported.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Overrides privates in base class so references all private references in base.")]
    public class TerritoryAlertGridExplorerDetailView : AlertGridExplorerDetailView<Territory, TerritoryWeek>
    {
        /// <summary>
        /// This is the same view model instance that is handed to the base constructor.
        /// </summary>
        private GridExplorerDetailViewModel<TerritoryWeek> _viewModel;

        public TerritoryAlertGridExplorerDetailView(
            EntityGridControl<TerritoryWeek> entityGridControl,
            GridExplorerDetailViewModel<TerritoryWeek> viewModel,
            IUnityContainer container,
            GridExplorerDetailContentView contentView,
            ManifestPersistableSettings manifestPersistableSettings,
            IEventAggregator eventAggregator)
            : base(
            entityGridControl,
            viewModel,
            container,
            contentView,
            manifestPersistableSettings,
            eventAggregator)
        {
            _viewModel = viewModel;
        }

        /// <summary>
        /// The checks run in a fixed order and stop at the first failure. With no session mode, the
        /// licence violation message is shown. In Modeling mode, the modeling message is shown. If
        /// the customer is not licence compliant, the violation message is shown. Only after all
        /// three checks pass does the base export run.
        /// </summary>
        protected override void ExportAllItemsExecute()
        {
            // A missing session mode is treated the same as a licence violation.
            if (!PlanningSessionContext.GetPlanningSessionMode().HasValue)
            {
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();
            }
            else if (PlanningSessionContext.GetPlanningSessionMode().Value.Equals(SessionMode.Modeling))
            {
                _licenseInfoService.DisplayModelingPlanningSessionMessage();
            }
            else if (!this._licenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();
            }
            else
            {
                // This point is reached only for a non-Modeling session mode with a compliant
                // licence.
                base.ExportAllItemsExecute();
            }
        }

        /// <summary>
        /// This method applies the same three checks, in the same order, as the export of all
        /// items, and only then exports the selected rows.
        /// </summary>
        protected override void ExportSelectedItemsExecute()
        {
            if (!PlanningSessionContext.GetPlanningSessionMode().HasValue)
            {
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();
            }
            else if (PlanningSessionContext.GetPlanningSessionMode().Value.Equals(SessionMode.Modeling))
            {
                _licenseInfoService.DisplayModelingPlanningSessionMessage();
            }
            else if (!this._licenseInfoService.CustomerIsPlanningLicenseCompliant())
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
