/*
 * Specializes the base manifest for route templates. It sets the route-template layout identifier
 * and then initializes the enterprise layout. It also re-exposes DataStore and MapViewModel with
 * route-template types, cast from the values the base class holds.
 */
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class RouteTemplateManifestViewModel : BaseManifestViewModel
    {
        #region Fields

        private IUnityContainer _container;

        private const string ROUTE_TEMPLATES_IDENTIFIER = "Route Templates";



        #endregion Fields

        public RouteTemplateManifestViewModel(
            IUserMessageService userMessageService,
            IManifestViewCache manifestViewCache,
            RouteTemplateDataStore dataStore,
            ICustomLogger logger,
            IUnityContainer container)
            : base(userMessageService, manifestViewCache, dataStore, logger, container)
        {
            _container = container;

            // Assigned before the call below, so InitializeEnterpriseLayout runs with the
            // route-template identifier already set.
            LayoutIdentifier = ROUTE_TEMPLATES_IDENTIFIER;
            InitializeEnterpriseLayout();
        }

        public new RouteTemplateDataStore DataStore
        {
            // The as-cast returns null if the base class holds a store of another type.
            get { return base.DataStore as RouteTemplateDataStore; }
            set { base.DataStore = value; }
        }


        public new RouteTemplateMapViewModel MapViewModel
        {
            // The as-cast returns null when the base map view model is not a
            // RouteTemplateMapViewModel.
            get { return base.MapViewModel as RouteTemplateMapViewModel; }
            set { base.MapViewModel = value; }
        }
        
    }
}
