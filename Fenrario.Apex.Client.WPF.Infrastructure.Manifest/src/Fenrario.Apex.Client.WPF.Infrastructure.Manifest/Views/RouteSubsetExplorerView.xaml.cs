using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Explorer view for displaying a set of routes
    /// </summary>
    public class RouteSubsetExplorerView : ExplorerView<RouteSet>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="RouteSubsetExplorerView"/> class.
        /// </summary>
        /// <param name="container">The unity container.</param>
        /// <param name="viewModel">The explorer view model.</param>
        public RouteSubsetExplorerView(IUnityContainer container, RouteSubsetExplorerViewModel viewModel)
            : base(container, viewModel)
        {
		}
    }
}
