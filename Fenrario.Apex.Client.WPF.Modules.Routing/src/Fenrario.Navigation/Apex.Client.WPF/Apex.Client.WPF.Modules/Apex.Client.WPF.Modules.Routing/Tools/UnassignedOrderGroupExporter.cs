/*
 * Exports unassigned order groups using the spatial settings of the list being exported. Before
 * each retrieval it copies the spatial query flag and viewport from the view model's data service
 * onto the exporter's own data service. It then runs EntityListViewExporter's generic retrieval
 * directly, with no unrouted or not-geocoded filtering in between.
 */
#region using

using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Tools
{
  public class UnassignedOrderGroupExporter : EntityListViewExporter<UnassignedOrderGroup>
  {
    private ICustomLogger _logger;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="entityDataService"></param>
    /// <param name="container"></param>
    /// <param name="logger"></param>
    /// <param name="userMessageService"></param>
    /// <param name="statusService"></param>
    public UnassignedOrderGroupExporter( IEntityDataService<UnassignedOrderGroup> entityDataService, IUnityContainer container,
          ICustomLogger logger, IUserMessageService userMessageService, IApplicationStatusService statusService )
      : base( entityDataService, container, logger, userMessageService, statusService )
    {
      _dataService = entityDataService;
      _logger = logger;
      // GetType gives the runtime type, so log entries are named after this exporter.
      _logger.SetLoggerName( GetType() );
    }

    /// <summary>
    /// Overridden to pass the spatial query settings of the view model's data service to the data service.
    /// </summary>
    /// <param name="args"></param>
    /// <param name="worker"></param>
    /// <returns></returns>
    protected override List<UnassignedOrderGroup> RetrieveEntities( EntityListViewExporterWorkArgs<UnassignedOrderGroup> args, ApplicationBackgroundWorker worker )
    {

      var d = _dataService as ISpatialDataService;
      var d2 = ( _viewModel.EntityDataService as ISpatialDataService );
      // Both services must implement ISpatialDataService. If either cast fails, nothing is copied
      // and the export uses the exporter's data service as it stands.
      if ( d != null && d2 != null )
      {
        ( _dataService as ISpatialDataService ).PerformSpatialQuery = ( _viewModel.EntityDataService as ISpatialDataService ).PerformSpatialQuery;
        ( _dataService as ISpatialDataService ).SpatialViewport = ( _viewModel.EntityDataService as ISpatialDataService ).SpatialViewport;
      }
      else
      {
        // This is only a warning, and the export is not stopped.
        _logger.LogWarning( "EntityDataService from ViewModel or DataService are null for UnassignedOrderGroupExporter" );
      }

      // The copied settings stay on the exporter's data service after this call and are
      // overwritten on the next export.
      return base.RetrieveEntities( args, worker );
    }
  }
}
