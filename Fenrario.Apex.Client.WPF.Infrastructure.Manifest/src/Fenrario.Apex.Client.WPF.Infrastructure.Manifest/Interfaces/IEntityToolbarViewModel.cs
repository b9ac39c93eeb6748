using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces
{
    /// <summary>
    /// Entity Toolbar view model interface.
    /// </summary>
    /// <typeparam name="T">Type of entity toolbar.</typeparam>
    public interface IEntityToolbarViewModel<T> where T : DomainEntity
    {
        /// <summary>Gets or sets the data store.</summary>
        /// <value>The data store.</value>
        IDataStore DataStore { get; set; }

        /// <summary>Gets or sets the selected items.</summary>
        /// <value>The selected items.</value>
        ObservableCollectionEx<T> SelectedItems { get; set; }

        /// <summary>Gets or sets the focused item.</summary>
        /// <value>The focused item.</value>
        T FocusedItem { get; set; }

        /// <summary>Gets or sets the parent entity.</summary>
        /// <value>The parent entity.</value>
        DomainEntity ParentEntity { get; set; }
    }
}
