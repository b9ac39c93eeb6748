using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    /// <summary>
    /// Interface for explorer detail views.
    /// </summary>
    public interface IExplorerDetailView : ICloseableView
    {
        /// <summary>Gets the view model.</summary>
        /// <value>The view model.</value>
        IExplorerDetailViewModel ViewModel { get; }

        /// <summary>Gets the type.</summary>
        /// <value>The type.</value>
        Type Type { get; }

        /// <summary>Gets or sets the node open request.</summary>
        /// <value>The node open request.</value>
        Action<IDataTreeNode> NodeOpenRequest { get; set; }

        /// <summary>Gets or sets a value indicating whether [show toolbar].</summary>
        /// <value><c>true</c> if [show toolbar]; otherwise, <c>false</c>.</value>
        bool ShowToolbar { get; set; }

        /// <summary>Gets or sets the toolbar layout key.</summary>
        /// <value>The toolbar layout key.</value>
        Guid? ToolbarLayoutKey { get; set; }
    }

    /// <summary>
    /// Interface for Explorer detail view model.
    /// </summary>
    public interface IExplorerDetailViewModel
    {
        /// <summary>Gets or sets the displayed node.</summary>
        /// <value>The displayed node.</value>
        IDataTreeNode DisplayedNode { get; set; }

        /// <summary>Gets or sets the data store.</summary>
        /// <value>The data store.</value>
        IDataStore DataStore { get; set; }

        /// <summary>Gets or sets the canned view configuration arguments.</summary>
        /// <value>The canned view configuration arguments.</value>
        Presentation.Models.CannedViewConfigurationArgs CannedViewConfigurationArgs { get; set; }
    }
}
