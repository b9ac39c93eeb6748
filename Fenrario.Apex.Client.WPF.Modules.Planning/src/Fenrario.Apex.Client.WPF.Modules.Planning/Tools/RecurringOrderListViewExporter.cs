/*
 * Exports recurring orders from a planning list view, using the current planning session's
 * description as the export file name. Both export commands go through the license and
 * session-mode checks in StrategicEntityListViewExporter before any export starts. The entities
 * are read from the list view's view model on the UI thread.
 */
using System.Collections.Generic;
using System.Windows.Threading;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Tools
{
    public class RecurringOrderListViewExporter : StrategicEntityListViewExporter<RecurringOrder>
    {
        public RecurringOrderListViewExporter(
            IEntityDataService<RecurringOrder> entityDataService,
            CustomerLicenseInfoService customerLicenseInfoService,
            IUnityContainer container,
            ICustomLogger logger,
            IUserMessageService userMessageService,
            IApplicationStatusService statusService) :
        base(entityDataService, customerLicenseInfoService, container, logger, userMessageService, statusService)
        {
            _licenseInfoService = customerLicenseInfoService;
        }

        protected override void ExportItemsExecute()
        {
            // The session description becomes the fileName argument of the base overload, which
            // runs the session-mode and license checks before exporting.
            ExportItemsExecute(PlanningSessionContext.Current.Session.Description);
        }

        protected override void ExportSelectedItemsExecute()
        {
            ExportSelectedItemsExecute(PlanningSessionContext.Current.Session.Description);
        }

        protected override List<RecurringOrder> RetrieveEntities(EntityListViewExporterWorkArgs<RecurringOrder> args, ApplicationBackgroundWorker worker)
        {
            // All entities come from the view model in one step, so progress is reported once, as
            // page 1 of 1 at 100 percent.
            string message = string.Format(ProjectResources.RetrievingDataFromPageOf, 1, 1);
            double percent = 100.0;
            worker.ReportProgress(System.Convert.ToInt32(percent), message);
            var listView = args.EntityListView;
            List<RecurringOrder> allEntities = null;
            // Dispatcher.Invoke is synchronous, so allEntities is set before the return. The view
            // model belongs to the UI thread while this method runs on the background worker.
            // Copying into a new List gives the caller a list that later changes to the view
            // model's collection do not affect.
            listView.Dispatcher.Invoke(DispatcherPriority.Normal,
            () => { allEntities = new List<RecurringOrder>(listView.ViewModel.GetEntities()); });
            return allEntities;
        }
    }
}
