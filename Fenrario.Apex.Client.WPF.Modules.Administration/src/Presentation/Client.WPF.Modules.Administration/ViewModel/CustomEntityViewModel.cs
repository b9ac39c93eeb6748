/*
 * Edits one custom entity definition: which domain entity it extends and the custom properties
 * listed in a child CustomEntityDetailListViewModel. Populate builds the list of entities that can
 * be extended. For new definitions it removes entities that already have a definition in the cache
 * and preselects the first one left. Selecting an entity passes the type name to the child list.
 * PrepareItem writes the selection and the child's items back into the metadata item.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Administration.Resources;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Modules.Administration.ViewModels
{
    public class CustomEntityViewModel : EntityViewModel<CustomEntityMetaData>
    {
        #region Constructors

        /// <summary>
        /// The child list can save only if the user has save permission for CustomEntityMetaData.
        /// AddChild adds the list to this view model's children.
        /// </summary>
        public CustomEntityViewModel(IUnityContainer container, CustomEntityDetailListViewModel entityDetailListControlViewModel)
        {
            _container = container;

            EntityDetailListViewModel = entityDetailListControlViewModel;
            EntityDetailListViewModel.ParentHasSavePermission = UserPermissions.Current.CanSave(typeof (CustomEntityMetaData));

            AddChild(EntityDetailListViewModel);
        }

        #endregion

        #region Properties

        private readonly IUnityContainer _container;

        public Dictionary<string, string> AvailableEntitiesToExtend { get; private set; }

        private string _selectedEntity;
        /// <summary>
        /// This setter has no equality check, so every assignment updates the child list's
        /// EntityTypeName and raises a notification.
        /// </summary>
        public string SelectedEntity
        {
            get { return _selectedEntity; }
            set
            {
                _selectedEntity = value;
                EntityDetailListViewModel.EntityTypeName = value;
                OnPropertyChanged("SelectedEntity");
            }
        }

        public CustomEntityDetailListViewModel EntityDetailListViewModel { get; set; }

        #endregion

        #region Methods

        public override void Populate(CustomEntityMetaData item, EntityEditState editState, System.Collections.ObjectModel.Collection<CustomEntityMetaData> existingEntities)
        {
            base.Populate(item, editState, null);

            var cacheService = _container.Resolve<IEntityCache<CustomEntityMetaData>>();

            AvailableEntitiesToExtend = new Dictionary<string, string>();

            // Related entities are left out, so only entries whose IsRelatedEntity is false can be
            // extended. The dictionary maps an entity key to its title.
            foreach (var aPair in CustomizableEntities.CustomizableEntitiesLookup.Where(
                pair => !pair.Value.IsRelatedEntity))
            {
                AvailableEntitiesToExtend.Add(aPair.Key, aPair.Value.Title);    
            }
            
            // An existing definition keeps its entity. A new definition may only use an entity
            // that no cached definition has taken yet.
            if (editState == EntityEditState.Existing)
            {
                SelectedEntity = item.DomainEntityName;
            }
            else
            {
                foreach (var customEntity in cacheService.Cache)
                {
                    if (AvailableEntitiesToExtend.ContainsKey(customEntity.DomainEntityName))
                        AvailableEntitiesToExtend.Remove(customEntity.DomainEntityName);
                }

                OnPropertyChanged("AvailableEntitiesToExtend");
                // If every entity is taken, the empty dictionary's default pair makes this null,
                // and Validate then reports that everything has been customized.
                SelectedEntity = AvailableEntitiesToExtend.FirstOrDefault().Key;
            }

            EntityDetailListViewModel.Populate(
                item.CustomEntityProperties, EditState);

            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref CustomEntityMetaData item)
        {
            base.PrepareItem(ref item);

            item.DomainEntityName = SelectedEntity;

            // The selected entity name is used for both the domain entity name and the
            // definition's name.
            item.Name = SelectedEntity;

            item.CustomEntityProperties = new List<CustomEntityPropertyMetaData>(
                EntityDetailListViewModel.Items).ToArray();

            HasUnsavedChanges = false;
        }

        public override ValidationResult Validate()
        {
            // When nothing is left to extend, this check also clears the unsaved-changes flag and
            // removes the child list's save permission, so the dead-end form cannot be saved.
            if (AvailableEntitiesToExtend.Count == 0)
            {
                HasUnsavedChanges = false;
                EntityDetailListViewModel.ParentHasSavePermission = false;

                return new ValidationResult(
                    false, ProjectResources.AllObjectsHaveBeenCustomizedMessage);
            }

            if (string.IsNullOrEmpty(SelectedEntity))
            {
                return new ValidationResult(
                    false, ProjectResources.ItemToCustomizeNotNullMessage);
            }

            if (EntityDetailListViewModel.ItemsCount == 0)
            {
                return new ValidationResult(
                    false, ProjectResources.CustomPropertiesGreaterThanZeroMessage);
            }

            var result = base.Validate();

            if (!result.IsValid)
            {
                return result;
            }

            // On success this returns a valid result whose message is CustomPropertySaveCaption
            // instead of the base result.
            return new ValidationResult(true, ProjectResources.CustomPropertySaveCaption);
        }
        #endregion
    }
}
