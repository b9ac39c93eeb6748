namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Views
{
    using Microsoft.Practices.Unity;
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;

    /// <summary>
    /// The unassigned order groups over the orders of the focused group (the Maintenance menu's unassigned orders).
    /// </summary>
    public class UnassignedOrderMasterDetailView : EntityMasterDetailView<UnassignedOrderGroup, Order>
    {
        /// <summary>
        /// All behaviour comes from EntityMasterDetailView. This constructor only forwards the
        /// container and both list view models.
        /// </summary>
        public UnassignedOrderMasterDetailView(IUnityContainer container,
            IMasterDetailMasterListViewModel<UnassignedOrderGroup, Order> masterListViewModel,
            IMasterDetailDetailListViewModel<Order> detailListViewModel)
            : base(container, masterListViewModel, detailListViewModel)
        {
        }
    }
}
