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
    }
}
