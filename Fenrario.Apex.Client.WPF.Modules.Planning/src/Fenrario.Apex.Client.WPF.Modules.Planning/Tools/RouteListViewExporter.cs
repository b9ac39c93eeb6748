/*
 * Exports strategic routes. It takes every route held by the injected territory data store rather
 * than reading the list view. The license and session-mode checks come from
 * StrategicEntityListViewExporter.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Tools
{
    public class StrategicRouteListViewExporter : StrategicEntityListViewExporter<Route>
    {
        /// <summary>
        /// This is the only source of exported routes; the list view in the work args is never
        /// read.
        /// </summary>
        private readonly ITerritoryDataStore _territoryDataStore;

        public StrategicRouteListViewExporter(
            IEntityDataService<Route> entityDataService,
            CustomerLicenseInfoService customerLicenseInfoService,
            IUnityContainer container,
            ICustomLogger logger,
            ITerritoryDataStore territoryDataStore,
            IUserMessageService userMessageService,
            IApplicationStatusService statusService) :
        base(entityDataService, customerLicenseInfoService, container, logger, userMessageService, statusService)
        {
            _territoryDataStore = territoryDataStore;
        }

        protected override List<Route> RetrieveEntities(EntityListViewExporterWorkArgs<Route> args, ApplicationBackgroundWorker worker)
        {
            // ToList takes a snapshot of AllRoutes. Neither args nor worker is used, so no
            // progress is reported and the rows or filter shown in the list view do not narrow the
            // export.
            return _territoryDataStore.AllRoutes.ToList();
        }
    }
}
