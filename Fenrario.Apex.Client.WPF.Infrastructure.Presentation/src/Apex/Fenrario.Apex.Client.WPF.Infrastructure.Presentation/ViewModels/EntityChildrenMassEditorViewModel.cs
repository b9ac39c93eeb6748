/*
 * Edits one collection property, such as assigned regions, across several entities at once. It
 * drives a shared children view model that splits the cached pool of T into assigned and
 * unassigned lists. The base class keeps a separate list for each entity and, whenever the
 * selection changes, calls PopulateCollectionPropertyViewModel here to rebuild both lists from the
 * cache. Any change to the assigned list triggers revalidation. Once the dialog reports unsaved
 * changes, the selection moves to the new-details placeholder. After a save,
 * PrepareCollectionProperty writes the assigned keys into each target entity.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class EntityChildrenMassEditorViewModel<T> : EntityCollectionPropertyMassEditorViewModelBase<T>,
        IEntityChildrenMassEditorViewModel<T> where T : DomainEntity, new()
    {
        public IEntityChildrenViewModel<T> EntityChildrenViewModel { get; private set; }

        public EntityChildrenMassEditorViewModel(IEntityChildrenViewModel<T> entityChildrenViewModel, ICustomLogger logger, IUserMessageService userMessageService, IUnityContainer container)
            : base(logger, userMessageService, container)
        {
            this.EntityChildrenViewModel = entityChildrenViewModel;    
            // The handler listens to this dialog's own PropertyChanged, so it reacts to this
            // dialog's HasUnsavedChanges notifications.
            PropertyChanged += EntityChildrenViewModel_PropertyChanged;
            ParentHasSavePermission = true;

            base.AddChild(this.EntityChildrenViewModel);

            // Every add, remove or reset of the assigned list goes through OnCollectionChanged and
            // so triggers revalidation.
            this.EntityChildrenViewModel.AssignedEntities.CollectionChanged += OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Restores save permission before revalidating, so a flag cleared by an earlier failed
            // Validate does not outlive the change; if the region rule still fails, Validate
            // clears it again.
            ParentHasSavePermission = true;
            NeedsValidation = true;
            this.CheckValidity();
        }

        public override ValidationResult Validate()
        {
            // Blocks saving only for Region children of a parent type derived from
            // VisibleInMultipleRegionsAggregateRootEntity, when regions are available to pick but
            // none is assigned. Example: two unassigned and zero assigned fails; one assigned
            // falls through to the base check.
            if (this.EntityChildrenViewModel.UnassignedEntities != null &&
                this.IsParentVisibleInMultipleRegionType &&
                typeof(T) == typeof(Region) &&
                this.EntityChildrenViewModel.UnassignedEntities.OfType<Region>().Any() &&
                !this.EntityChildrenViewModel.AssignedEntities.OfType<Region>().Any())
            {
                // Clearing this makes SaveCanExecute in the base return false, so Save stays
                // disabled until the assigned list changes.
                ParentHasSavePermission = false;
                return new ValidationResult(false, ProjectResources.NotVisibleInAnyRegionsErrorMessage);            
            }

            return base.Validate();
        }

        void EntityChildrenViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Writes the field rather than the setter, so the base setter neither caches nor
            // repopulates the lists and the edits on screen stay as they are.
            if (SelectedEntity != _newDetailsPlaceholder && e.PropertyName == "HasUnsavedChanges" &&
                EntityChildrenViewModel.HasUnsavedChanges)
            {
                this._selectedEntity = _newDetailsPlaceholder;
                OnPropertyChanged("SelectedEntity");
            }
        }

        protected override void CacheNewList()
        {
            // Empties the list instance the base dictionary holds under the placeholder key.
            this._newDetailsList.Clear();
        }

        protected override void PopulateCollectionPropertyViewModel(List<T> childList)
        {
            // Null arrives when the selection has no dictionary entry; the lists are then left
            // unchanged.
            if (childList == null)
            {
                return;
            }

            this.EntityChildrenViewModel.AssignedEntities.Clear();
            this.EntityChildrenViewModel.UnassignedEntities.Clear();
            // Detached during the rebuild, so a HasUnsavedChanges notification raised while the
            // lists are cleared and refilled cannot move the selection to the placeholder.
            this.PropertyChanged -= EntityChildrenViewModel_PropertyChanged;

            IEntityCache<T> entityCache = _container.Resolve<IEntityCache<T>>();

            
            // Splits the whole cache by membership, using the entity's Equals through Contains.
            // Example: with a cache of A, B and C and a childList holding B, B goes to assigned
            // while A and C go to unassigned.
            foreach (T child in entityCache.Cache)
            {
                if (childList.Contains(child))
                {
                    this.EntityChildrenViewModel.AssignedEntities.Add(child);
                }
                else
                {
                    this.EntityChildrenViewModel.UnassignedEntities.Add(child);
                }
            }

            this.PropertyChanged += EntityChildrenViewModel_PropertyChanged;
        }

        protected override IEnumerable<T> GetEntityCollectionPropertyViewModelItems()
        {
            return this.EntityChildrenViewModel.AssignedEntities;
        }

        protected override void ResetCollectionPropertyViewModel()
        {
            IEntityCache<T> entityCache = _container.Resolve<IEntityCache<T>>();

            this.EntityChildrenViewModel.AssignedEntities.Clear();
            this.EntityChildrenViewModel.UnassignedEntities.Clear();
            // The whole cache starts out as unassigned; the first selection in Populate then
            // repartitions it.
            this.EntityChildrenViewModel.UnassignedEntities.AddRange(entityCache.Cache, sendReset: true);
        }

        protected override void PrepareCollectionProperty(DomainEntity entity, DomainEntity copy)
        {
            // Takes the property name from MassEditField, or from SortField when that is empty. It
            // stores the keys of every assigned entity as an array on entity; the accessor is
            // built from the copy but writes to entity.
            new Foundation.Views.ReflectionPropertyAccessor(copy,
                    !string.IsNullOrEmpty(this._descriptor.MassEditField) ? this._descriptor.MassEditField : this._descriptor.SortField)
                .SetValue(entity, this.EntityChildrenViewModel.AssignedEntities.Select(e => e.EntityKey).ToArray());
        }
    }
}
