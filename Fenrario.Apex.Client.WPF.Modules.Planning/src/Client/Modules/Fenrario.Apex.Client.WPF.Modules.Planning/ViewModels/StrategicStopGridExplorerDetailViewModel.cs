/*
 * Shows strategic stops in the grid explorer, mirroring the strategic route grid. The default
 * configuration key comes from the strategic route type, and column titles come from the injected
 * stop descriptor list. Built-in configurations are initialized after their container mapping name
 * is set to that default key.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Modules.Planning.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class StrategicStopGridExplorerDetailViewModel : GridExplorerDetailViewModel<Stop>
    {
        private StrategicStopPropertyDescriptorList _strategicStopPropertyDescriptorList;

        public StrategicStopGridExplorerDetailViewModel(StrategicStopPropertyDescriptorList strategicStopPropertyDescriptorList,
            ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container,
            ITitleViewModel titleInfo, CorePersistableSettings coreSettings, IUserMessageService userMessageService,
            ICustomLogger customLogger, ManifestPersistableSettings manifestSettings)
            : base(serverPersistableDataService, eventAggregator, container, titleInfo, coreSettings, userMessageService, customLogger, manifestSettings)
        {
            _strategicStopPropertyDescriptorList = strategicStopPropertyDescriptorList;
        }

        #region Overrides of ConfigurableListViewModel<Stop>

        /// <summary>
        /// Uses the same strategic route-type key as the route grid, and its Guid picks the default
        /// configuration for stops.
        /// </summary>
        protected override Guid DefaultViewConfigurationKey => RouteType.Strategic.ToGuidKey();

        /// <summary>
        /// Copies each strategic stop title onto the configuration descriptor with the same
        /// Identifier; only titles change. Nothing happens when the configuration is null.
        /// </summary>
        protected override void PrepareViewConfigurationForEditing(EntityViewConfiguration<Stop> viewConfiguration)
        {
            if (viewConfiguration != null)
            {
                _strategicStopPropertyDescriptorList.ForEach(spd =>
                    viewConfiguration.EntityPropertyDescriptorList.Find(pd => pd.Identifier == spd.Identifier).Title = spd.Title);
            }
        }

        /// <summary>
        /// Whatever key comes in, the mapping name becomes the default key's string. The name is
        /// assigned before Initialize runs.
        /// </summary>
        protected override EntityViewConfiguration<Stop> BuildCannedViewConfiguration(Guid key, string name = null)
        {
            var viewConfiguration = base.BuildCannedViewConfiguration(key, name);
            viewConfiguration.ContainerMappingName = (DefaultViewConfigurationKey).ToString();
            viewConfiguration.Initialize();
            return viewConfiguration;
        }

        #endregion
    }
}
