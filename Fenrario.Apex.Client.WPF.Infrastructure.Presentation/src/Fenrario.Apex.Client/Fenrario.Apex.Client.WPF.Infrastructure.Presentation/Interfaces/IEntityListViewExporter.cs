using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    /// <summary>
    /// Holds the concrete Views.EntityListView&lt;T&gt; rather than an interface, so an exporter
    /// works only with that class and its subclasses.
    /// </summary>
    public interface IEntityListViewExporter<T> where T : Common.Core.Models.DomainEntity
    {
        #region Properties
        /// <summary>
        /// Gets or sets the EntityListView the exporter is associated with.
        /// </summary>
        Views.EntityListView<T> ListView { get; set; }
        #endregion

        #region Commands
        /// <summary>
        /// Gets a command that allows interacting code to export all members of the data
        /// grid.
        /// </summary>
        ICommand ExportAllCommand { get; }

        /// <summary>
        /// Gets a command that allows interacting code to export the currently
        /// selected rows to a single Excel sheet. 
        /// </summary>
        ICommand ExportSelectedItemsCommand { get; }

        #endregion
    }
}
