/*
 * Opens a speed-assignment view for a set of routes. It resolves the view and view model from the
 * Unity container through the service locator, fills the view model, attaches it, then adds the
 * view to a region.
 */
using System.Collections.Generic;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions
{
    public class SpeedAssignActions
    {
        #region Public Static Methods

        public static void OpenSpeedAssignView(List<Route> routes, Route focusedRoute = null)
        {
            // A null or empty route list opens nothing.
            if (routes != null && routes.Count > 0)
            {
                var unityContainer = ServiceLocator.Current.GetInstance<IUnityContainer>();
                var view = unityContainer.Resolve<SpeedAssignView>();
                var viewModel = unityContainer.Resolve<SpeedAssignViewModel>();

                // A focused route not in the list, such as the default null, falls back to the
                // unfocused Populate overload.
                if (routes.Contains(focusedRoute))
                {
                    viewModel.Populate(routes, focusedRoute);
                }
                else
                {
                    viewModel.Populate(routes);
                }

                // The view model is attached before RegionTool.AddView shows the view.
                view.ViewModel = viewModel;
                RegionTool.AddView(view);
            }

        }

        #endregion
    }
}
