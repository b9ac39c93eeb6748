using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// Grid detail view of the CompartmentContents of a Route.
    /// </summary>
    public class CompartmentContentsExplorerDetailView : 
        GridExplorerDetailView<Route, CompartmentContents>
    {
        #region Construction
        /// <summary>
        /// Initializes a new instance of the <see cref="CompartmentContentsExplorerDetailView"/> class.
        /// </summary>
        public CompartmentContentsExplorerDetailView(EntityGridControl<CompartmentContents> entityGridControl, GridExplorerDetailViewModel<CompartmentContents> viewModel, IUnityContainer container, GridExplorerDetailContentView contentView, ManifestPersistableSettings manifestPersistableSettings)
            : base(entityGridControl, viewModel, container, contentView, manifestPersistableSettings)
        {
        }
        #endregion

        /// <summary>
        /// The detail view's view model with the compartment contents it lists.
        /// </summary>
        public new GridExplorerDetailViewModel<CompartmentContents> ViewModel => base.ViewModel as GridExplorerDetailViewModel<CompartmentContents>;
    }
}
