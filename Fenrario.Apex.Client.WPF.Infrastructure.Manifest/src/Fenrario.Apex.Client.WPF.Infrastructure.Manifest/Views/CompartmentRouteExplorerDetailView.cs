/*
 * Grid detail view that lists Route items under a RouteSet parent. All of its behaviour comes from
 * GridExplorerDetailView.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views {
    public class CompartmentRouteExplorerDetailView : GridExplorerDetailView<RouteSet, Route> {
        /// <summary>
        /// Only passes its dependencies to the base. The concrete types asked for here, such as
        /// CompartmentRouteGridExplorerDetailViewModel, are what a container supplies when it
        /// resolves this view.
        /// </summary>
        public CompartmentRouteExplorerDetailView(EntityGridControl<Route> entityGridControl,
                                   CompartmentRouteGridExplorerDetailViewModel viewModel,
                                   IUnityContainer container,
                                   GridExplorerDetailContentView contentView,
                                   ManifestPersistableSettings manifestPersistableSettings)
            : base(entityGridControl, viewModel, container, contentView, manifestPersistableSettings) {
        }
    }
}
