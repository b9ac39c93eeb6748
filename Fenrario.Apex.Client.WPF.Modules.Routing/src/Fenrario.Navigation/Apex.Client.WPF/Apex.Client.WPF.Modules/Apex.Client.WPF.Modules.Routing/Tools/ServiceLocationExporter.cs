/*
 * Exports service locations with the filtering the list view is using. Before each retrieval it
 * copies the unrouted-only flag, the spatial query flag and the viewport from the view model's
 * data service onto the exporter's own data service. It then hands off to LocationExporter, which
 * sets the not-geocoded filter and cache bypass before the generic retrieval runs.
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
  public class ServiceLocationExporter : LocationExporter<ServiceLocation>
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
    public ServiceLocationExporter( IEntityDataService<ServiceLocation> entityDataService, IUnityContainer container,
          ICustomLogger logger, IUserMessageService userMessageService, IApplicationStatusService statusService )
      : base( entityDataService, container, logger, userMessageService, statusService )
    {
      _dataService = entityDataService;
      _logger = logger;
      // GetType gives the runtime type, so log entries carry this exporter's name even though the
      // base constructor also names the logger.
      _logger.SetLoggerName( GetType() );
    }

    /// <summary>
    /// Overridden to tell the data service to only retrieve unrouted locations if the sesica checkbox is checked.
    /// </summary>
    /// <param name="args"></param>
    /// <param name="worker"></param>
    /// <returns></returns>
    protected override List<ServiceLocation> RetrieveEntities( EntityListViewExporterWorkArgs<ServiceLocation> args, ApplicationBackgroundWorker worker )
    {

      var d = _dataService as IServiceLocationDataService;
      var d2 = (_viewModel.EntityDataService as IServiceLocationDataService);
      // Settings are copied only when both services implement IServiceLocationDataService.
      // Otherwise the export runs with whatever settings the exporter's data service already
      // holds.
      if ( d != null && d2 != null )
      {
        ( _dataService as IServiceLocationDataService ).RetrieveUnroutedLocationsOnly = ( _viewModel.EntityDataService as IServiceLocationDataService ).RetrieveUnroutedLocationsOnly;
        ( _dataService as IServiceLocationDataService ).PerformSpatialQuery = ( _viewModel.EntityDataService as IServiceLocationDataService ).PerformSpatialQuery;
        ( _dataService as IServiceLocationDataService ).SpatialViewport = ( _viewModel.EntityDataService as IServiceLocationDataService ).SpatialViewport;
      }
      else
      {
        // The mismatch is only logged, and retrieval still goes ahead below.
        _logger.LogWarning( "EntityDataService from ViewModel or DataService are null for ServiceLocationExporter" );
      }

      // This calls LocationExporter's override, so the not-geocoded handling is still applied
      // after the settings above are copied.
      return base.RetrieveEntities( args, worker );
    }
  }
}
