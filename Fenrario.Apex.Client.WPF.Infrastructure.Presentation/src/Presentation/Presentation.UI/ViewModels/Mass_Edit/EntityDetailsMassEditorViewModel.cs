/*
 * Backs the mass editor for a collection of entity details. Edits happen in a child detail list
 * view model, and the results are merged back onto the selected entities. When the list reports
 * unsaved changes, the selection moves to a placeholder for new details. PrepareCollectionProperty
 * writes each entity's details as the copy's old details marked for removal, followed by the
 * edited ones. It reads and writes the property named by the descriptor through reflection.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class EntityDetailsMassEditorViewModel<T> : EntityCollectionPropertyMassEditorViewModelBase<T>,
                                                       IEntityDetailsMassEditorViewModel<T>
        where T : DomainEntity, new()
    {
        public IEntityDetailListViewModel<T> EntityDetailListViewModel { get; private set; }

        public EntityDetailsMassEditorViewModel(IEntityDetailListViewModel<T> entityDetailListViewModel,
                                                ICustomLogger logger,
                                                IUserMessageService userMessageService,
                                                IUnityContainer container)
            : base(logger, userMessageService, container)
        {
            EntityDetailListViewModel = entityDetailListViewModel;
            // The handler is attached to this view model's own PropertyChanged and filters for a
            // HasUnsavedChanges notification.
            PropertyChanged += EntityDetailListViewModel_PropertyChanged;

            EntityDetailListViewModel.ParentHasSavePermission = true;
            AddChild(EntityDetailListViewModel);
        }

        private void EntityDetailListViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Writes the backing field directly and raises the notification itself rather than
            // going through the SelectedEntity setter. The first check stops repeated switches
            // once the placeholder is already selected.
            if (SelectedEntity != _newDetailsPlaceholder &&
                e.PropertyName == "HasUnsavedChanges" &&
                EntityDetailListViewModel.HasUnsavedChanges)
            {
                _selectedEntity = _newDetailsPlaceholder;
                OnPropertyChanged("SelectedEntity");
            }
        }

        protected override void CacheNewList()
        {
            _newDetailsList.Clear();
            _newDetailsList.AddRange(EntityDetailListViewModel.Items);
        }

        protected override void PopulateCollectionPropertyViewModel(List<T> detailList)
        {
            // The handler is detached while the list is repopulated, so change notifications
            // raised by loading do not switch the selection to the placeholder.
            PropertyChanged -= EntityDetailListViewModel_PropertyChanged;
            EntityDetailListViewModel.Populate(detailList, EntityEditState.New);
            PropertyChanged += EntityDetailListViewModel_PropertyChanged;
        }

        protected override IEnumerable<T> GetEntityCollectionPropertyViewModelItems()
        {
            return EntityDetailListViewModel.Items;
        }

        protected override void ResetCollectionPropertyViewModel()
        {
            EntityDetailListViewModel.Populate(null, EntityEditState.New);
        }

        protected override void PrepareCollectionProperty(DomainEntity entity, DomainEntity copy)
        {
            // Entity's Details are composed of the modified values from the details view and the unchanged values pre-populated during a Populate call.
            // Get a reference to the copy's values.
            var copyReflectionAccessor = new ReflectionPropertyAccessor(copy, _descriptor.Name);
            var copyValues = copyReflectionAccessor.GetValue(copy) as T[];

            // The property must hold a T[]. A null result from the cast would make this List
            // constructor throw.
            var detailList = new List<T>(copyValues);

            foreach (var detail in detailList)
            {
                // The copy's own detail objects are marked here, not clones. For example, if the
                // copy holds A and B and the editor holds C, the entity receives [A (Remove), B
                // (Remove), C].
                detail.Action = ActionType.Remove;
            }

            detailList.AddRange(GetEntityCollectionPropertyViewModelItems());

            copyReflectionAccessor.SetValue(entity, detailList.ToArray());
        }
    }
}
