#region using

using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

#endregion

namespace Fenrario.Apex.Client.WPF.Modules.Routing.Tools
{
  /// <summary>
  /// Exporter object to export the location entities.
  /// </summary>
  public class LocationExporter<T> : EntityListViewExporter<T> where T : Location, new()
  {

    /// <summary>
    /// Named after the runtime type through SetLoggerName(GetType()), so a subclass instance logs
    /// under the subclass name.
    /// </summary>
    private ICustomLogger _logger;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="entityDataService"></param>
    /// <param name="container"></param>
    /// <param name="logger"></param>
    /// <param name="userMessageService"></param>
    /// <param name="statusService"></param>
    public LocationExporter( IEntityDataService<T> entityDataService, IUnityContainer container, 
          ICustomLogger logger, IUserMessageService userMessageService, IApplicationStatusService statusService )
      : base( entityDataService, container, logger, userMessageService, statusService )
    {
      _dataService = entityDataService;
      _logger = logger;
      _logger.SetLoggerName( GetType() );

    }


    /// <summary>
    /// Overridden to tell the location data service to not geocode when querying.
    /// </summary>
    /// <param name="args"></param>
    /// <param name="worker"></param>
    /// <returns></returns>
    protected override List<T> RetrieveEntities( EntityListViewExporterWorkArgs<T> args, ApplicationBackgroundWorker worker )
    {

      // If either cast gives null, neither flag is touched and the base retrieval runs with the
      // service's current settings.
      var dataService = _dataService as ILocationDataService;
      var vm = _viewModel as EntityListViewModel<T>;
      if ( dataService != null && vm != null )
      {
        //Ensure that the exporter always gets the correct entities when exporting while in the points needing attention view
        if ( vm.ActiveViewConfiguration.Key == LocationListViewModel<T>.NotGeocodedCannedViewKey )
        {
          // Both flags are written on every call, in both branches. They stay on the data service
          // between exports, so one export from the not-geocoded view would otherwise leave the
          // filter on for the next export from another view.
          vm.BypassCache = true;
          dataService.RetrieveNotGeocodedLocationsOnly = true;
        }
        else
        {
          vm.BypassCache = false;
          dataService.RetrieveNotGeocodedLocationsOnly = false;
        }
      }
      // Must come after the flags are set, because the base retrieval queries the data service
      // that now carries them.
      return base.RetrieveEntities( args, worker );
    }
  }
}
