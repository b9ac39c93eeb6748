namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityActions
{
    public enum ContextMenuOrderIndex
    {
        Presentation,
        MaintenanceModule,
        Manifest,
        RoutingModule,
        DispatchingModule,
        EntityTransfer,
        Fifth,
        Important,
        AfterTransfer,
        Low,
        Second,
        EntityStops,
        RouteTemplate,
        AfterOrder,
        TemplateCombination,
        Order,
        StopsToRoute,
        RecurringOrderToStop,
        MiddleMenuItem,
        OrderContainer,
        Driver,
        UnassignedOrderGroupToStop,
    }
}
