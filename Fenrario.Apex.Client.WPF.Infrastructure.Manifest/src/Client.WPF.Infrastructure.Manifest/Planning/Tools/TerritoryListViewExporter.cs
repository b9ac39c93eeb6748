using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Threading;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Tools
{
    /// <summary>
    /// Provides methods to start an export task using worker object for a list of territories.
    /// </summary>
    public class TerritoryListViewExporter : EntityListViewExporter<Territory>
    {
        #region Fields

        private CustomerLicenseInfoService _licenseInfoService; 

        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the TerritoryListViewExporter class.
        /// </summary>
        public TerritoryListViewExporter(IEntityDataService<Territory> entityDataService, CustomerLicenseInfoService customerLicenseInfoService,
            IUnityContainer container, ICustomLogger logger, IUserMessageService userMessageService, IApplicationStatusService statusService)
            : base(entityDataService, container, logger, userMessageService, statusService)
        {
            _licenseInfoService = customerLicenseInfoService;
        }
        #endregion

        #region Methods
        /// <summary>
        ///Export All Items in the ListView
        /// </summary>
        protected override void ExportItemsExecute()
        {
            //Check License Compatibility
            if (!PlanningSessionContext.GetPlanningSessionMode().HasValue)
            {
                // With no planning session mode, the export is blocked and reported as a license
                // violation.
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();
                return;
            }
            else if (PlanningSessionContext.GetPlanningSessionMode().Value == SessionMode.Modeling)
            {
                // Exports are refused in modeling sessions, with their own message.
                _licenseInfoService.DisplayModelingPlanningSessionMessage();
                return;
            }
            else if (!_licenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                // Customer license compliance is checked only after the session mode passes.
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();
                return;
            }

            // The session must be a RoutingSession or the cast throws InvalidCastException. The
            // file name is the session description, " - ", then the territories title.
            var exportFileName = ((RoutingSession)PlanningSessionContext.Current.Session).Description + " - " + ProjectResources.TerritoriesTitle;
            base.ExportItemsExecute(exportFileName);
        }

        /// <summary>
        ///Export Selected Items in the ListView
        /// </summary>
        protected override void ExportSelectedItemsExecute()
        {
            //Check License Compatibility
            if (!PlanningSessionContext.GetPlanningSessionMode().HasValue)
            {
                // These checks match ExportItemsExecute and must stay in the same order, so both
                // export paths block in the same cases and show the same messages.
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();
                return;
            }
            else if (PlanningSessionContext.GetPlanningSessionMode().Value == SessionMode.Modeling)
            {
                _licenseInfoService.DisplayModelingPlanningSessionMessage();
                return;
            }
            else if (!_licenseInfoService.CustomerIsPlanningLicenseCompliant())
            {
                _licenseInfoService.DisplayPlanningLicenseViolationMessage();
                return;
            }

            var exportFileName = ((RoutingSession)PlanningSessionContext.Current.Session).Description + " - " + ProjectResources.TerritoriesTitle;
            base.ExportSelectedItemsExecute(exportFileName);
        }

        /// <summary>
        /// This method is called when Run Worker Task is executed by the Utility custom background worker.
        /// </summary>
        /// <param name="args">The arguments in Utility class.</param>
        /// <returns>
        /// Returns the result of retrieved entities.
        /// </returns>
        protected override List<Territory> RetrieveEntities(EntityListViewExporterWorkArgs<Territory> args, ApplicationBackgroundWorker worker)
        {
            // set initial display on the progress page
            var progressString = string.Format(Infrastructure.Presentation.Resources.ProjectResources.RetrievingDataFromPageOf, 1, 1);
            // Only entities already cached in the view are exported, so progress jumps straight to
            // 100% as page 1 of 1.
            const double progressPercentage = 100;
            worker.ReportProgress(Convert.ToInt32(progressPercentage), progressString);

            var listView = args.EntityListView;
            List<Territory> allEntities = null;
            // RetrieveEntities runs on the background worker, but the list view belongs to the UI
            // thread, so its entities are read through the Dispatcher. Invoke blocks until the
            // delegate finishes, so allEntities is filled before the return below.
            listView.Dispatcher.Invoke(DispatcherPriority.Normal, new Action(delegate
            {
                //export all cached data which have already retrieved from the server.
                allEntities = new List<Territory>(listView.ViewModel.GetEntities());
            }));

            return allEntities;
        }
        #endregion

    }
}
