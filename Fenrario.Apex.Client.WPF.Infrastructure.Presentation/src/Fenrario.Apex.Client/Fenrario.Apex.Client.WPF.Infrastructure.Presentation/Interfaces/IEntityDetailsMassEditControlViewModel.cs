/*
 * Contract for the view model behind one details property in a mass edit. It is populated with the
 * original entities and their copies, describes its property through an EntityPropertyDescriptor,
 * offers commands to open the details mass editor and revert the property on all items, and
 * exposes IsDirty with OnDirty and OnRevert events.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IEntityDetailsMassEditControlViewModel : IEditableViewModel
    {
        /// <summary>
        /// The originals are the first argument and the copies the second.
        /// </summary>
        void Populate(IEnumerable<Common.Core.Models.DomainEntity> originalEntities, IEnumerable<Common.Core.Models.DomainEntity> entityCopies);

        EntityPropertyDescriptor EntityDetailPropertyDescriptor { get; set; }

        object SelectedEntity { get; set; }



        ICommand OpenEntityDetailsMassEditor { get; }
        ICommand RevertPropertyOnAllItems { get; }

        bool IsDirty { get; set; }

        event System.Action OnDirty;
        event System.Action OnRevert;
    }

    /// <summary>
    /// The mass edit control of a details property whose entities are of type T.
    /// </summary>
    public interface IEntityDetailsMassEditControlViewModel<T> : IEntityDetailsMassEditControlViewModel
    {
    }
}
