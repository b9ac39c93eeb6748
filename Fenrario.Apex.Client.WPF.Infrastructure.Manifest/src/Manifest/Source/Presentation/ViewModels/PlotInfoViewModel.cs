/*
 * Shows the type name and small icon of whichever domain entity the panel is given, and lets the
 * user open an editor for the per-entity-type display configuration that decides which properties
 * appear or stay hidden. The constructor retrieves a PlotInfoConfigurationCollection from the
 * server persistable data service under the key "Default". InitializePlotInfoConfigurations then
 * builds canned configurations for empty slots, repairs loaded ones, and assembles the
 * PlotInfoConfigurations list according to the user's dispatch and planning permissions. Populate
 * sets Entity, whose setter raises change notifications for the derived name and image.
 * ConfigurePlotInfoCommand takes a configuration directly or derives one from the current entity,
 * then resolves a typed editor view model and view from the Unity container and adds the view
 * through RegionTool.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DevExpress.Xpf.Bars;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Printing;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;
using Route = Fenrario.Apex.Client.Common.Core.Models.Route;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// View model for the plot info panel; it holds one selected entity plus the set of display
    /// configurations that can be edited from the panel.
    /// </summary>
    public class PlotInfoViewModel : BaseViewModel
    {
        /// <summary>
        /// Unity container used only to resolve the typed configuration editor view models and
        /// views in InvokePlotInfoConfigurationEditor.
        /// </summary>
        protected readonly IUnityContainer _container;
        /// <summary>
        /// Retrieved once in the constructor and mutated in place by
        /// InitializePlotInfoConfigurations; its slots are what PlotInfoConfigurations is built
        /// from.
        /// </summary>
        protected readonly PlotInfoConfigurationCollection _plotInfoConfigurationCollection;
        private DomainEntity _entity;
        private readonly ICustomLogger _customLogger;
        /// <summary>
        /// Its BusinessUnit's default country decides which title the hazmat property descriptor
        /// gets in FixColumnsPropertyDescriptors.
        /// </summary>
        private SingleRegionContext _regionContext;

        #region Labels
        /// <summary>
        /// These localized titles also serve as lookup keys: FixConfigurationName writes them onto
        /// every configuration, and GetImageForConfiguration and ConfigurePlotInfoExecute find
        /// configurations by comparing Name against them, so a configuration whose Name differs
        /// from all of them is never matched.
        /// </summary>
        public readonly string PlannedRouteConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationPlannedRoutesTitle;
        public readonly string DispatchRouteConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationDispatchRoutesTitle;
        public readonly string ArchivedRouteConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationArchivedRoutesTitle;
        public readonly string StrategicRouteConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationStrategicRoutesTitle;
        public readonly string DepotConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationDepotsTitle;
        public readonly string StopConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationStopsTitle;
        public readonly string MaintenanceStopConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationMaintenanceStopsTitle;
        public readonly string StrategicStopConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationStrategicStopsTitle;
        public readonly string UnassignedConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationUnassignedOrdersTitle;
        public readonly string RouteTemplateConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationRouteTemplatesTitle;
        public readonly string StopTemplateConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationStopTemplatesTitle;
        public readonly string RecurringOrderConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationRecurringOrderTitle;
        public readonly string TerritoryConfigurationName = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources.PlotInfoConfigurationTerritoryTitle;
        #endregion

        /// <summary>
        /// The entity currently shown; only Populate assigns it, because the setter is private.
        /// </summary>
        public DomainEntity Entity
        {
            get { return _entity; }
            private set
            {
                // Casting both sides to object forces a reference comparison, bypassing any
                // overloaded equality on DomainEntity; assigning the same instance again raises no
                // notifications.
                if ((object)Entity != (object)value)
                {
                    _entity = value;
                    OnPropertyChanged("Entity");
                    // EntityTypeName and EntityImage have no backing fields and are computed from
                    // Entity, so bindings to them only refresh because these notifications are
                    // raised here.
                    OnPropertyChanged("EntityTypeName");
                    OnPropertyChanged("EntityImage");
                }
            }
        }

        /// <summary>
        /// Chooses the singular title from the first matching type test; a null Entity or an
        /// unlisted type yields an empty string.
        /// </summary>
        public string EntityTypeName
        {
            get
            {
                if (Entity is Route)
                    return Route.EntityTypeAttributes.TitleSingular;
                // MaintenanceStop is tested before Stop so that, should an entity pass both tests,
                // the more specific title is the one returned.
                if (Entity is MaintenanceStop)
                    return MaintenanceStop.EntityTypeAttributes.TitleSingular;
                if (Entity is Stop)
                    return Stop.EntityTypeAttributes.TitleSingular;
                if (Entity is Depot)
                    return Depot.EntityTypeAttributes.TitleSingular;
                if (Entity is UnassignedOrderGroup)
                    return UnassignedOrderGroup.EntityTypeAttributes.TitleSingular;
                if (Entity is RecurringOrder)
                    return RecurringOrder.EntityTypeAttributes.TitleSingular;
                if (Entity is RouteTemplate)
                    return RouteTemplate.EntityTypeAttributes.TitleSingular;
                if (Entity is ServiceableStopTemplate)
                    return ServiceableStopTemplate.EntityTypeAttributes.TitleSingular;
                if (Entity is Territory)
                    return Territory.EntityTypeAttributes.TitleSingular;
                
                return String.Empty;
            }
        }

        /// <summary>
        /// Converts the matching type's small icon bitmap on every read, using the same test order
        /// as EntityTypeName; returns null when Entity is null or of an unlisted type.
        /// </summary>
        public BitmapSource EntityImage
        {
            get
            {
                if (Entity is Route)
                    return ImageTool.BitmapToBitmapSource(Route.EntityTypeAttributes.IconImageSmall);
                if (Entity is MaintenanceStop)
                    return ImageTool.BitmapToBitmapSource(MaintenanceStop.EntityTypeAttributes.IconImageSmall);
                if (Entity is Stop)
                    return ImageTool.BitmapToBitmapSource(Stop.EntityTypeAttributes.IconImageSmall);
                if (Entity is Depot)
                    return ImageTool.BitmapToBitmapSource(Depot.EntityTypeAttributes.IconImageSmall);
                if (Entity is UnassignedOrderGroup)
                    return ImageTool.BitmapToBitmapSource(UnassignedOrderGroup.EntityTypeAttributes.IconImageSmall);
                if (Entity is RecurringOrder)
                    return ImageTool.BitmapToBitmapSource(RecurringOrder.EntityTypeAttributes.IconImageSmall);
                if (Entity is RouteTemplate)
                    return ImageTool.BitmapToBitmapSource(RouteTemplate.EntityTypeAttributes.IconImageSmall);
                if (Entity is ServiceableStopTemplate)
                    return ImageTool.BitmapToBitmapSource(ServiceableStopTemplate.EntityTypeAttributes.IconImageSmall);
                if (Entity is Territory)
                    return ImageTool.BitmapToBitmapSource(Territory.EntityTypeAttributes.IconImageSmall);
                
                return null;
            }
        }

        /// <summary>
        /// Order matters here: the logger is named before it is handed to the command, and the
        /// configuration collection must be retrieved before InitializePlotInfoConfigurations
        /// dereferences it.
        /// </summary>
        public PlotInfoViewModel(IUnityContainer container, SingleRegionContext regionContext, ICustomLogger customLogger, ServerPersistableDataService serverPersistableDataService)
        {
            _container = container;
            _regionContext = regionContext;
            _customLogger = customLogger;
            _customLogger.SetLoggerName(GetType());
            // RetrieveUserPersistableData is read under the fixed key "Default"; every slot of the
            // result is checked for null afterwards, but the collection itself is dereferenced
            // without a check.
            _plotInfoConfigurationCollection = serverPersistableDataService.RetrieveUserPersistableData<PlotInfoConfigurationCollection>("Default");
            TitleInfo.Title = Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources.ProjectResources.PlotInfoTitle;
            // CanConfigurePlotInfoExecute returns true, so the command is enabled whenever it is
            // bound.
            ConfigurePlotInfoCommand = new DelegateCommandEx<Object>(ConfigurePlotInfoExecute, CanConfigurePlotInfoExecute, _customLogger, false);
            // InitializePlotInfoConfigurations is virtual and called from this constructor, so an
            // override in a derived class runs before that derived class's constructor body.
            InitializePlotInfoConfigurations();
        }

        /// <summary>
        /// Bound command whose parameter may be an EntityViewConfiguration, which opens that
        /// configuration directly, or anything else, in which case the configuration is chosen from
        /// the current Entity.
        /// </summary>
        public ICommand ConfigurePlotInfoCommand
        {
            get; private set;
        }
        
        /// <summary>
        /// Rebuilt in full by each call to InitializePlotInfoConfigurations; its contents depend on
        /// UserPermissions at the time of that call.
        /// </summary>
        public List<EntityViewConfiguration> PlotInfoConfigurations { get; set; }

        /// <summary>
        /// Keys passed to BuildCannedViewConfiguration for entity types without a RouteType; the
        /// route configurations and the strategic stop configuration use RouteType.X.ToGuidKey()
        /// instead, so the strategic stop and strategic route configurations share one key while
        /// differing in entity type.
        /// </summary>
        public static readonly Guid DepotPlotInfoViewKey = new Guid("4f4f7cba-038f-4a83-b278-2560e481943f");
        public static readonly Guid StopPlotInfoViewKey = new Guid("25c11963-6548-4706-ac79-4890d3658ba1");
        public static readonly Guid MaintenanceStopPlotInfoViewKey = new Guid("4f4f7cba-89ca-8694-ac79-256a4cf5b928");
        public static readonly Guid StopTemplatePlotInfoViewKey = new Guid("ac07c3c5-d737-44e6-9cd6-63c847b65e68");
        public static readonly Guid RouteTemplatePlotInfoViewKey = new Guid("788495ce-89ca-4c62-8694-278294ee490f");
        public static readonly Guid UnassignedPlotInfoViewKey = new Guid("42dc3e1b-1ea6-4863-a522-256a4cf5b928");
        public static readonly Guid RecurringOrderPlotInfoViewKey = new Guid("57854261-26a5-46f6-bb38-a22cde16772e");
        public static readonly Guid TerritoryPlotInfoViewKey = new Guid("f9953e28-a954-46eb-9239-25dacc104f80");

        /// <summary>
        /// Only assigns Entity; the setter handles change detection and notifications.
        /// </summary>
        public void Populate(DomainEntity entity)
        {
            Entity = entity;
        }

        /// <summary>
        /// Finds the icon by ordinal, case-sensitive comparison of config.Name with the label
        /// fields, returning the first match; a null config throws on config.Name, and an unmatched
        /// name returns null.
        /// </summary>
        public ImageSource GetImageForConfiguration(EntityViewConfiguration config)
        {
            if (String.Equals(config.Name, PlannedRouteConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.PlanAllRoutes);
            if (String.Equals(config.Name, DispatchRouteConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.DispatchRoutes);
            if (String.Equals(config.Name, ArchivedRouteConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.ArchivedRoutes);
            // Strategic routes reuse the planned-route icon, and strategic stops below reuse the
            // stop icon, so two pairs of configurations share an image.
            if (String.Equals(config.Name, StrategicRouteConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.PlanAllRoutes);
            if (String.Equals(config.Name, DepotConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.DepotIconImageSmall);
            if (String.Equals(config.Name, StopConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.StopIconImageSmall);
            if (String.Equals(config.Name, MaintenanceStopConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.MaintenanceStopIconImage);
            if (String.Equals(config.Name, StrategicStopConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.StopIconImageSmall);
            if (String.Equals(config.Name, UnassignedConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.UnassignedOrderGroupIconImageSmall);
            if (String.Equals(config.Name, RouteTemplateConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.RouteTemplateIconImageSmall);
            if (String.Equals(config.Name, StopTemplateConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.StopTemplateIconImage);
            if (String.Equals(config.Name, RecurringOrderConfigurationName))
                return ImageTool.BitmapToBitmapSource(Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources.OrderIconImageSmall);
            // Territory alone takes its icon from the entity type attributes rather than from the
            // resource class.
            if (String.Equals(config.Name, TerritoryConfigurationName))
                return ImageTool.BitmapToBitmapSource(Territory.EntityTypeAttributes.IconImageSmall);

            return null;
        }

        private bool CanConfigurePlotInfoExecute(Object o)
        {
            return true;
        }

        /// <summary>
        /// An explicit configuration parameter takes priority over the current entity; with no
        /// configuration and no Entity, nothing opens.
        /// </summary>
        private void ConfigurePlotInfoExecute(Object o)
        {
            if (o is EntityViewConfiguration)
            {
                InvokePlotInfoConfigurationEditor(o as EntityViewConfiguration);
                return;
            }

            if (Entity != null)
            {
                EntityViewConfiguration specificConfig = null;
                // Routes are split by phase: for example, a Route in the Dispatch phase looks up
                // the configuration named DispatchRouteConfigurationName, and a phase outside the
                // four handled here leaves specificConfig null.
                if (Entity is Route)
                {
                    var route = Entity as Route;
                    if (route.Phase == RoutePhase.Dispatch)
                        specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == DispatchRouteConfigurationName);
                    else if (route.Phase == RoutePhase.Plan)
                        specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == PlannedRouteConfigurationName);
                    else if (route.Phase == RoutePhase.Archive)
                        specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == ArchivedRouteConfigurationName);
                    else if (route.Phase == RoutePhase.Strategic)
                        specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == StrategicRouteConfigurationName);
                }
                else if (Entity is MaintenanceStop)
                    specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == MaintenanceStopConfigurationName);
                else if (Entity is Stop)
                {
                    // Reads the stop's Route, so a Stop with a null Route throws here; a stop on a
                    // strategic route looks only for the strategic stop configuration and does not
                    // fall back to the plain stop configuration when planning permission is
                    // missing.
                    if ((Entity as Stop).Route.Phase == RoutePhase.Strategic)
                        specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == StrategicStopConfigurationName);
                    else 
                        specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == StopConfigurationName);
                }
                else if (Entity is UnassignedOrderGroup)
                    specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == UnassignedConfigurationName);
                else if (Entity is RecurringOrder)
                    specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == RecurringOrderConfigurationName);
                else if (Entity is Depot)
                    specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == DepotConfigurationName);
                else if (Entity is RouteTemplate)
                    specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == RouteTemplateConfigurationName);
                else if (Entity is ServiceableStopTemplate)
                    specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == StopTemplateConfigurationName);
                else if (Entity is Territory)
                    specificConfig = PlotInfoConfigurations.FirstOrDefault(p => p.Name == TerritoryConfigurationName);

                // A null result, whether from an unlisted entity type, an unhandled phase or a
                // configuration absent from the list, closes the command without any message.
                if (specificConfig != null)
                {
                    InvokePlotInfoConfigurationEditor(specificConfig);
                }
            }
        }

        /// <summary>
        /// Dispatches on the configuration's runtime generic type; every branch resolves the
        /// matching EntityPlotInfoConfigurationViewModel, populates it with the typed
        /// configuration, resolves the matching PlotInfoConfigurationView, attaches the view model
        /// and adds the view through RegionTool; a configuration of any other type does nothing.
        /// </summary>
        private void InvokePlotInfoConfigurationEditor(EntityViewConfiguration configToEdit)
        {
            // All four route configurations are built with BuildCannedViewConfiguration<Route>, so
            // they all pass this test and open in the Route editor.
            if (configToEdit is EntityViewConfiguration<Route>)
            {
                var routeConfig = configToEdit as EntityViewConfiguration<Route>;
                var configViewModel = _container.Resolve<EntityPlotInfoConfigurationViewModel<Route>>();
                configViewModel.Populate(routeConfig);
                var configView = _container.Resolve<PlotInfoConfigurationView<Route>>();
                configView.ViewModel = configViewModel;
                RegionTool.AddView(configView, null);
                return;
            }
            if (configToEdit is EntityViewConfiguration<Depot>)
            {
                var depotConfig = configToEdit as EntityViewConfiguration<Depot>;
                var configViewModel = _container.Resolve<EntityPlotInfoConfigurationViewModel<Depot>>();
                configViewModel.Populate(depotConfig);
                var configView = _container.Resolve<PlotInfoConfigurationView<Depot>>();
                configView.ViewModel = configViewModel;
                RegionTool.AddView(configView, null);
                return;
            }
            // The strategic stop configuration is built as EntityViewConfiguration<Stop>, so it
            // opens in this Stop editor just like the plain stop configuration.
            if (configToEdit is EntityViewConfiguration<Stop>)
            {
                var stopConfig = configToEdit as EntityViewConfiguration<Stop>;
                var configViewModel = _container.Resolve<EntityPlotInfoConfigurationViewModel<Stop>>();
                configViewModel.Populate(stopConfig);
                var configView = _container.Resolve<PlotInfoConfigurationView<Stop>>();
                configView.ViewModel = configViewModel;
                RegionTool.AddView(configView, null);
                return;
            }
            if (configToEdit is EntityViewConfiguration<MaintenanceStop>)
            {
                var stopConfig = configToEdit as EntityViewConfiguration<MaintenanceStop>;
                var configViewModel = _container.Resolve<EntityPlotInfoConfigurationViewModel<MaintenanceStop>>();
                configViewModel.Populate(stopConfig);
                var configView = _container.Resolve<PlotInfoConfigurationView<MaintenanceStop>>();
                configView.ViewModel = configViewModel;
                RegionTool.AddView(configView, null);
                return;
            }
            if (configToEdit is EntityViewConfiguration<UnassignedOrderGroup>)
            {
                var stopConfig = configToEdit as EntityViewConfiguration<UnassignedOrderGroup>;
                var configViewModel = _container.Resolve<EntityPlotInfoConfigurationViewModel<UnassignedOrderGroup>>();
                configViewModel.Populate(stopConfig);
                var configView = _container.Resolve<PlotInfoConfigurationView<UnassignedOrderGroup>>();
                configView.ViewModel = configViewModel;
                RegionTool.AddView(configView, null);
                return;
            }
            if (configToEdit is EntityViewConfiguration<RecurringOrder>)
            {
                var recurringOrderConfig = configToEdit as EntityViewConfiguration<RecurringOrder>;
                var configViewModel = _container.Resolve<EntityPlotInfoConfigurationViewModel<RecurringOrder>>();
                configViewModel.Populate(recurringOrderConfig);
                var configView = _container.Resolve<PlotInfoConfigurationView<RecurringOrder>>();
                configView.ViewModel = configViewModel;
                RegionTool.AddView(configView, null);
                return;
            }
            if (configToEdit is EntityViewConfiguration<RouteTemplate>)
            {
                var routeTemplateConfig = configToEdit as EntityViewConfiguration<RouteTemplate>;
                var configViewModel = _container.Resolve<EntityPlotInfoConfigurationViewModel<RouteTemplate>>();
                configViewModel.Populate(routeTemplateConfig);
                var configView = _container.Resolve<PlotInfoConfigurationView<RouteTemplate>>();
                configView.ViewModel = configViewModel;
                RegionTool.AddView(configView, null);
                return;
            }
            if (configToEdit is EntityViewConfiguration<ServiceableStopTemplate>)
            {
                var stopTemplateConfig = configToEdit as EntityViewConfiguration<ServiceableStopTemplate>;
                var configViewModel = _container.Resolve<EntityPlotInfoConfigurationViewModel<ServiceableStopTemplate>>();
                configViewModel.Populate(stopTemplateConfig);
                var configView = _container.Resolve<PlotInfoConfigurationView<ServiceableStopTemplate>>();
                configView.ViewModel = configViewModel;
                RegionTool.AddView(configView, null);
                return;
            }
            if (configToEdit is EntityViewConfiguration<Territory>)
            {
                var territoryConfig = configToEdit as EntityViewConfiguration<Territory>;
                var configViewModel = _container.Resolve<EntityPlotInfoConfigurationViewModel<Territory>>();
                configViewModel.Populate(territoryConfig);
                var configView = _container.Resolve<PlotInfoConfigurationView<Territory>>();
                configView.ViewModel = configViewModel;
                RegionTool.AddView(configView, null);
            }
        }

        /// <summary>
        /// For each slot the rule is the same: a null slot receives a canned configuration built
        /// with its key and localized name, while a loaded slot has its column descriptors relinked
        /// and its name reset; slots gated by permissions are neither created nor repaired when the
        /// permission is missing.
        /// </summary>
        protected virtual void InitializePlotInfoConfigurations()
        {
            if (_plotInfoConfigurationCollection.RoutePlanConfiguration == null)
            {
                _plotInfoConfigurationCollection.RoutePlanConfiguration =
                    ViewConfigurationTool.BuildCannedViewConfiguration<Route>(RouteType.PlanAll.ToGuidKey(),
                        PlannedRouteConfigurationName);
            }
            else
            {
                FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.RoutePlanConfiguration);
                FixConfigurationName(_plotInfoConfigurationCollection.RoutePlanConfiguration,
                    PlannedRouteConfigurationName);
            }

            if (_plotInfoConfigurationCollection.RouteArchiveConfiguration == null)
            {
                _plotInfoConfigurationCollection.RouteArchiveConfiguration =
                    ViewConfigurationTool.BuildCannedViewConfiguration<Route>(RouteType.Archived.ToGuidKey(),
                        ArchivedRouteConfigurationName);
            }
            else
            {
                FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.RouteArchiveConfiguration);
                FixConfigurationName(_plotInfoConfigurationCollection.RouteArchiveConfiguration,
                    ArchivedRouteConfigurationName);
            }

            // Only users with dispatch permission get a dispatch route configuration created or
            // repaired; without it the slot is left exactly as it was loaded.
            if (UserPermissions.HasDispatch)
            {
                if (_plotInfoConfigurationCollection.RouteDispatchConfiguration == null)
                {
                    _plotInfoConfigurationCollection.RouteDispatchConfiguration =
                        ViewConfigurationTool.BuildCannedViewConfiguration<Route>(
                            RouteType.Dispatch.ToGuidKey(), DispatchRouteConfigurationName);
                }
                else
                {
                    FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.RouteDispatchConfiguration);
                    FixConfigurationName(_plotInfoConfigurationCollection.RouteDispatchConfiguration,
                        DispatchRouteConfigurationName);
                }
            }

            // Planning permission gates the strategic route, strategic stop, recurring order and
            // territory slots in the same way.
            if (UserPermissions.HasPlanning)
            {
                if (_plotInfoConfigurationCollection.RouteStrategicConfiguration == null)
                {
                    _plotInfoConfigurationCollection.RouteStrategicConfiguration =
                        ViewConfigurationTool.BuildCannedViewConfiguration<Route>(
                            RouteType.Strategic.ToGuidKey(), StrategicRouteConfigurationName);
                }
                else
                {
                    FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.RouteStrategicConfiguration);
                    FixConfigurationName(_plotInfoConfigurationCollection.RouteStrategicConfiguration,
                        StrategicRouteConfigurationName);
                }
            }

            if (_plotInfoConfigurationCollection.RouteTemplateConfiguration == null)
            {
                _plotInfoConfigurationCollection.RouteTemplateConfiguration =
                    ViewConfigurationTool.BuildCannedViewConfiguration<RouteTemplate>(RouteTemplatePlotInfoViewKey,
                        RouteTemplateConfigurationName);
            }
            else
            {
                FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.RouteTemplateConfiguration);
                FixConfigurationName(_plotInfoConfigurationCollection.RouteTemplateConfiguration,
                    RouteTemplateConfigurationName);
            }
            
            if (_plotInfoConfigurationCollection.StopTemplateConfiguration == null)
            {
                _plotInfoConfigurationCollection.StopTemplateConfiguration =
                    ViewConfigurationTool.BuildCannedViewConfiguration<ServiceableStopTemplate>(
                        StopTemplatePlotInfoViewKey, StopTemplateConfigurationName);
            }
            else
            {
                FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.StopTemplateConfiguration);
                FixConfigurationName(_plotInfoConfigurationCollection.StopTemplateConfiguration,
                    StopTemplateConfigurationName);
            }
            
            if (_plotInfoConfigurationCollection.StopConfiguration == null)
            {
                _plotInfoConfigurationCollection.StopConfiguration =
                    ViewConfigurationTool.BuildCannedViewConfiguration<Stop>(StopPlotInfoViewKey,
                        StopConfigurationName);
            }
            else
            {
                FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.StopConfiguration);
                FixConfigurationName(_plotInfoConfigurationCollection.StopConfiguration, StopConfigurationName);
            }
            
            if (_plotInfoConfigurationCollection.MaintenanceStopConfiguration == null)
            {
                _plotInfoConfigurationCollection.MaintenanceStopConfiguration =
                    ViewConfigurationTool.BuildCannedViewConfiguration<MaintenanceStop>(
                        MaintenanceStopPlotInfoViewKey, MaintenanceStopConfigurationName);
            }
            else
            {
                FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.MaintenanceStopConfiguration);
                FixConfigurationName(_plotInfoConfigurationCollection.MaintenanceStopConfiguration,
                    MaintenanceStopConfigurationName);
            }

            if (UserPermissions.HasPlanning)
            {
                if (_plotInfoConfigurationCollection.StrategicStopConfiguration == null)
                {
                    _plotInfoConfigurationCollection.StrategicStopConfiguration =
                        ViewConfigurationTool.BuildCannedViewConfiguration<Stop>(RouteType.Strategic.ToGuidKey(),
                            StrategicStopConfigurationName);
                }
                else
                {
                    FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.StrategicStopConfiguration);
                    FixConfigurationName(_plotInfoConfigurationCollection.StrategicStopConfiguration,
                        StrategicStopConfigurationName);
                }
            }

            if (_plotInfoConfigurationCollection.UnassignedConfiguration == null)
            {
                _plotInfoConfigurationCollection.UnassignedConfiguration =
                    ViewConfigurationTool.BuildCannedViewConfiguration<UnassignedOrderGroup>(UnassignedPlotInfoViewKey,
                        UnassignedConfigurationName);
            }
            else
            {
                FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.UnassignedConfiguration);
                FixConfigurationName(_plotInfoConfigurationCollection.UnassignedConfiguration,
                    UnassignedConfigurationName);
            }

            if (UserPermissions.HasPlanning)
            {
                if (_plotInfoConfigurationCollection.RecurringOrderConfiguration == null)
                {
                    _plotInfoConfigurationCollection.RecurringOrderConfiguration =
                        ViewConfigurationTool.BuildCannedViewConfiguration<RecurringOrder>(
                            RecurringOrderPlotInfoViewKey, RecurringOrderConfigurationName);
                }
                else
                {
                    FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.RecurringOrderConfiguration);
                    FixConfigurationName(_plotInfoConfigurationCollection.RecurringOrderConfiguration,
                        RecurringOrderConfigurationName);
                }
            }
            
            if (_plotInfoConfigurationCollection.DepotConfiguration == null)
            {
                _plotInfoConfigurationCollection.DepotConfiguration =
                    ViewConfigurationTool.BuildCannedViewConfiguration<Depot>(DepotPlotInfoViewKey,
                        DepotConfigurationName);
            }
            else
            {
                FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.DepotConfiguration);
                FixConfigurationName(_plotInfoConfigurationCollection.DepotConfiguration, DepotConfigurationName);
            }

            if (UserPermissions.HasPlanning)
            {
                if (_plotInfoConfigurationCollection.TerritoryConfiguration == null)
                {
                    _plotInfoConfigurationCollection.TerritoryConfiguration =
                        ViewConfigurationTool.BuildCannedViewConfiguration<Territory>(
                            TerritoryPlotInfoViewKey, TerritoryConfigurationName);
                }
                else
                {
                    // Territory is the only slot that is deduplicated, and deduplication runs
                    // before descriptor relinking so that the relinking pass works on at most one
                    // entry per identifier in each column list.
                    FixColumnDuplicates(_plotInfoConfigurationCollection.TerritoryConfiguration);
                    FixColumnsPropertyDescriptors(_plotInfoConfigurationCollection.TerritoryConfiguration);
                    FixConfigurationName(_plotInfoConfigurationCollection.TerritoryConfiguration, TerritoryConfigurationName);
                }
            }

            // The list always starts with eight configurations in fixed order, followed by the
            // dispatch one when permitted and then four planning ones; a user with both
            // permissions therefore sees thirteen entries.
            PlotInfoConfigurations = new List<EntityViewConfiguration>();
            PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.RoutePlanConfiguration);
            PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.RouteArchiveConfiguration);
            PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.StopConfiguration);
            PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.MaintenanceStopConfiguration);
            PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.UnassignedConfiguration);
            PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.DepotConfiguration);
            PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.RouteTemplateConfiguration);
            PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.StopTemplateConfiguration);
            
            if (UserPermissions.HasDispatch)
            {
                PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.RouteDispatchConfiguration);
            }

            if (UserPermissions.HasPlanning)
            {
                PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.RouteStrategicConfiguration);
                PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.RecurringOrderConfiguration);
                PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.TerritoryConfiguration);
                PlotInfoConfigurations.Add(_plotInfoConfigurationCollection.StrategicStopConfiguration);
            }
        }

        /// <summary>
        /// Overwrites whatever name was stored with the current localized title, so the name-based
        /// lookups in GetImageForConfiguration and ConfigurePlotInfoExecute match any loaded
        /// configuration.
        /// </summary>
        private void FixConfigurationName<T>(EntityViewConfiguration<T> viewConfiguration, string localizedName)
        {
            viewConfiguration.Name = localizedName;
        }

        /// <summary>
        /// Keeps only the last occurrence of each identifier in ColumnsToDisplay, also removes that
        /// identifier from ColumnsToHide so that display wins, and then keeps only the last
        /// occurrence within ColumnsToHide.
        /// </summary>
        private void FixColumnDuplicates<T>(EntityViewConfiguration<T> viewConfiguration)
        {
            // Column duplicates in ColumnsToDisplay
            for (int i = viewConfiguration.ColumnsToDisplay.Count - 1; i >= 0; i--)
            {
                // Example: display [A, B, A] and hide [B, C]; at i=2 (A) the A at index 0 is
                // removed, giving [B, A], and i drops to 1; the next pass takes B at index 0 and
                // removes B from hide, ending with display [B, A] and hide [C].
                string identifier = viewConfiguration.ColumnsToDisplay[i].Identifier;
                for (int j = i - 1; j >= 0; j--)
                {
                    if (viewConfiguration.ColumnsToDisplay[j].Identifier == identifier)
                    {
                        viewConfiguration.ColumnsToDisplay.RemoveAt(j);
                        // Each removal below i shifts the current item down by one index, so i is
                        // decremented to keep pointing at it; otherwise the outer loop would skip
                        // an entry.
                        i--;
                    }
                }

                // Walking backwards lets RemoveAt run without skipping the element that slides
                // into the removed index.
                for (int k = viewConfiguration.ColumnsToHide.Count - 1; k >= 0; k--)
                {
                    if (viewConfiguration.ColumnsToHide[k].Identifier == identifier)
                    {
                        viewConfiguration.ColumnsToHide.RemoveAt(k);
                    }
                }
            }
            
            // Column duplicates in ColumnsToHide
            for (int i = viewConfiguration.ColumnsToHide.Count - 1; i >= 0; i--)
            {
                // The same backward scan as above, restricted to ColumnsToHide, so the last
                // occurrence of each hidden identifier survives.
                string identifier = viewConfiguration.ColumnsToHide[i].Identifier;
                for (int j = i - 1; j >= 0; j--)
                {
                    if (viewConfiguration.ColumnsToHide[j].Identifier == identifier)
                    {
                        viewConfiguration.ColumnsToHide.RemoveAt(j);
                    }
                }
            }
        }

        /// <summary>
        /// Repairs a loaded configuration in four steps: retitles the hazmat descriptor, relinks
        /// each saved column to a descriptor by identifier, drops columns that no longer resolve,
        /// and appends descriptors no column references.
        /// </summary>
        private void FixColumnsPropertyDescriptors<T>(EntityViewConfiguration<T> viewConfiguration)
        {
            // Only the descriptor with the exact identifier "hazmat_type_flags" is retitled; a
            // configuration without it skips this step.
            EntityPropertyDescriptor hazmatTypeFlagsDesc = viewConfiguration.EntityPropertyDescriptorList.FirstOrDefault(e => e.Identifier == "hazmat_type_flags");
            if (hazmatTypeFlagsDesc != null)
            {
                Country country = this._regionContext.BusinessUnit.DefaultCountry;
                // A country other than USA gets the dangerous goods title; a null default country,
                // or one whose ISO3Abbr is exactly "USA" under this case-sensitive comparison,
                // gets the hazmat title.
                if (country != null && !country.ISO3Abbr.Equals("USA"))
                {
                    hazmatTypeFlagsDesc.Title = ProjectResources.DangerousGoodsClassificationsTitle;
                }
                else
                {
                    hazmatTypeFlagsDesc.Title = ProjectResources.HazmatClassificationsTitle;
                }
            }

            // Saved columns carry only an identifier worth keeping, so each is relinked to the
            // descriptor of the same Identifier in this configuration's descriptor list; no match
            // leaves PropertyDescriptor null.
            foreach (ColumnAttributes attributes in viewConfiguration.ColumnsToDisplay)
            {
                // Line-break pseudo-columns have no entity property and share the single
                // PlotInfoLineBreak descriptor, which keeps them from being dropped in the
                // null-descriptor pass below.
                if (attributes.Identifier == PlotInfoLineBreak.LineBreakIdentifier)
                    attributes.PropertyDescriptor = PlotInfoLineBreak.PropertyDescriptor;
                else
                    attributes.PropertyDescriptor =
                        viewConfiguration.EntityPropertyDescriptorList.FirstOrDefault(
                            e => e.Identifier == attributes.Identifier);
            }

            foreach (ColumnAttributes attributes in viewConfiguration.ColumnsToHide)
            {
                if (attributes.Identifier == PlotInfoLineBreak.LineBreakIdentifier)
                    attributes.PropertyDescriptor = PlotInfoLineBreak.PropertyDescriptor;
                else
                    attributes.PropertyDescriptor =
                        viewConfiguration.EntityPropertyDescriptorList.FirstOrDefault(
                            e => e.Identifier == attributes.Identifier);
            }

            // Removes columns whose identifier found no descriptor, backwards so that RemoveAt
            // shifts only elements already visited.
            for (int i = viewConfiguration.ColumnsToDisplay.Count - 1; i >= 0; i--)
            {
                if (viewConfiguration.ColumnsToDisplay[i].PropertyDescriptor == null)
                {
                    viewConfiguration.ColumnsToDisplay.RemoveAt(i);
                }
            }
            
            for (int i = viewConfiguration.ColumnsToHide.Count - 1; i >= 0; i--)
            {
                if (viewConfiguration.ColumnsToHide[i].PropertyDescriptor == null)
                {
                    viewConfiguration.ColumnsToHide.RemoveAt(i);
                }
            }

            // Appends descriptors that neither list references, comparing by descriptor instance;
            // example: display [name, old], hide [], descriptors name (Visible) and phone (Hidden)
            // end as display [name] and hide [phone].
            foreach (EntityPropertyDescriptor propDesc in viewConfiguration.EntityPropertyDescriptorList)
            {
                if (viewConfiguration.ColumnsToDisplay.FirstOrDefault(c => c.PropertyDescriptor == propDesc) == null
                    && viewConfiguration.ColumnsToHide.FirstOrDefault(c => c.PropertyDescriptor == propDesc) == null)
                {
                    // New columns take their Identifier from the descriptor's Name, while
                    // relinking above matches on the descriptor's Identifier.
                    var columns = new ColumnAttributes
                    {
                        FixedColumnStyle = propDesc.ListViewLockMode,
                        Identifier = propDesc.Name,
                        PropertyDescriptor = propDesc
                    };
                    
                    // Descriptors whose PlotInfoDisplay is neither Visible nor Hidden are placed
                    // in neither list.
                    if (propDesc.PlotInfoDisplay == DisplayMode.Visible)
                        viewConfiguration.ColumnsToDisplay.Add(columns);
                    else if (propDesc.PlotInfoDisplay == DisplayMode.Hidden)
                        viewConfiguration.ColumnsToHide.Add(columns);
                }
            }
        }
    }
}
