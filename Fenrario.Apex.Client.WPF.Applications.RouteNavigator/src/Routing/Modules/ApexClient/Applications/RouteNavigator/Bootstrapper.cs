/*
 * Maps client interfaces to concrete views, view models and services in the container of a
 * Unity-based Prism bootstrapper, so that later resolutions of those interfaces yield these
 * classes. Two session data services get a custom lifetime manager; the other mappings use Unity's
 * default transient lifetime.
 */
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;

namespace Fenrario.Apex.Client.WPF.Applications.RouteNavigator
{
    /// <summary>
    /// The <see cref="Bootstrapper"/> is the concrete implementation of a <see cref="UnityBootstrapper"/>
    /// for the Routing Application.
    /// </summary>
    public partial class Bootstrapper : UnityBootstrapper
    {
        #region Private methods

        private void RegisterNonModuleTypes()
        {
            // With no lifetime manager, Unity builds a new instance on every resolve, so error
            // views and view models are never shared.
            Container.RegisterType<IManipulationErrorViewModel, ManipulationErrorViewModel>();
            Container.RegisterType<IManipulationErrorView, ManipulationErrorView>();
            Container.RegisterType<ISuggestRouteService, SuggestRouteService>();
            // Each registration gets its own lifetime manager instance, because Unity keeps one
            // manager per registration.
            Container.RegisterType<IRoutingSessionDataService, RoutingSessionDataService>(
                new RegionContextLifetimeManager());

            Container.RegisterType<IPlanningSessionDataService, PlanningSessionDataService>(
                new RegionContextLifetimeManager());

            // Only the closed Depot form of the generic entity service is mapped here.
            Container.RegisterType<IEntityDataService<Depot>, DepotDataService>();
            Container.RegisterType<IDragDropListViewModel, DragDropListViewModel>();
            Container.RegisterType<IEntityViewModel<ClientSharedPreference>, PrimaryEnterpriseViewManagerViewModel>();
            Container.RegisterType<IEntityView<ClientSharedPreference>, CreatePrimaryEnterpriseView>();
        }

        #endregion Private methods
    }
}
