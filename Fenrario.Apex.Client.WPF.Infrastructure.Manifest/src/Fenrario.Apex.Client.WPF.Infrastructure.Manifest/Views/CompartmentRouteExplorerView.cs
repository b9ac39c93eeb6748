/*
 * Explorer over RouteSet items whose only change from ExplorerView is setting
 * DetailViewResolutionString to "CompartmentRouteView".
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views {
    public class CompartmentRouteExplorerView : ExplorerView<RouteSet> {
        public CompartmentRouteExplorerView(IUnityContainer container, ExplorerViewModel<RouteSet> viewModel)
            : base(container, viewModel) {
            DetailViewResolutionString = "CompartmentRouteView";
            }
        }
    }
