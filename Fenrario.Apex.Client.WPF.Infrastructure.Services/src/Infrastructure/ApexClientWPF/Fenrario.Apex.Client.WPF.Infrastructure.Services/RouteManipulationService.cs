using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services
{
    public partial class RouteManipulationService : IRouteManipulationService
    {
        #region [  Methods  ]

        /// <summary>
        /// ManageConnection runs the server call and then the lambda on the updated routes. The
        /// result is true only when at least one updated route came back.
        /// </summary>
        public bool MoveUnassignedOrderGroupsToBestPosition(MoveUnassignedOrderGroupsToBestPositionRequest request)
        {
            return ManageConnection(() => _container.Resolve<IRoutingService>().MoveUnassignedOrderGroupsToBestPosition(request), updatedRoutes =>
            {
                // The placement's route is picked out of the updated routes by its entity key, and
                // its fresh DomainInstance replaces the old one.
                if (updatedRoutes != null && updatedRoutes.Any())
                {
                    //we don't get the updated route back from the server, only a boolean, so ...
                    //the client expects this placement to have an updated route instance (to select it after the operation)
                    request.placement.RouteInstance = updatedRoutes.Find(r => r.EntityKey == request.placement.RouteInstance.EntityKey).DomainInstance;
                    return true;
                }

                return false;
            });
        }

        /// <summary>
        /// Same flow as MoveUnassignedOrderGroupsToBestPosition, using the Ex request and server
        /// call.
        /// </summary>
        public bool MoveUnassignedOrderGroupsEx(MoveUnassignedOrderGroupsExRequest request)
        {
            return ManageConnection(() => _container.Resolve<IRoutingService>().MoveUnassignedOrderGroupsEx(request), updatedRoutes =>
            {
                if (updatedRoutes != null && updatedRoutes.Any())
                {
                    //we don't get the updated route back from the server, only a boolean, so ...
                    //the client expects this placement to have an updated route instance (to select it after the operation)
                    request.placement.RouteInstance = updatedRoutes.Find(r => r.EntityKey == request.placement.RouteInstance.EntityKey).DomainInstance;
                    return true;
                }

                return false;
            });
        }

        #endregion
    }
}
