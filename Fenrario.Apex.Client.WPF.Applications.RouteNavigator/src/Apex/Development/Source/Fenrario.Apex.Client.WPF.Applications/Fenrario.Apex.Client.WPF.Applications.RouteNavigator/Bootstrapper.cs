/*
 * Startup helpers for the route navigator, split across a partial UnityBootstrapper, that load
 * state from the server and put it into the Unity container. RetrieveSettings fills the server
 * data caches, starts auto-save and registers each user settings object with a user-session
 * lifetime. Depot context setup chooses the current depot, and CreateInitialRoutingSession reads
 * that depot through DepotContext.Current, so the depot must be set before the routing session is
 * created. The routing session is found through up to three fallbacks, the planning session
 * depends on the user's save-on-demand permission, and SaveSettings flushes changes through the
 * same resolved data service.
 */
namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    using System;
    using System.ServiceModel;
    using System.Windows;

    using Microsoft.Practices.Prism.UnityExtensions;
    using Microsoft.Practices.Unity;
    using WPFLocalizeExtension.Engine;

    using Fenrario.Apex.Client.Common.Core;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Extensions;
    using Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Properties;
    using Fenrario.Apex.Client.WPF.Applications.RouteNavigator.Resources;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
    using System.Configuration;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

    /// <summary>
    /// Bootstrapper for application that provides register of services and modules in data container
    /// </summary>
    public partial class Bootstrapper : UnityBootstrapper
    {
        #region Constants

        /// <summary>
        /// Identifier of this client application, taken from the shared ClientApplication model so
        /// all code uses the same value.
        /// </summary>
        private static readonly Guid _clientGuid = Fenrario.Apex.Client.Common.Core.Models.ClientApplication.RouteNavigatorGuid;
        #endregion Constants

        #region Private Methods

        /// <summary>
        /// Retrieve all settings
        /// </summary>
        private void RetrieveSettings()
        {
            // The data service is resolved once and used for cache fill, auto-save and every
            // settings lookup below.
            ServerPersistableDataService serverPersistableDataService = this.Container.Resolve<ServerPersistableDataService>();

            // Each step runs inside a named debug scope so the log shows how long cache population
            // and each settings retrieval took.
            using (CustomLogger.CreateDebugScope("PopulateCaches"))
            {
                // PopulateCaches returning false is treated as a lost connection during login: the
                // user is told and the application is restarted.
                if (!serverPersistableDataService.PopulateCaches())
                {
                    Container.Resolve<IUserMessageService>().ShowMessage(
                        ProjectResources.ConnectionLostDuringLoginErrorMessage,
                        ProjectResources.ConnectionLostDuringLoginTitle);

                    App.Restart();
                }
            }

            // Auto-save starts only after the caches are populated, so it works on data loaded
            // from the server.
            serverPersistableDataService.StartAutoSave();

            using (CustomLogger.CreateDebugScope("RetrieveUserCorePersistableSettings"))
            {
                // Core settings are read under the "Default" key, like the presentation and
                // manifest settings; routing and mapping use "Infrastructure".
                CorePersistableSettings persistableSettingsForCore = serverPersistableDataService.RetrieveUserPersistableData<CorePersistableSettings>("Default");

                // UserSessionLifetimeManager ties each registered instance to the user session
                // rather than to the process.
                this.Container.RegisterInstanceAsSingleton(persistableSettingsForCore, new UserSessionLifetimeManager());
                // The nested related-entity display settings are registered too, so code that
                // resolves that type directly gets the same object held inside the core settings.
                this.Container.RegisterInstanceAsSingleton(persistableSettingsForCore.RelatedEntityDisplaySettings, new UserSessionLifetimeManager());
            }

            using (CustomLogger.CreateDebugScope("RetrieveUserPresentationPersistableSettings"))
            {
                PresentationPersistableSettings persistableSettingsForPresentation = serverPersistableDataService.RetrieveUserPersistableData<PresentationPersistableSettings>("Default");

                this.Container.RegisterInstanceAsSingleton(persistableSettingsForPresentation, new UserSessionLifetimeManager());
            }

            using (CustomLogger.CreateDebugScope("RetrieveUserManifestPersistableSettings"))
            {
                Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence.ManifestPersistableSettings persistableSettingsForManifest = serverPersistableDataService.RetrieveUserPersistableData<Infrastructure.Manifest.Persistence.ManifestPersistableSettings>("Default");
                this.Container.RegisterInstanceAsSingleton(persistableSettingsForManifest, new UserSessionLifetimeManager());
            }


            using (CustomLogger.CreateDebugScope("RetrieveUserRoutingPersistableSettings"))
            {
                // The routing settings come from the "Infrastructure" key, so they are stored
                // apart from the "Default" user settings.
                Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence.RoutingPersistableSettings persistableSettingsForRouting = serverPersistableDataService.RetrieveUserPersistableData<Infrastructure.Routing.Persistence.RoutingPersistableSettings>("Infrastructure");
                this.Container.RegisterInstanceAsSingleton(persistableSettingsForRouting, new UserSessionLifetimeManager());
            }


            using (CustomLogger.CreateDebugScope("RetrieveUserMappingPersistableSettings"))
            {
                Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence.MappingPersistableSettings persistableSettingsForMapping = serverPersistableDataService.RetrieveUserPersistableData<Infrastructure.Mapping.Persistence.MappingPersistableSettings>("Infrastructure");
                this.Container.RegisterInstanceAsSingleton(persistableSettingsForMapping, new UserSessionLifetimeManager());
            }
        }

        /// <summary>
        /// Save all modified settings
        /// </summary>
        private void SaveSettings()
        {
            // Every modified settings object is saved in one SaveAll call on the same
            // container-held service that loaded them.
            var serverPersistableDataService = this.Container.Resolve<ServerPersistableDataService>();
            serverPersistableDataService.SaveAll();
        }

        /// <summary>
        /// This method configures the service manager's SSL certificate validation of the server cert if
        /// there is a boolean appSetting set to True with a key of "DisableRemoteCertificateValidation".
        /// The server cert is still validated against the platform's standard certificate policy.
        /// </summary>
        private void ConfigureRemoteCertificateValidation()
        {
            // Convert.ToBoolean returns false for a missing key (null) and throws FormatException
            // for text that is not "True" or "False", so only an explicit true value installs the
            // callback.
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["DisableRemoteCertificateValidation"]))
            {
                // The callback replaces the process-wide ServicePointManager hook and accepts a
                // certificate only when SslPolicyErrors is None, so chain or name errors still
                // fail the connection.
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            }
        }

        /// <summary>
        /// Creates the first session object to be available. User's default, the last one saved, or the latest matching the contextual depot
        /// </summary>
        /// <returns>the initial session</returns>
        private DailyRoutingSession CreateInitialRoutingSession()
        {
            // Session stays null until one of the three steps below returns a DailyRoutingSession;
            // each later step runs only if the earlier ones gave nothing.
            DailyRoutingSession session = null;

            var depotEntityKey = DepotContext.Current.DepotEntityKey;

            var depot = DepotContext.Current.Depot;
            string depotIdentifier = null;

            if (depot != null)
            {
                // A non-empty description is preferred: Description "" with Identifier "D01" gives
                // "D01", while Description "Main" gives "Main".
                depotIdentifier = string.IsNullOrEmpty(depot.Description) ? depot.Identifier : depot.Description;
            }

            var routingSessionDataService = this.Container.Resolve<IRoutingSessionDataService>();

            // The first attempt auto-generates a session for today, scoped to the current single
            // region, only when that region has auto-generation turned on.
            if (SingleRegionContext.CurrentAutoGenerateRoutingSession)
            {
                // first, check if auto-generation exists and returns a value
                Func<FaultException<TransferErrorCode>, bool> onNoPermission = (fault) =>
                {
                    // This handler returns true only for the no-authorization status and shows
                    // nothing, so a missing permission here lets the next fallback run without a
                    // message.
                    if (fault.Detail.Status == ErrorCode.NoAuthorizationMessage)
                    { 
                        return true; 
                    }
                    return false;
                };

                using (CustomLogger.CreateDebugScope("AutoCreateSession"))
                {
                    // The "as" cast gives null if the service returns some other session type,
                    // which also sends control on to the next fallback.
                    session = routingSessionDataService.AutoCreateSession(DateTime.Today, depotIdentifier, depotEntityKey, SingleRegionContext.Current, onNoPermission) as DailyRoutingSession;
                }
            }

            if (session == null)
            {
                // if auto-generation returned no session, retrieve the initial session
                using (CustomLogger.CreateDebugScope("GetInitialRoutingSession"))
                {
                    // Second fallback: the service's initial daily session, which the summary
                    // above describes as the user's default or last saved session.
                    session = routingSessionDataService.GetInitialDailyRoutingSession();
                }
            }

            if (session == null)
            {
                // if no initial session, perform auto-generation without checking the region accessibility
                Func<FaultException<TransferErrorCode>, bool> onNoPermission2 = (fault) =>
                {
                    // Unlike the first handler, this one tells the user they lack permission to
                    // create the first routing session before returning true.
                    if (fault.Detail.Status == ErrorCode.NoAuthorizationMessage)
                    {
                        Container.Resolve<IUserMessageService>().ShowErrorMessage(
                            Infrastructure.Services.Resources.ProjectResources.NoPermissionToCreateFirstRoutingSessionError,
                            Infrastructure.Services.Resources.ProjectResources.NoPermissionToCreateFirstRoutingSessionTitle);

                        return true;
                    }

                    return false;
                };

                using (CustomLogger.CreateDebugScope("AutoCreateSession[2]"))
                {
                    // Passing null as the region makes this last attempt ignore the region
                    // context; if it also fails, null is returned and passed to ChangeSession.
                    session = routingSessionDataService.AutoCreateSession(DateTime.Today, depotIdentifier, depotEntityKey, null, onNoPermission2) as DailyRoutingSession;
                }
            }

            return session;
        }

        /// <summary>
        /// Initializes the routing session context
        /// </summary>
        private void InitializeRoutingSessionContext()
        {
            // The info scope is disposed by hand after ChangeSession, so the logged span covers
            // both creating and applying the session.
            var scope = CustomLogger.CreateInfoScope("Boostrapper.InitializeRoutingSessionContext");

            DailyRoutingSession session = CreateInitialRoutingSession();

            using (CustomLogger.CreateDebugScope("ChangeSession"))
            {
                // ChangeSession receives the session from CreateInitialRoutingSession, which may
                // be null if every fallback failed.
                Container.Resolve<IRoutingSessionContextService>().ChangeSession(session);
            }

            scope.Dispose();
        }


        /// <summary>
        /// Sets the service timeout to avoid long running query or mutations from timing out.
        /// </summary>
        private void SetServiceTimeout()
        {
            ((IClientChannel)Container.Resolve<IRoutingService>()).OperationTimeout = TimeSpan.FromMinutes(2);
            ((IClientChannel)Container.Resolve<IQueryService>()).OperationTimeout = TimeSpan.FromMinutes(2);
        }

        /// <summary>
        /// Initializes the DepotContext
        /// </summary>
        /// <param name="context">DepotContext specified at start via LaunchContextMessage</param>
        /// <param name="makeContextDefault">True to set the context as default</param>
        private void InitializeDepotContext(DepotContext context, bool makeContextDefault)
        {
            // The depot service is always given a final ChangeDepot call, either with null or with
            // the looked-up depot.
            var depotService = this.Container.Resolve<IDepotContextService>();

            // Users without a depot in their region context get a null depot and skip the lookup;
            // makeContextDefault is not passed in this case.
            if (UserPermissions.HasDepotInRegionContext == false)
            {
                depotService.ChangeDepot(null);
                return;
            }

            Depot depot = null;

            // A context from the launch message wins; otherwise the service's stored default is
            // used, and if both are null the depot stays null.
            var depotContext = context ?? depotService.DefaultDepotContext;
            if (depotContext != null)
            {
                // A context without an entity key also leaves the depot null, which clears the
                // current depot.
                if (depotContext.DepotEntityKey.HasValue)
                {
                    var depotDataService = this.Container.Resolve<IEntityDataService<Depot>>();

                    // Only Identifier and Description are requested, which are the two fields
                    // CreateInitialRoutingSession reads to build the depot identifier.
                    depot = depotDataService.RetrieveEntityByKey(
                        depotContext.DepotEntityKey.Value,
                        new DepotPropertyOptions
                        {
                            Identifier = true,
                            Description = true
                        });                   
                }
            }

            // makeContextDefault is passed through, so a launch-supplied depot can become the
            // stored default for later starts.
            depotService.ChangeDepot(depot, makeContextDefault);
        }

        /// <summary>
        /// Initializes the planning session context
        /// </summary>
        private void InitializePlanningSessionContext(SingleRegionContext regionContext = null)
        {
            using (CustomLogger.CreateInfoScope("Boostrapper.InitializePlanningSessionContext"))
            {
                StrategicRoutingSession session = null;

                // Without save-on-demand the latest planning session is taken; with it, only a
                // session not locked for the current user is taken.
                if (UserPermissions.HasSaveOnDemand == false)
                {
                    session = Container.Resolve<IPlanningSessionDataService>().GetLatestPlanningSession(regionContext);
                }
                else
                {
                    session = Container.Resolve<IPlanningSessionDataService>().GetUnlockedPlanningSessionForUser(regionContext);
                }

                if (session != null)
                {
                    // The result is not kept; the call only makes the container resolve the
                    // territory store before ChangeSession runs.
                    this.Container.Resolve<ITerritoryDataStore>();

                    Container.Resolve<IPlanningSessionContextService>().ChangeSession(session, regionContext);
                }
                else 
                {
                    // Territories are cleared only when a region context was given; at first
                    // startup, with no region, a null session leaves the store untouched.
                    if (regionContext != null)
                    {
                        // make sure territories are cleared since the new session is null
                        this.Container.Resolve<ITerritoryDataStore>().ClearSession();
                    }
                }
            }
        }

        #endregion Private Methods
    }
}
