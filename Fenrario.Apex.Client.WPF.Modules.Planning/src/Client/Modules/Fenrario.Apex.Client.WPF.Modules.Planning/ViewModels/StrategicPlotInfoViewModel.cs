/*
 * Extends the plot info view model for strategic routing. For users with planning permission, it
 * replaces the descriptor lists on the strategic route and strategic stop configurations with the
 * strategic-specific lists resolved from the container.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Planning.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class StrategicPlotInfoViewModel : PlotInfoViewModel
    {
        public StrategicPlotInfoViewModel(IUnityContainer container, SingleRegionContext regionContexxt, ICustomLogger customLogger,
            ServerPersistableDataService serverPersistableDataService)
            : base(container, regionContexxt, customLogger, serverPersistableDataService)
        {
            InitializePlotInfoConfigurations();
        }

        /// <summary>
        /// The exact-type check makes a repeat call do nothing once the strategic lists are in
        /// place. An existing list of a derived type would still be replaced, because GetType must
        /// match exactly. Each configuration is taken out of PlotInfoConfigurations while its list
        /// is swapped, then added back, so it ends up at the end of that collection. Users without
        /// planning permission keep whatever the base method set up.
        /// </summary>
        protected override void InitializePlotInfoConfigurations()
        {
            base.InitializePlotInfoConfigurations();
            var planningPermissionValue = UserPermissions.HasPlanning;
            if (planningPermissionValue)
            {
                if (_plotInfoConfigurationCollection.RouteStrategicConfiguration.EntityPropertyDescriptorList.GetType() != typeof(StrategicRoutePropertyDescriptorList))
                {
                    PlotInfoConfigurations.Remove(_plotInfoConfigurationCollection.RouteStrategicConfiguration);
                    _plotInfoConfigurationCollection.RouteStrategicConfiguration.EntityPropertyDescriptorList = _container.Resolve<StrategicRoutePropertyDescriptorList>();
                    PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.RouteStrategicConfiguration);
                }

                if (_plotInfoConfigurationCollection.StrategicStopConfiguration.EntityPropertyDescriptorList.GetType() != typeof(StrategicStopPropertyDescriptorList))
                {
                    PlotInfoConfigurations.Remove(_plotInfoConfigurationCollection.StrategicStopConfiguration);
                    _plotInfoConfigurationCollection.StrategicStopConfiguration.EntityPropertyDescriptorList = _container.Resolve<StrategicStopPropertyDescriptorList>();
                    PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.StrategicStopConfiguration);
                }
            }
        }
    }
}
