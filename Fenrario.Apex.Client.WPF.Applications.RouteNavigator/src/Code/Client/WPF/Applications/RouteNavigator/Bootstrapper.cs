/*
 * Registers, in the Unity container, the services the route navigator uses for each entity's
 * actions, context menus and drag-and-drop. RegisterEntityActions works through routes, route
 * sets, stops and their subtypes, stop orders, line-item quantities, route templates, stop
 * templates and territories. For each one it maps an actions-service interface and, where there is
 * one, a context-menu class, and it passes every drop handler through RegisterDragDropActions.
 * That helper gives each handler a registration named after its class, so several handlers for one
 * target entity can share the same interface. Nothing is resolved here, so the order of calls only
 * matters where a later registration with the same interface and name replaces an earlier one.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    using Fenrario.Apex.Client.Common.Core.Models;

    public partial class Bootstrapper : UnityBootstrapper
    {
        private void RegisterEntityActions()
        {
            // Each actions service is given a new RegionContextLifetimeManager instance. Every
            // entity type therefore has its own lifetime manager object and never shares one with
            // another registration.
            Container.RegisterTypeAsSingleton<IEntityActionsService<Route>, EntityActionsService<Route>>(new RegionContextLifetimeManager());
            // RouteContextMenuActions backs two interfaces: the unnamed default
            // IManifestContextMenuActions<Route> and an IEntityContextMenuActions<Route> named
            // "Manifest", which resolves only when that name is requested. No lifetime manager is
            // given, so Unity builds a new instance on every resolve and the two interfaces never
            // share one object.
            Container.RegisterType<IManifestContextMenuActions<Route>, RouteContextMenuActions>();
            Container.RegisterType<IEntityContextMenuActions<Route>, RouteContextMenuActions>("Manifest");
            // Six drop handlers target Route, and each is named after its class. Resolving all
            // IEntityDragDropActions<Route> registrations returns them side by side, for example
            // RouteToRouteDragDropActions next to StopToRouteDragDropActions.
            RegisterDragDropActions<Route, RouteToRouteDragDropActions>();
            RegisterDragDropActions<Route, StopToRouteDragDropActions>();
            RegisterDragDropActions<Route, OrderToRouteDragDropActions>();
            RegisterDragDropActions<Route, UnassignedOrderGroupToRouteDragDropActions>();
            RegisterDragDropActions<Route, OrderContainerToRouteDragDropActions>();
            RegisterDragDropActions<Route, DailyOrderContainerToRouteDragDropActions>();
            // UserPermissions.HasPlanning is read once, at registration time. When it is false,
            // the recurring-order handler is never registered, so it can't appear among Route's
            // drop handlers, and a later change to the permission doesn't add it. The same check
            // guards the Stop handler below.
            if (UserPermissions.HasPlanning)
            {
                RegisterDragDropActions<Route, RecurringOrderToRouteDragDropActions>();
            }

            // RouteSet gets only an actions service here, with no context menu or drop handlers.
            Container.RegisterTypeAsSingleton<IEntityActionsService<RouteSet>, EntityActionsService<RouteSet>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<Stop>, EntityActionsService<Stop>>(new RegionContextLifetimeManager());
            Container.RegisterType<IManifestContextMenuActions<Stop>, StopContextMenuActions>();
            Container.RegisterType<IEntityContextMenuActions<Stop>, StopContextMenuActions>("Manifest");

            RegisterDragDropActions<Stop, StopToStopDragDropActions>();
            RegisterDragDropActions<Stop, OrderToStopDragDropActions>();
            RegisterDragDropActions<Stop, UnassignedOrderGroupToStopDragDropActions>();
            RegisterDragDropActions<Stop, OrderContainerToStopDragDropActions>();
            RegisterDragDropActions<Stop, DailyOrderContainerToStopDragDropActions>();
            if (UserPermissions.HasPlanning)
            {
                RegisterDragDropActions<Stop, RecurringOrderToStopDragDropActions>();
            }

            // Each concrete stop subtype gets its own registration, using
            // EntityActionsServiceForSubClass with Stop as the second type argument. For example,
            // IEntityActionsService<LayoverStop> resolves to
            // EntityActionsServiceForSubClass<LayoverStop, Stop>, not to the Stop service
            // registered above.
            Container.RegisterTypeAsSingleton<IEntityActionsService<ServiceableStop>, EntityActionsServiceForSubClass<ServiceableStop, Stop>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<NonServiceableStop>, EntityActionsServiceForSubClass<NonServiceableStop, Stop>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<MaintenanceStop>, EntityActionsServiceForSubClass<MaintenanceStop, Stop>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<MidRouteDepotStop>, EntityActionsServiceForSubClass<MidRouteDepotStop, Stop>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<LayoverStop>, EntityActionsServiceForSubClass<LayoverStop, Stop>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<ArrivalDepotStop>, EntityActionsServiceForSubClass<ArrivalDepotStop, Stop>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<DepartureDepotStop>, EntityActionsServiceForSubClass<DepartureDepotStop, Stop>>(new RegionContextLifetimeManager());

            // StopOrder gets an actions service and both context-menu mappings, as Route does, but
            // no drop handlers.
            Container.RegisterTypeAsSingleton<IEntityActionsService<StopOrder>, EntityActionsService<StopOrder>>(new RegionContextLifetimeManager());
            Container.RegisterType<IManifestContextMenuActions<StopOrder>, StopOrderContextMenuActions>();
            Container.RegisterType<IEntityContextMenuActions<StopOrder>, StopOrderContextMenuActions>("Manifest");

            Container.RegisterTypeAsSingleton<IEntityActionsService<StopActionLineItemQuantities>, EntityActionsService<StopActionLineItemQuantities>>(new RegionContextLifetimeManager());

            // Route template sets get only the named "Manifest" context-menu mapping. Unlike
            // Route, Stop and StopOrder, they have no unnamed IManifestContextMenuActions mapping.
            Container.RegisterTypeAsSingleton<IEntityActionsService<RouteTemplateSet>, EntityActionsService<RouteTemplateSet>>(new RegionContextLifetimeManager());
            Container.RegisterType<IEntityContextMenuActions<RouteTemplateSet>, RouteTemplateSetContextMenuActions>("Manifest");
            RegisterDragDropActions<RouteTemplateSet, RouteTemplateToRouteTemplateSetDragDropActions>();
            RegisterDragDropActions<RouteTemplateSet, RouteToRouteTemplateSetDragDropActions>();

            Container.RegisterTypeAsSingleton<IEntityActionsService<RouteTemplate>, EntityActionsService<RouteTemplate>>(new RegionContextLifetimeManager());
            Container.RegisterType<IEntityContextMenuActions<RouteTemplate>, RouteTemplateContextMenuActions>("Manifest");
            // A RouteTemplate accepts four kinds of drops: stop templates, service locations,
            // other route templates and stop-template location containers.
            RegisterDragDropActions<RouteTemplate, StopTemplateToRouteTemplateDragDropActions>();
            RegisterDragDropActions<RouteTemplate, ServiceLocationToRouteTemplateDragDropActions>();
            RegisterDragDropActions<RouteTemplate, RouteTemplateToRouteTemplateDragDropActions>();
            RegisterDragDropActions<RouteTemplate, StopTemplateLocationContainerToRouteTemplateDragDropActions>();

            Container.RegisterTypeAsSingleton<IEntityActionsService<StopTemplate>, EntityActionsService<StopTemplate>>(new RegionContextLifetimeManager());
            Container.RegisterType<IEntityContextMenuActions<StopTemplate>, StopTemplateContextMenuActions>("Manifest");
            Container.RegisterType<IManifestContextMenuActions<StopTemplate>, StopTemplateContextMenuActions>();
            RegisterDragDropActions<StopTemplate, StopTemplateToStopTemplateDragDropActions>();
            RegisterDragDropActions<StopTemplate, ServiceLocationToStopTemplateDragDropActions>();
            // Stop-template subtypes follow the same pattern as the stop subtypes, with
            // StopTemplate as the second type argument.
            Container.RegisterTypeAsSingleton<IEntityActionsService<ServiceableStopTemplate>, EntityActionsServiceForSubClass<ServiceableStopTemplate, StopTemplate>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<MidRouteDepotStopTemplate>, EntityActionsServiceForSubClass<MidRouteDepotStopTemplate, StopTemplate>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<LayoverStopTemplate>, EntityActionsServiceForSubClass<LayoverStopTemplate, StopTemplate>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<ServiceableStopTemplate>, EntityActionsServiceForSubClass<ServiceableStopTemplate, StopTemplate>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<ArrivalDepotStopTemplate>, EntityActionsServiceForSubClass<ArrivalDepotStopTemplate, StopTemplate>>(new RegionContextLifetimeManager());
            Container.RegisterTypeAsSingleton<IEntityActionsService<DepartureDepotStopTemplate>, EntityActionsServiceForSubClass<DepartureDepotStopTemplate, StopTemplate>>(new RegionContextLifetimeManager());

            // The Territory and TerritoryWeek drop handlers are registered before the Territory
            // actions service, which has no effect because nothing is resolved here. TerritoryWeek
            // gets no actions service in this method.
            RegisterDragDropActions<Territory, RecurringOrderToTerritoryDragDropActions>();
            RegisterDragDropActions<Territory, StopToTerritoryDragDropActions>();
            RegisterDragDropActions<TerritoryWeek, RecurringOrderToTerritoryWeekDragDropActions>();
            RegisterDragDropActions<TerritoryWeek, StopToTerritoryWeekDragDropActions>();

            Container.RegisterTypeAsSingleton<IEntityActionsService<Territory>, EntityActionsService<Territory>>(new RegionContextLifetimeManager());
        }

        /// <summary>
        /// The constraints tie each handler to its target. TActionsClass must implement
        /// IEntityDragDropActions&lt;TEntity&gt; for a TEntity derived from DomainEntity, so a
        /// handler that doesn't implement the drop interface for the given entity fails to compile.
        /// </summary>
        private void RegisterDragDropActions<TEntity, TActionsClass>()
            where TEntity : DomainEntity
            where TActionsClass : IEntityDragDropActions<TEntity>
        {
            // The registration name is the class's simple name. Registering the same class again
            // for the same TEntity just replaces its earlier mapping instead of adding a second
            // one. With no lifetime manager given, each resolve creates a new handler.
            Container.RegisterType<IEntityDragDropActions<TEntity>, TActionsClass>(typeof(TActionsClass).Name);
        }
    }
}
