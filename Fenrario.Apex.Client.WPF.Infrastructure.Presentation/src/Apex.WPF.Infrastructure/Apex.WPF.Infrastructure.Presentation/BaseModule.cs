/*
 * Gives Prism modules a shared base that wires their entity types into the Unity container and
 * loads their canned layout perspectives. The constructor stores the container, derives the module
 * name and immediately loads the perspectives that a derived class supplies through
 * GetCannedLayoutPerspectiveInfo. Derived modules call the protected Register methods to map
 * interfaces for entity lookup, caching, detail and list views, editors, expressions and
 * renderers. RegisterCommonInterfacesForAggregateRootEntity and
 * RegisterCommonInterfacesForDomainEntity both end in the private
 * RegisterCommonInterfacesForEntity. Cacheable types registered with prefetch enabled are
 * collected in PrefetchEntityCacheTypes for loading at login.
 */
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.Persistence;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation
{
    /// <summary>
    ///     Base class for other modules.
    /// </summary>
    public abstract class BaseModule 
        : IModule
    {
        #region Fields

        private IUnityContainer _container;
        private ICustomLogger _customLogger;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Constructor for the module
        /// </summary>
        public BaseModule(IUnityContainer container, ICustomLogger logger)
        {
            // The container must be stored before AddCannedPerspectives runs, because that method
            // resolves the perspectives manager from it.
            _container = container;
            _customLogger = logger;

            // GetType() returns the derived module's type, so a module in namespace "A.B.Orders"
            // gets the Name "Orders".
            Name = GetType().Namespace.Split('.').Last();

            // This runs inside the base constructor, so an overriding
            // GetCannedLayoutPerspectiveInfo executes before the derived constructor body and
            // cannot rely on fields that body sets.
            AddCannedPerspectives();
        }

        #endregion Constructors

        /// <summary>
        /// Filled by RegisterEntityCache, which adds a type only when it is cacheable, prefetch is
        /// requested and the type is not already in the list.
        /// </summary>
        private List<System.Type> _prefetchEntityCacheTypes = new List<System.Type>();

        /// <summary>
        ///     Entity types that need to be pre-loaded
        /// </summary>
        public List<System.Type> PrefetchEntityCacheTypes
        {
            get { return _prefetchEntityCacheTypes; }
        }
        public abstract void RegisterEntityCaches();

        #region Methods

        public abstract void Initialize();

        public virtual void Unload()
        {
            // by default we don't do anything, derived classes can
            // add additional logic to unregister
            
        }
        #endregion Methods

        #region Protected Properties

        protected IUnityContainer Container
        {
            get { return _container; }
        }

        #endregion Protected Properties

        #region Properties

        public string Name { get; private set; }

        #endregion Properties

        #region Protected Methods

        protected void RegisterSettings<T>()
            where T : ServerPersistableData, new()
        {
            // retrieve the user's persisted settings
            ServerPersistableDataService serverPersistableDataService = _container.Resolve<ServerPersistableDataService>();
            // Settings are looked up under the "Default" key for the current user, then the
            // retrieved object is handed to the container.
            T secUserSettings = serverPersistableDataService.RetrieveUserPersistableData<T>("Default");

            // Later resolutions of T return this retrieved instance, and
            // UserSessionLifetimeManager governs how long it is kept.
            _container.RegisterInstanceAsSingleton(secUserSettings, new UserSessionLifetimeManager());
        }

        protected virtual List<CannedLayoutPerspectiveInfo> GetCannedLayoutPerspectiveInfo()
        {
            // Null means the module has no canned perspectives, and AddCannedPerspectives then
            // does nothing.
            return null;
        }

        protected CannedLayoutPerspectiveInfo CreateCannedLayoutPerspectiveInfo(string perspectiveIdentifier, string xmlFileName)
        {
            StringBuilder builder = new StringBuilder();
            // Builds a resource name under the derived module's namespace; for namespace "X.Sales"
            // and file "Main.xml" the result is "X.Sales.Perspectives.Main.xml", which
            // AddCannedPerspectives reads from the module's own assembly.
            builder.AppendFormat("{0}{1}{2}", GetType().Namespace, ".Perspectives.", xmlFileName);

            return new CannedLayoutPerspectiveInfo { Identifier = perspectiveIdentifier, FileName = builder.ToString() };
        }

        protected void RegisterEntityCache<T>(bool retrieveAtLogin = true)
            where T : AggregateRootEntity, new()
        {
            // Nothing is registered unless the entity type's attributes mark it as cacheable.
            EntityTypeAttributes entityTypeAttributes = EntityTypeAttributes.GetEntityTypeAttributes(typeof(T));

            if (entityTypeAttributes.IsCacheable.Value)
            {
                _container.RegisterType<IEntityDataService<T>, Services.EntityDataService<T>>();
                // The default cache for T is a singleton whose scope comes from
                // RegionContextLifetimeManager.
                _container.RegisterTypeAsSingleton<IEntityCache<T>, Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches.EntityCache<T>>(new Core.RegionContextLifetimeManager());

                // Entity types that can appear in several regions also get a second cache that is
                // scoped to the whole business unit rather than to one region.
                if (typeof(VisibleInMultipleRegionsAggregateRootEntity).IsAssignableFrom(typeof(T)))
                {
                    SingleRegionContext currentRegionContext = _container.Resolve<SingleRegionContext>();
                    // Copies only the business unit key and sets RegionEntityKey to null, so this
                    // context covers the business unit without naming a region; a
                    // SingleRegionContext must already be resolvable when this runs.
                    SingleRegionContext regionContextForBusinessUnit = new SingleRegionContext
                        { BusinessUnitEntityKey = currentRegionContext.BusinessUnitEntityKey, RegionEntityKey = null };

                    // A named registration keyed by that context sits beside the default one, and
                    // RegionContextOverride is injected so that this cache uses the business-unit
                    // context.
                    _container.RegisterTypeAsSingleton<IEntityCache<T>, Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches.EntityCache<T>>(
                        regionContextForBusinessUnit.GetContainerRegistrationKey(),
                        new Core.RegionContextLifetimeManager(),
                        new InjectionProperty("RegionContextOverride", regionContextForBusinessUnit));
                }
                
                //prefetch entities stored in the cache
                if (retrieveAtLogin && !PrefetchEntityCacheTypes.Contains(typeof(T)))
                    PrefetchEntityCacheTypes.Add(typeof(T));
            }
        }

        protected void RegisterEntityForLookup<T>(bool retrieveAtLogin = true)
            where T : AggregateRootEntity, new()
        {
            // register the IEntityLookupView<T> for the entity for use by the views
            _container.RegisterType<IEntityLookupView<T>, Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.EntityLookupView<T>>();
            // Besides the mappings for T, each call also registers fixed lookup views and view
            // models for Depot, Region, User and ClientSharedPreference, along with the region
            // selector, tree and region list view models.
            _container.RegisterType<IEntityLookupView<Depot>, DepotLookupView>();

            _container.RegisterType<IEntityLookupViewModel<T>, EntityLookupViewModel<T>>();
            _container.RegisterType<IEntityLookupViewModel<Depot>, DepotLookupViewModel>();

            _container.RegisterType<IEntityLookupContentView, EntityLookupContentView>();

            // The Region and User lookup views are registered under the names "RegionLookupView"
            // and "ManagerLookupView", so they must be resolved by those names.
            _container.RegisterType<IEntityLookupView<Region>, Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.RegionLookupView>("RegionLookupView");
            _container.RegisterType<IEntityLookupViewModel<Region>, RegionLookupViewModel>();

            _container.RegisterType<IEntityLookupView<User>, Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.ManagerLookupView>("ManagerLookupView");

            //register the view model for the Region Selector
            _container.RegisterType<SingleRegionSelectorViewModel, SingleRegionSelectorViewModel>();

            _container.RegisterType<TreeViewModel, TreeViewModel>();

            _container.RegisterType<IEntityListViewModel<Region>, RegionListViewModel>();
            //register a view for ClientSharedPreference
            _container.RegisterType<IEntityLookupView<ClientSharedPreference>, EntityLookupView<ClientSharedPreference>>();
            _container.RegisterType<IEntityLookupViewModel<ClientSharedPreference>, EntityLookupViewModel<ClientSharedPreference>>();

            //if we need to cache the given AggregateRootEntity type,register with the different interfaces and classes required for retrieval
            if (EntityTypeAttributes.GetEntityTypeAttributes(typeof(T)).IsCacheable.Value)
                RegisterEntityCache<T>(retrieveAtLogin);
        }

        protected void RegisterCommonInterfacesForEntityDetail<T>()
            where T : DomainEntity, new()
        {
            // Registers only the detail editor, detail list, list view and detail mass-edit
            // mappings for T, without the broader set that RegisterCommonInterfacesForEntity adds.
            _container.RegisterType<IEntityDetailEditorViewModel<T>, EntityDetailEditorViewModel<T>>();
            _container.RegisterType<IEntityDetailListViewModel<T>, EntityDetailListViewModel<T>>();
            _container.RegisterType<IEntityListView<T>, Presentation.Views.EntityListView<T>>();
            _container.RegisterType<IEntityDetailEditorView<T>, EntityDetailEditorView<T>>();
            _container.RegisterType<IEntityDetailsMassEditorView<T>, EntityDetailsMassEditorView<T>>();
            _container.RegisterType<IEntityDetailsMassEditorViewModel<T>, EntityDetailsMassEditorViewModel<T>>();
            _container.RegisterType<IEntityDetailsMassEditControlViewModel<T>, EntityDetailsMassEditControlViewModel<T>>();
        }

        protected virtual void RegisterCommonInterfacesForDomainEntity<T>()
            where T : DomainEntity, new()
        {
            // Plain domain entities get no aggregate actions and no mass-edit types, but they
            // still get the list view.
            this.RegisterCommonInterfacesForEntity<T>(registerAggregateRootEntityActions: false, includeMassEdit: false);
        }

        /// <summary>
        /// Use this to register the interfaces for:
        ///  -Data service
        ///  -Entity actions
        ///  -List view
        /// </summary>
        protected virtual void RegisterCommonInterfacesForAggregateRootEntity<T>(
            string moduleName, 
            bool registerAggregateRootEntityActions = true,
            bool registerEntityContextMenuActions = true,
            bool includeMassEdit = true, 
            bool registerEntityDataService = true,
            bool listView = true)
            where T : AggregateRootEntity, new()
        {
            // Entity Custom Data Service
            if (registerEntityDataService)
                this._container.RegisterType<IEntityDataService<T>, EntityDataService<T>>();

            // Entity Actions
            if (registerAggregateRootEntityActions)
            {
                // Entity actions and context-menu actions both map to
                // AggregateRootEntityActions<T>, and context-menu actions are registered only when
                // entity actions are.
                this._container.RegisterType<IAggregateRootEntityActions<T>, AggregateRootEntityActions<T>>();

                // Entity Context Menu Action  
                if (registerEntityContextMenuActions)
                    this._container.RegisterType<IEntityContextMenuActions<T>, AggregateRootEntityActions<T>>(moduleName);
            }

            // ViewModels
            this._container.RegisterType<IEntityListViewModel<T>, EntityListViewModel<T>>();
            // The same flag is passed on below, where it also controls the mass editor view model
            // and views.
            if (includeMassEdit)
                this._container.RegisterType<IEntityMassEditViewModel<T>, EntityMassEditViewModel<T>>();

            this.RegisterCommonInterfacesForEntity<T>(registerAggregateRootEntityActions, includeMassEdit, listView);
        }
        
        private void AddCannedPerspectives()
        {
            List<CannedLayoutPerspectiveInfo> cannedPerspectivesInfo = GetCannedLayoutPerspectiveInfo();

            if (cannedPerspectivesInfo != null)
            {
                CannedLayoutPerspectivesManager cannedLayoutPerspectivesManager = _container.Resolve<CannedLayoutPerspectivesManager>();

                foreach (CannedLayoutPerspectiveInfo cannedPerspectiveInfo in cannedPerspectivesInfo)
                {
                    // Entries without an identifier are skipped, and so are those whose embedded
                    // XML is missing or empty, without any error.
                    if (!string.IsNullOrEmpty(cannedPerspectiveInfo.Identifier))
                    {
                        string xml = SerializeHelper.GetXmlFromResource(cannedPerspectiveInfo.FileName, GetType().Assembly);

                        if (!string.IsNullOrEmpty(xml))
                            cannedLayoutPerspectivesManager.AddNewLayoutPerspective(xml, cannedPerspectiveInfo.Identifier, cannedPerspectiveInfo.IsStrategicLayout);
                    }
                }
            }
        }

        /// <summary>
        /// Registers the mappings shared by every entity kind: actions service, editor, view
        /// configuration, children, list view exporter, expression view models and renderers. The
        /// list view and mass-edit types are added only when their flags are set.
        /// </summary>
        private void RegisterCommonInterfacesForEntity<T>(
            bool registerAggregateRootEntityActions = true, bool includeMassEdit = true, bool listView = true)
            where T : DomainEntity, new()
        {
            // Interaction service
            this._container.RegisterType<IEntityActionsService<T>, EntityActionsService<T>>();

            // ViewModels
            this._container.RegisterType<IEntityEditorViewModel<T>, EntityEditorViewModel<T>>();
            this._container.RegisterType<IEntityViewConfigurationViewModel<T>, EntityViewConfigurationViewModel<T>>();
            this._container.RegisterType<IEntityChildrenViewModel<T>, EntityChildrenViewModel<T>>();

            // Views
            if (listView)
                this._container.RegisterType<IEntityListView<T>, EntityListView<T>>();
            this._container.RegisterType<IEntityEditorView<T>, EntityEditorView<T>>();
            this._container.RegisterType<IEntityViewConfigurationView<T>, EntityViewConfigurationView<T>>();

            if (includeMassEdit)
            {
                // ViewModels
                this._container.RegisterType<IEntityMassEditorViewModel<T>, EntityMassEditorViewModel<T>>();

                // Views
                this._container.RegisterType<IEntityMassEditorView<T>, EntityMassEditorView<T>>();
                this._container.RegisterType<IEntityMassEditView<T>, EntityMassEditView<T>>();
            }

            this._container.RegisterType<IEntityListViewExporter<T>, EntityListViewExporter<T>>();

            #region Expressions

            this._container.RegisterType<IExpressionsViewModel<T>, ExpressionsViewModel<T>>();
            this._container.RegisterType<ICompositeExpressionViewModel<T>, CompositeExpressionViewModel<T>>();
            this._container.RegisterType<IQueryExpressionViewModel<T>, QueryExpressionViewModel<T>>();

            #endregion // Expressions

            #region Renderers & Renderer Items

            this._container.RegisterType<IDomainEntitiesRenderer<T>, DomainEntitiesRenderer<T>>();
            this._container.RegisterType<IDomainEntityRendererViewModel<T>, DomainEntityRendererViewModel<T>>();

            #endregion // Renderer Items
        }
        #endregion Protected Methods
    }
}
