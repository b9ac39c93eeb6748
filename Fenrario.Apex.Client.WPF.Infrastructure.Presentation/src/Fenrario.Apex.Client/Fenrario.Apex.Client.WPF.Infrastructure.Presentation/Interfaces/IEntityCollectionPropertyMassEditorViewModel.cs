/*
 * Contract for a view model that mass edits one collection property, described by an
 * EntityPropertyDescriptor, across several DomainEntity instances. It exposes the entities, the
 * selected entity, a detail type and title, Save and Close commands, and a flag reporting whether
 * changes were saved.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public interface IEntityCollectionPropertyMassEditorViewModel : IBaseViewModel
    {
        void Populate(List<Common.Core.Models.DomainEntity> entities, EntityPropertyDescriptor descriptor);

        /// <summary>
        /// Receives the edited entities and the original entities as two separate lists.
        /// </summary>
        void Prepare(List<Common.Core.Models.DomainEntity> entities, List<Common.Core.Models.DomainEntity> originalEntities);


        List<object> Entities { get; }
        object SelectedEntity { get; set; }
        System.Type EntityDetailType { get; }
        string EntityDetailsTitle { get; }

        #region Commands

        ICommand Save { get; }
        ICommand Close { get; }

        #endregion

        bool SavedChanges { get; }
    }
}
