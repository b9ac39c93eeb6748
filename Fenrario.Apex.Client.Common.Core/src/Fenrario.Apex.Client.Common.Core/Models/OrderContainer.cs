using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A row of the orders lists: the entity that holds the orders (a stop or an unassigned order group), where it is, and on which route.
    /// </summary>
    public class OrderContainer : DomainEntity, IOrderContainer
    {
        /// <summary>
        /// The stop or unassigned order group that holds the orders.
        /// </summary>
        public DomainEntity Item { get; set; }

        /// <summary>
        /// The location of the orders.
        /// </summary>
        public Location Location { get; set; }

        /// <summary>
        /// The identifier of the route the orders are on ("U" when they are on none).
        /// </summary>
        public string RouteId { get; set; }
    }
}
