/*
 * Shows the territories of a territory set in a grid explorer detail view and gates both export
 * commands behind planning session and license checks. The constructor binds the export commands
 * to this class's execute overrides. Each override checks, in order, that a planning session mode
 * exists, that the session is not in modeling mode, and that the customer's planning license is
 * compliant. The first failing check shows a message and ends the export. Only when all three pass
 * does the base export run. The default export file name depends on whether a node is displayed.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class TerritorySetGridExplorerDetailView : GridExplorerDetailView<TerritorySet, Territory>
    {
        private readonly IUnityContainer _container;
        private readonly GridExplorerDetailViewModel<Territory> _viewModel;

        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Constructor for TerritorySetExplorerDetailView
        /// </summary>
        /// <param name="entityGridControl">grid control to use in the view</param>
        /// <param name="viewModel">the viewmodel</param>
        /// <param name="container">dependency injection Container</param>
        public TerritorySetGridExplorerDetailView(EntityGridControl<Territory> entityGridControl,
            GridExplorerDetailViewModel<Territory> viewModel,
            IUnityContainer container,
            GridExplorerDetailContentView contentView,
            ManifestPersistableSettings manifestPersistableSettings,
            IEventAggregator eventAggregator
            )
            : base(entityGridControl, viewModel, container, contentView, manifestPersistableSettings)
        {
            _container = container;
            _viewModel = viewModel;
            _eventAggregator = eventAggregator;

            // Both export commands call the execute overrides below, so every export passes the
            // session and license checks before the base export runs.
            ExportAllItemsCommand = new DelegateCommandEx(ExportAllItemsExecute, ExportAllItemsCanExecute);
            ExportSelectedItemsCommand = new DelegateCommandEx(ExportSelectedItemsExecute, ExportSelectedItemsCanExecute);
        }

        public override void Close()
        {
            base.Close();
        }

        /// <summary>
        /// With a displayed node, the name is just the plural territory title. Otherwise the entity
        /// type's plural title is joined to the active view configuration's name with a space; a
        /// plural title "Territories" and a view named "Default" give "Territories Default".
        /// </summary>
        protected override string GetDefaultExportFileName(GridExplorerDetailViewModel<Territory> viewModel)
        {
            return viewModel.DisplayedNode != null ?
                ProjectResources.TerritoryTitlePlural :
                string.Concat(EntityTypeAttributes.GetEntityTypeAttributes(typeof(Territory)).TitlePlural, " ", viewModel.ActiveViewConfiguration.Name);
        }

        /// <summary>
        /// The checks run in a fixed order: a missing session mode and a non-compliant license both
        /// show the license violation message, and a modeling session shows the modeling message
        /// instead. Only when all three checks pass is the base export run.
        /// </summary>
        protected override void ExportAllItemsExecute()
        {
            if (PlanningSessionContext.GetPlanningSessionMode() == null)
            {
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();

                return;
            }

            if (PlanningSessionContext.GetPlanningSessionMode() == Common.Core.Models.SessionMode.ModelingSessionMode)
            {
                _licenseInfoService.DisplayModelingPlanningSessionMessage();

                return;
            }

            if (_licenseInfoService.CustomerIsPlanningLicenseCompliant() == false)
            {
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();

                return;
            }

            base.ExportAllItemsExecute();
        }

        /// <summary>
        /// Applies the same three checks, in the same order and with the same messages, as the
        /// all-items export before the selected items are exported.
        /// </summary>
        protected override void ExportSelectedItemsExecute()
        {
            if (PlanningSessionContext.GetPlanningSessionMode() == null)
            {
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();

                return;
            }

            if (PlanningSessionContext.GetPlanningSessionMode() == Common.Core.Models.SessionMode.ModelingSessionMode)
            {
                _licenseInfoService.DisplayModelingPlanningSessionMessage();

                return;
            }

            if (_licenseInfoService.CustomerIsPlanningLicenseCompliant() == false)
            {
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();

                return;
            }

            base.ExportSelectedItemsExecute();
        }
    }
}
