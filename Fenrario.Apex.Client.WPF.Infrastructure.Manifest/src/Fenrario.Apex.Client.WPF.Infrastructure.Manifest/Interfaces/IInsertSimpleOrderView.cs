using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    /// <summary>
    /// Interface definition for insert simple order view
    /// </summary>
    public interface IInsertSimpleOrderView: IRegionView
    {
        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>
        /// The view model.
        /// </value>
        IInsertSimpleOrderViewModel ViewModel { get; set; }
    }

    /// <summary>
    /// Interface definition for insert simple order view model
    /// </summary>
    public interface IInsertSimpleOrderViewModel
    {
    }
}
