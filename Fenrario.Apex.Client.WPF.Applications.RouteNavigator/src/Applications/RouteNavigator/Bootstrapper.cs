/*
 * Wires the route navigator's manifest types into the Unity container that the Prism
 * UnityBootstrapper exposes as Container, so that later Resolve calls can build them.
 * RegisterManifestItems first runs two shared helpers over the stop, order, template and
 * aggregate-root entity types. It then maps each entity's own interfaces, such as data services,
 * property descriptor lists, views and view models, to concrete classes, and finally calls
 * RegisterEntityActions. Unity keeps one unnamed mapping per interface, and the last one
 * registered is the one Resolve uses, so the order of these calls decides which class a consumer
 * gets. Mappings made without a lifetime manager produce a new instance on every resolve.
 */
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    public partial class Bootstrapper : UnityBootstrapper
    {
         /// <summary>
         /// Must run before anything resolves these interfaces, because Unity only builds what has
         /// been mapped by then. Resolving an interface that has no mapping fails, since an
         /// interface cannot be constructed.
         /// </summary>
         private void RegisterManifestItems()
         {
             // All sixteen calls pass false for both flags, so these stop, order, line item and
             // template types share one setting. Any specific mapping for one of them belongs
             // further down, after this helper has run.
             RegisterCommonInterfacesForEntity<NonServiceableStop>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<LayoverStop>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<MaintenanceStop>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<RouteDelayStop>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<UnknownStop>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<RestrictedStop>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<ServiceableStop>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<MidRouteDepotStop>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<Stop>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<StopOrder>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<LineItem>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<StopActionLineItemQuantities>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<ServiceableStopTemplate>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<MidRouteDepotStopTemplate>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<StopTemplate>(relatedEntitiesSupported: false, isParentServiceSupported: false);
             RegisterCommonInterfacesForEntity<LayoverStopTemplate>(relatedEntitiesSupported: false, isParentServiceSupported: false);

             // Only these four types go through the aggregate-root helper, and each passes true
             // for all three flags. Route and RouteTemplate also get an explicit
             // IEntityRefreshDataService mapping below.
             RegisterCommonInterfacesForAggregateRootEntity<Route>(isSaveable: true, isRefreshable: true, isTransferToDispatchingSupported: true);
             RegisterCommonInterfacesForAggregateRootEntity<RouteTemplateSet>(isSaveable: true, isRefreshable: true, isTransferToDispatchingSupported: true);
             RegisterCommonInterfacesForAggregateRootEntity<RouteTemplate>(isSaveable: true, isRefreshable: true, isTransferToDispatchingSupported: true);
             RegisterCommonInterfacesForAggregateRootEntity<ClientSharedPreference>(isSaveable: true, isRefreshable: true, isTransferToDispatchingSupported: true);

             // Mapped without a lifetime manager, so each resolve builds a new
             // RouteTemplateManipulationService rather than sharing one.
             Container.RegisterType<IRouteTemplateManipulationService, RouteTemplateManipulationService>();

             // Context menu actions are keyed by the closed generic interface. A consumer asking
             // for IManifestContextMenuActions<Route> gets RouteContextMenuActions, and a type
             // with no mapping here has none to resolve. The RouteTemplateSet and RouteTemplate
             // mappings are made again below with the same classes, which leaves the result the
             // same.
             Container.RegisterType<IManifestContextMenuActions<RouteTemplate>, RouteTemplateContextMenuActions>();
             Container.RegisterType<IManifestContextMenuActions<RouteTemplateSet>, RouteTemplateSetContextMenuActions>();
             Container.RegisterType<IManifestContextMenuActions<Route>, RouteContextMenuActions>();
             Container.RegisterType<IManifestContextMenuActions<Stop>, StopContextMenuActions>();
             Container.RegisterType<IManifestContextMenuActions<StopOrder>, StopOrderContextMenuActions>();
             Container.RegisterType<IManifestContextMenuActions<StopTemplate>, StopTemplateContextMenuActions>();

             //Route
             Container.RegisterType<IEntityDataService<Route>, RouteDataService>();
             // The list view model and exporter use generic classes closed over Route, while the
             // data service, descriptor list, views and view models use Route-specific classes.
             Container.RegisterType<IEntityListViewModel<Route>, EntityListViewModel<Route>>();
             Container.RegisterType<IEntityListViewExporter<Route>, EntityListViewExporter<Route>>();
             Container.RegisterType<EntityPropertyDescriptorList<Route>, RoutePropertyDescriptorList>();
             Container.RegisterType<IEntityRefreshDataService<Route>, EntityRefreshDataService<Route>>();
             // These are two separate view interfaces. IStandardEntityView<Route> resolves to
             // RouteEditView and IEntityView<Route> to the generic EntityEditView<Route>, so the
             // caller gets whichever matches the interface it asks for.
             Container.RegisterType<IStandardEntityView<Route>, RouteEditView>();
             Container.RegisterType<IEntityView<Route>, EntityEditView<Route>>();
             Container.RegisterType<IEntityViewModel<Route>, RouteViewModel>();
             Container.RegisterType<IEntityEditorViewModel<Route>, RouteEditorViewModel>();

             //NonServiceableStop
             Container.RegisterType<EntityPropertyDescriptorList<NonServiceableStop>, NonServiceableStopPropertyDescriptorList>();
             // In this method NonServiceableStop gets only a descriptor list and a view model; any
             // other interface for it comes from the helper call above.
             Container.RegisterType<IEntityViewModel<NonServiceableStop>, NonServiceableStopViewModel>();

             Container.RegisterType<EntityPropertyDescriptorList<RouteDelayStop>, RouteDelayStopPropertyDescriptorList>();
             Container.RegisterType<EntityPropertyDescriptorList<UnknownStop>, UnknownStopPropertyDescriptorList>();
             Container.RegisterType<EntityPropertyDescriptorList<RestrictedStop>, RestrictedStopPropertyDescriptorList>();
             Container.RegisterType<EntityPropertyDescriptorList<DiversionStop>, DiversionStopPropertyDescriptorList>();
             Container.RegisterType<EntityPropertyDescriptorList<RouteDelayStop>, RouteDelayStopPropertyDescriptorList>();
             Container.RegisterType<EntityPropertyDescriptorList<ServiceableStop>, ServiceableStopPropertyDescriptorList>();

             //Stop
             Container.RegisterType<EntityPropertyDescriptorList<Stop>, StopPropertyDescriptorList>();
             // A named mapping sits beside the unnamed one. Resolving
             // EntityPropertyDescriptorList<Stop> with no name returns StopPropertyDescriptorList,
             // and only a resolve with the name "StopQueryPropertyDescriptorList" returns
             // StopQueryPropertyDescriptorList. Unity matches the name exactly as given.
             Container.RegisterType<EntityPropertyDescriptorList<Stop>, StopQueryPropertyDescriptorList>("StopQueryPropertyDescriptorList");
             Container.RegisterType<IEntityListViewExporter<Stop>, EntityListViewExporter<Stop>>();
             // Stop uses query-oriented classes for its data service and list view model, unlike
             // Route, which pairs RouteDataService with the generic list view model.
             Container.RegisterType<IEntityDataService<Stop>, StopQueryDataService>();

             Container.RegisterType<IEntityListViewModel<Stop>, StopQueryListViewModel>();

             // Registered under the same name as the query descriptor list, and nothing in this
             // method gives IQueryExpressionViewModel<Stop> an unnamed mapping. The two name
             // strings must stay identical for a named resolve to find both the descriptor list
             // and this view model.
             Container.RegisterType<IQueryExpressionViewModel<Stop>, StopQueryFilterExpressionViewModel<Stop>>("StopQueryPropertyDescriptorList");

             Container.RegisterType<EntityPropertyDescriptorList<LayoverStop>, LayoverStopPropertyDescriptorList>();
             Container.RegisterType<EntityPropertyDescriptorList<MaintenanceStop>, MaintenanceStopPropertyDescriptorList>();

             //StopOrder
             Container.RegisterType<EntityPropertyDescriptorList<StopOrder>, StopOrderPropertyDescriptorList>();
             Container.RegisterType<EntityPropertyDescriptorList<LineItem>, LineItemPropertyDescriptorList>();
             Container.RegisterType<EntityPropertyDescriptorList<StopActionLineItemQuantities>, StopActionLineItemPropertyDescriptorList>();

             Container.RegisterType<EntityPropertyDescriptorList<MidRouteDepotStop>, MidRouteDepotStopPropertyDescriptorList>();

             //RouteTemplateSet
             Container.RegisterType<EntityPropertyDescriptorList<RouteTemplateSet>, RouteTemplateSetPropertyDescriptorList>();
             Container.RegisterType<IManifestContextMenuActions<RouteTemplateSet>, RouteTemplateSetContextMenuActions>();
             // This is the only entity cache set up in this method, through
             // RegisterTypeAsSingleton with a RegionContextLifetimeManager. The other
             // RouteTemplateSet mappings have no lifetime manager and so produce a new instance on
             // each resolve.
             Container.RegisterTypeAsSingleton<IEntityCache<RouteTemplateSet>, EntityCache<RouteTemplateSet>>(new RegionContextLifetimeManager());
             Container.RegisterType<IEntityDataService<RouteTemplateSet>, EntityDataService<RouteTemplateSet>>();
             Container.RegisterType<IEntityView<RouteTemplateSet>, RouteTemplateSetEditView>();
             Container.RegisterType<IEntityViewModel<RouteTemplateSet>, RouteTemplateSetViewModel>();
             // EntityChildrenViewModel is mapped only for RouteTemplateSet and RouteTemplate, the
             // two types here that get a children view model.
             Container.RegisterType<IEntityChildrenViewModel<RouteTemplateSet>, EntityChildrenViewModel<RouteTemplateSet>>();

             //RouteTemplate
             Container.RegisterType<IEntityDataService<RouteTemplate>, RouteTemplateDataService>();
             Container.RegisterType<EntityPropertyDescriptorList<RouteTemplate>, RouteTemplatePropertyDescriptorList>();
             Container.RegisterType<IEntityRefreshDataService<RouteTemplate>, EntityRefreshDataService<RouteTemplate>>();
             Container.RegisterType<IManifestContextMenuActions<RouteTemplate>, RouteTemplateContextMenuActions>();
             Container.RegisterType<IEntityView<RouteTemplate>, RouteTemplateEditView>();
             Container.RegisterType<IEntityViewModel<RouteTemplate>, RouteTemplateViewModel>();
             Container.RegisterType<IEntityChildrenViewModel<RouteTemplate>, EntityChildrenViewModel<RouteTemplate>>();

             //ServiceableStopTemplate
             Container.RegisterType<EntityPropertyDescriptorList<ServiceableStopTemplate>, ServiceableStopTemplatePropertyDescriptorList>();
             Container.RegisterType<EntityPropertyDescriptorList<StopTemplate>, StopTemplatePropertyDescriptorList>();
             // The ServiceableStopTemplate list view model and data service are the StopTemplate
             // classes, so a serviceable template list is served through those implementations.
             Container.RegisterType<IEntityListViewModel<ServiceableStopTemplate>, StopTemplateListViewModel>();
             Container.RegisterType<IEntityDataService<ServiceableStopTemplate>, StopTemplateDataService>();

             Container.RegisterType<EntityPropertyDescriptorList<MidRouteDepotStopTemplate>, MidRouteDepotStopTemplatePropertyDescriptorList>();

             Container.RegisterType<EntityPropertyDescriptorList<LayoverStopTemplate>, LayoverStopTemplatePropertyDescriptorList>();

             Container.RegisterType<IEntityDataService<ServiceLocation>, ServiceLocationDataService>();
             Container.RegisterType<IEntityDataService<Depot>, DepotDataService>();
             // ServiceLocation and Depot have their own data services, while these three location
             // types share LocationDataService<T>, closed over each type.
             Container.RegisterType<IEntityDataService<LayoverLocation>, LocationDataService<LayoverLocation>>();
             Container.RegisterType<IEntityDataService<MaintenanceLocation>, LocationDataService<MaintenanceLocation>>();
             Container.RegisterType<IEntityDataService<LandmarkLocation>, LocationDataService<LandmarkLocation>>();

             // ResourceEventSet gets only the generic data service, while RouteNote and
             // ResourceException also get the generic list view and list view model over the same
             // type.
             Container.RegisterType<IEntityDataService<ResourceEventSet>, EntityDataService<ResourceEventSet>>();
             Container.RegisterType<IEntityDataService<RouteNote>, RouteNoteDataService>();
             Container.RegisterType<IEntityListView<RouteNote>, EntityListView<RouteNote>>();
             Container.RegisterType<IEntityListViewModel<RouteNote>, EntityListViewModel<RouteNote>>();

             Container.RegisterType<IEntityDataService<ResourceException>, ResourceExceptionDataService>();
             Container.RegisterType<IEntityListView<ResourceException>, EntityListView<ResourceException>>();
             Container.RegisterType<IEntityListViewModel<ResourceException>, EntityListViewModel<ResourceException>>();

             Container.RegisterType<IDisplayColumnsViewModel, DisplayColumnsViewModel>();

             Container.RegisterType<IPlaybackDataService, PlaybackDataService>();

             // Each background job below pairs a service interface with an EntityDataService<T>
             // over its job info type. Some services carry a RegionContextLifetimeManager; others,
             // such as recalculate, toll cost and send orders, use the default, which builds a new
             // instance on each resolve.
             Container.RegisterType<ICalculateOptimalRouteMetricsService, CalculateOptimalRouteMetricsService>(new RegionContextLifetimeManager());
             Container.RegisterType<IEntityDataService<CalculateOptimalRouteMetricsJobInfo>, EntityDataService<CalculateOptimalRouteMetricsJobInfo>>();

             Container.RegisterTypeAsSingleton<IManifestViewCache, ManifestViewCache>(new RegionContextLifetimeManager());

             Container.RegisterType<IDeleteRoutesService, DeleteRoutesService>(new RegionContextLifetimeManager());
             Container.RegisterType<IEntityDataService<DeleteRoutesJobInfo>, EntityDataService<DeleteRoutesJobInfo>>();
             // A concrete view mapped to itself without a lifetime manager resolves as a new
             // instance each time. Unity would also build this class if it were unregistered, so
             // the mapping adds no other behavior.
             Container.RegisterType<DeleteRoutesView, DeleteRoutesView>();

             Container.RegisterType<IDeleteTerritoriesService, DeleteTerritoriesService>(new RegionContextLifetimeManager());
             Container.RegisterType<IEntityDataService<DeleteTerritoriesJobInfo>, EntityDataService<DeleteTerritoriesJobInfo>>();

             Container.RegisterType<IDeleteStrategicRoutingSessionService, DeleteStrategicRoutingSessionService>(new RegionContextLifetimeManager());
             Container.RegisterType<IEntityDataService<DeleteStrategicRoutingSessionJobInfo>, EntityDataService<DeleteStrategicRoutingSessionJobInfo>>();
             Container.RegisterType<DeleteStrategicRoutingSessionView, DeleteStrategicRoutingSessionView>();

             Container.RegisterType<IUpdatePreferredRouteIdsService, UpdatePreferredRouteIdsService>(new RegionContextLifetimeManager());

             Container.RegisterType<IRecalculateRoutesService, RecalculateRoutesService>();
             Container.RegisterType<IEntityDataService<RecalculateRoutesJobInfo>, EntityDataService<RecalculateRoutesJobInfo>>();

             Container.RegisterType<IComputeTollCostsService, ComputeTollCostsService>();
             Container.RegisterType<IEntityDataService<ComputeTollCostsJobInfo>, EntityDataService<ComputeTollCostsJobInfo>>();

             // DailyOrderContainer gets only a descriptor list in this method, ahead of the
             // send-orders and unassigned order group jobs that follow.
             Container.RegisterType<EntityPropertyDescriptorList<DailyOrderContainer>, DailyOrderContainerPropertyDescriptorList>();
             Container.RegisterType<ISendOrdersService, SendOrdersService>();          
             Container.RegisterType<IEntityDataService<SendOrdersJobInfo>, EntityDataService<SendOrdersJobInfo>>();
             Container.RegisterType<IDeleteUnassignedOrderGroupsService, DeleteUnassignedOrderGroupsService>(new RegionContextLifetimeManager());
             Container.RegisterType<IEntityDataService<DeleteUnassignedOrderGroupsJobInfo>, EntityDataService<DeleteUnassignedOrderGroupsJobInfo>>();
             Container.RegisterType<DeleteUnassignedOrderGroupsView, DeleteUnassignedOrderGroupsView>();

             Container.RegisterType<IDeleteDailyRoutingSessionService, DeleteDailyRoutingSessionService>(new RegionContextLifetimeManager());
             Container.RegisterType<IEntityDataService<DeleteDailyRoutingSessionJobInfo>, EntityDataService<DeleteDailyRoutingSessionJobInfo>>();

             // Territory gets a refresh data service like Route and RouteTemplate above, though it
             // does not go through the aggregate-root helper.
             Container.RegisterType<IEntityDataService<Territory>, TerritoryDataService>();
             Container.RegisterType<IEntityRefreshDataService<Territory>, EntityRefreshDataService<Territory>>();
             Container.RegisterType<IEntityDataService<RecurringOrder>, RecurringOrderDataService>();

             // Called last, so any unnamed mapping it makes for an interface already registered
             // above replaces the earlier one. Moving the call earlier would let the mappings
             // above win instead.
             RegisterEntityActions();
         }
    }
}
