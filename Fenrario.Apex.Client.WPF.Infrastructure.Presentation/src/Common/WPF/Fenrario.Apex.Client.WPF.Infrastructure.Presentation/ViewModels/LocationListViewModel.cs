namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    using System;
    using System.Linq;
    using Microsoft.Practices.Prism.Events;
    using Microsoft.Practices.ServiceLocation;
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services;
    using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

    /// <summary>
    /// View model for a location list view.
    /// </summary>
    /// <typeparam name="T">The type of entity within the list being contrained upon, which must derive from Location.</typeparam>
    public class LocationListViewModel<T> : EntityListViewModel<T>
        where T : Location, new()
    {
        /// <summary>
        /// Unique identifier for the not geocoded canned view.
        /// </summary>
        public static readonly Guid NotGeocodedCannedViewKey = new Guid("a6248b8c-25b5-471e-b8fa-8a18994d054d");

        /// <summary>
        /// Initializes a new instance of the LocationListViewModel class.
        /// </summary>
        /// <param name="entityDataService">Provides access to Location persisted application data.</param>
        /// <param name="serverPersistableDataService">Provides access to server persisted application data.</param>
        /// <param name="eventAggregator">Provides access to the application event aggregator.</param>
        /// <param name="container">Parent container.</param>
        /// <param name="coreSettings">Provides access to the default application settings.</param>
        /// <param name="userMessageService">Provides user messages with shell service.</param>
        /// <param name="customLogger">Provides logging capabilities.</param>
        public LocationListViewModel(IEntityDataService<T> entityDataService, ServerPersistableDataService serverPersistableDataService, IEventAggregator eventAggregator, IUnityContainer container, CorePersistableSettings coreSettings, IUserMessageService userMessageService, ICustomLogger customLogger)
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            this.AddCannedViewConfiguration(NotGeocodedCannedViewKey, NotGeocodedViewName, this.NotGeocodedViewConfiguration());
            // On by default, so every Refresh checks whether the region cache needs resetting.
            ForceCacheRefresh = true;
        }

        /// <summary>
        /// Builds the Not Geocoded view configuration.
        /// </summary>
        /// <returns>The Not Geocoded view configuration.</returns>
        private EntityViewConfiguration<T> NotGeocodedViewConfiguration()
        {
            var viewConfiguration = ViewConfigurationTool.BuildCannedViewConfiguration<T>(NotGeocodedCannedViewKey, NotGeocodedViewName);
            // The default sorting from the tool is replaced by a single ascending sort on
            // Identifier.
            viewConfiguration.SortingDetails.Clear();
            viewConfiguration.SortingDetails.Add(new SortingDetail { Property = "Identifier", Direction = SortingDetail.OrderType.Ascending, ColumnIdentifier = "identifier" });
            return viewConfiguration;
        }

        /// <summary>
        /// Build a canned data configuration based on its key (and optional provided name).
        /// </summary>
        /// <param name="key">The unique key for the canned view configuration.</param>
        /// <param name="name">The optional name of the canned view configuration.</param>
        /// <returns>A non-<c>null</c> entity view configuration.</returns>
        protected override EntityViewConfiguration<T> BuildCannedViewConfiguration(Guid key, string name = null)
        {
            // The same builder as the constructor is used, so a rebuilt Not Geocoded view matches
            // the registered one. All other keys fall through to the base.
            if (key == NotGeocodedCannedViewKey)
            {
                return this.NotGeocodedViewConfiguration();
            }

            return base.BuildCannedViewConfiguration(key, name);
        }

        /// <summary>
        /// Refreshes the view.
        /// </summary>
        /// <param name="updateCache">True if the cache should be updated, otherwise false.</param>
        /// <param name="useWaitCursor">True to use wait cursor, otherwise false.</param>
        public override void Refresh(bool updateCache, bool useWaitCursor)
        {
            // When the cache refresh is forced, the region cache is reset so it is reloaded.
            if (this.ForceCacheRefresh)
            {
                // The region cache is reset to a single region context when it is partially loaded,
                // has no business unit context, or an update of the cache was requested.
                var regionCache = ServiceLocator.Current.GetInstance<IEntityCache<Region>>();
                if (regionCache.IsPartiallyLoaded
                    || !regionCache.RegionContext.BusinessUnitEntityKey.HasValue
                    || updateCache)
                {
                    // The override is set before the cache is cleared, so the reload uses the
                    // single region context.
                    regionCache.RegionContextOverride = SingleRegionContext.Current;
                    regionCache.Cache = null;
                }
            }

            // The base refresh runs after the region cache reset, so any reload it triggers sees
            // the cleared cache.
            base.Refresh(updateCache, useWaitCursor);
        }

        /// <summary>
        /// Gets data from the cache and returns the consumable data for the current view.
        /// </summary>
        /// <returns>The consumable data for the current view.</returns>
        protected override DataLoadResult GetData()
        {
            // If the data service is not an ILocationDataService, BypassCache and the filter are
            // left as they are and the base load runs unchanged.
            var locationService = this.EntityDataService as ILocationDataService;

            if (locationService != null)
            {
                // A configuration whose CannedOverrideKey is the Not Geocoded view gets the same
                // filtering as the canned view itself.
                if (this.ActiveViewConfiguration.Key == NotGeocodedCannedViewKey ||
                    this.ActiveViewConfiguration.CannedOverrideKey == NotGeocodedCannedViewKey)
                {
                    // The cache is only bypassed when the parent view is not an EntityLookupViewModel<ServiceLocation>.
                    if (!(ParentViewModel is EntityLookupViewModel<ServiceLocation>))
                    {
                        // This can reverse the BypassCache value set by the
                        // ActiveViewConfiguration setter: under an
                        // EntityLookupViewModel<ServiceLocation> parent, the Not Geocoded view
                        // reads from the cache unfiltered.
                        this.BypassCache = true;
                        locationService.RetrieveNotGeocodedLocationsOnly = true;
                    }
                    else
                    {
                        // Both flags are reset explicitly because they persist on the service and
                        // the view model between loads. Otherwise a filter left from an earlier
                        // Not Geocoded load would carry into this one.
                        this.BypassCache = false;
                        locationService.RetrieveNotGeocodedLocationsOnly = false;
                    }
                }
                else
                {
                    // Switching away from the Not Geocoded view clears the filter left on the
                    // shared service.
                    this.BypassCache = false;
                    locationService.RetrieveNotGeocodedLocationsOnly = false;
                }
            }

            return base.GetData();
        }

        /// <summary>
        /// Gets or sets the active view configuration.
        /// </summary>
        public override EntityViewConfiguration<T> ActiveViewConfiguration
        {
            get
            {
                return base.ActiveViewConfiguration;
            }

            set
            {
                // A null configuration, or any other key, clears BypassCache. GetData still
                // decides the final value on each load.
                if (value != null && value.Key == NotGeocodedCannedViewKey)
                {
                    // This canned view should always hit the database to ensure it is showing the latest not geocoded locations
                    this.BypassCache = true;
                }
                else
                {
                    this.BypassCache = false;
                }

                base.ActiveViewConfiguration = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to always refresh the cached entities.
        /// </summary>
        public bool ForceCacheRefresh { get; set; }
    }
}
