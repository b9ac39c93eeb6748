/*
 * Shows strategic routes in the grid explorer. View configurations are keyed by the strategic
 * route type, and the strategic route descriptor list supplies the column titles. When a
 * configuration is prepared for editing, each title is copied onto the matching descriptor by
 * Identifier. Built-in configurations get the default key as their container mapping name before
 * they are initialized.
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
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Modules.Planning.EntityDescriptors;
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class StrategicRouteGridExplorerDetailViewModel : GridExplorerDetailViewModel<Route>
    {
        private StrategicRoutePropertyDescriptorList _strategicRoutePropertyDescriptorList;

        public StrategicRouteGridExplorerDetailViewModel(StrategicRoutePropertyDescriptorList strategicRoutePropertyDescriptorList, 
            ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, 
            ITitleViewModel titleInfo, CorePersistableSettings coreSettings, IUserMessageService userMessageService, 
            ICustomLogger customLogger, ManifestPersistableSettings manifestSettings)
            : base(serverPersistableDataService, eventAggregator, container, titleInfo, coreSettings, userMessageService, customLogger, manifestSettings)
        {
            _strategicRoutePropertyDescriptorList = strategicRoutePropertyDescriptorList;
        }

        #region Overrides of ConfigurableListViewModel<Route>

        /// <summary>
        /// Converts RouteType.Strategic to a Guid, and that Guid selects the default view
        /// configuration.
        /// </summary>
        protected override Guid DefaultViewConfigurationKey => RouteType.Strategic.ToGuidKey();

        /// <summary>
        /// Only Title is overwritten, matched by Identifier. A descriptor in the configuration with
        /// no counterpart in the strategic list keeps its current title. A null configuration is
        /// left alone.
        /// </summary>
        protected override void PrepareViewConfigurationForEditing(EntityViewConfiguration<Route> viewConfiguration)
        {          
            if (viewConfiguration != null)
            {
                _strategicRoutePropertyDescriptorList.ForEach(spd =>
                    viewConfiguration.EntityPropertyDescriptorList.Find(pd => pd.Identifier == spd.Identifier).Title = spd.Title);
            }
        }

        /// <summary>
        /// The mapping name is the default key's text whatever key is passed in. It is set before
        /// Initialize, so Initialize already sees it.
        /// </summary>
        protected override EntityViewConfiguration<Route> BuildCannedViewConfiguration(Guid key, string name = null)
        {
            var viewConfiguration = base.BuildCannedViewConfiguration(key, name);
            viewConfiguration.ContainerMappingName = (DefaultViewConfigurationKey).ToString();
            viewConfiguration.Initialize();
            return viewConfiguration;
        }

        #endregion
    }
}
