using System;
using System.Linq;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityDescriptors;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Speed assign route list view model. The user could possibly edit the grid and then return to
    /// the normal view, so we need a way to restore what the user has changed back to the default.
    /// The way we handle that is to keep this speed assign view without an edit and saved view menus
    /// and swap it onto the spot where the grid is when they are in speed assign mode.
    /// </summary>
    public class SpeedAssignRouteListViewModel: EntityListViewModel<Route>
    {
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Initializes a new instance of the <see cref="SpeedAssignRouteListViewModel"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="entityDataService">The entity data service.</param>
        /// <param name="serverPersistableDataService">The server persistable data service.</param>
        /// <param name="coreSettings">The settings.</param>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="eventAggregator">The event aggregator.</param>
        /// <param name="customLogger">The custom logger.</param>
        public SpeedAssignRouteListViewModel(IUnityContainer container,
                                             IEntityDataService<Route> entityDataService,
                                             ServerPersistableDataService serverPersistableDataService,
                                             CorePersistableSettings coreSettings,
                                             IUserMessageService userMessageService,
                                             IEventAggregator eventAggregator,
                                             ICustomLogger customLogger
            ) :
                base(entityDataService,
                     serverPersistableDataService, 
                     eventAggregator, 
                     container, 
                     coreSettings, 
                     userMessageService, 
                     customLogger)
        {
            _logger = customLogger;
            // GetType() gives the runtime type, so a subclass logs under its own name.
            _logger.SetLoggerName(this.GetType());

            // clear the active canned view configurations.
            this.ClearActiveCannedViewConfigurations();

            // we do not need the other canned views 
            var speedAssignView = SpeedAssignRoutePropertyDescriptorList.SpeedAssignKey;
            // After the canned views are cleared, this key is the only canned view registered. The
            // fallback below looks it up by this key.
            this.AddCannedViewConfiguration(speedAssignView, null, null);

            // use the view configuration of the current primary view if there is one, otherwise the speed assign one.
            if (ViewConfigurationFromCurrentPrimaryView != null)
            {
                // The primary view's configuration takes precedence. The speed assign
                // configuration is used only when there is no primary view configuration.
                ActiveViewConfiguration = ViewConfigurationFromCurrentPrimaryView;
            }
            else
            {
                // FirstOrDefault yields null when no persisted configuration has the speed assign
                // key, which leaves no active configuration.
                ActiveViewConfiguration = PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == speedAssignView);
            }
        }

        /// <summary>
        /// Builds the canned list view configuration.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="name">The name.</param>
        /// <returns></returns>
        protected override EntityViewConfiguration<Route> BuildCannedViewConfiguration(Guid key, string name = null)
        {
            var config = base.BuildCannedViewConfiguration(key, name);
            // Every configuration built here allows column and sorting setup but never filter
            // setup.
            config.AllowColumnSetup = true;
            config.AllowFilterSetup = false;
            config.AllowSortingSetup = true;
            return config;
        }
    }
}
