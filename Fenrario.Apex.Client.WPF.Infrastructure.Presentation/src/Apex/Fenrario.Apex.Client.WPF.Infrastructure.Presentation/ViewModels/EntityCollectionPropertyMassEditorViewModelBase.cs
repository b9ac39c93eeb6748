/*
 * Base dialog for mass-editing one collection property of several entities. Populate lists a
 * placeholder entry for new details followed by each entity, keeps a list copied from each
 * entity's collection keyed by that entity, and then selects the first real entity. Every
 * selection change hands the selected entry's list to PopulateCollectionPropertyViewModel. The
 * dialog starts with unsaved changes, so Save is available if permission allows and closing asks
 * for confirmation. Save sets SavedChanges and closes without asking; Prepare then applies the
 * edit to every entity except the selected one.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public abstract class EntityCollectionPropertyMassEditorViewModelBase<T> : BaseDialogViewModel, IEntityCollectionPropertyMassEditorViewModel
        where T : DomainEntity, new()
    {
        protected object _selectedEntity;

        /// <summary>
        /// Keys are the placeholder string and each entity; values are new lists built from the
        /// entities' collections.
        /// </summary>
        private Dictionary<object, List<T>> _detailDictionary;

        protected IUnityContainer _container;
        /// <summary>
        /// The same string instance is stored in Entities and used as a dictionary key, which lets
        /// the selection compare it by reference.
        /// </summary>
        protected string _newDetailsPlaceholder;
        protected List<T> _newDetailsList;
        private IUserMessageService _userMessageService;

        protected EntityPropertyDescriptor _descriptor;

        public EntityCollectionPropertyMassEditorViewModelBase(ICustomLogger logger, IUserMessageService userMessageService, IUnityContainer container)
        {
            _container = container;
            _userMessageService = userMessageService;
            this.ParentHasSavePermission = true;


            this.Save = new DelegateCommandEx<object>(this.SaveExecute, SaveCanExecute, logger, true);
        }

        protected abstract void CacheNewList();

        protected abstract void PopulateCollectionPropertyViewModel(List<T> detailList);

        protected abstract IEnumerable<T> GetEntityCollectionPropertyViewModelItems();

        protected abstract void ResetCollectionPropertyViewModel();

        protected abstract void PrepareCollectionProperty(DomainEntity entity, DomainEntity copy);

        public bool ParentHasSavePermission { get; set; }

        public List<object> Entities { get; private set; }

        public bool IsParentVisibleInMultipleRegionType { get; private set; }

        public object SelectedEntity
        {
            get { return this._selectedEntity; }
            set
            {
                if (this._selectedEntity != value)
                {
                    // Both operands are typed object, so == compares references; the check matches
                    // because the stored placeholder instance itself is what gets selected.
                    if (this._selectedEntity == _newDetailsPlaceholder)
                    {
                        CacheNewList();
                    }

                    this._selectedEntity = value;

                    // A missing key leaves details null, and subclasses receive that null in
                    // PopulateCollectionPropertyViewModel.
                    this._detailDictionary.TryGetValue(this._selectedEntity, out var details);

                    this.PopulateCollectionPropertyViewModel(details);

                    this.OnPropertyChanged(() => this.SelectedEntity);
                }
            }
        }

        public Type EntityDetailType
        {
            get
            {
                return typeof(T);
            }
        }

        public string EntityDetailsTitle { get; private set; }

        public ICommand Save { get; private set; }

        public bool SavedChanges { get; private set; }

        public virtual void Prepare(List<DomainEntity> entities, List<DomainEntity> originalEntities)
        {
            // Has no effect unless the dialog was closed through Save.
            if (!SavedChanges) return;

            for (int i = 0; i < entities.Count; i++)
            {
                // Skips the selected entity; each other entity gets a fresh deep copy of the
                // original at the same index. originalEntities must be aligned with entities and
                // have at least as many items.
                if (!entities[i].Equals(this.SelectedEntity))
                {
                    DomainEntity copy = originalEntities[i].DeepCopy();
                    PrepareCollectionProperty(entities[i], copy);
                }
            }
        }

        public void Populate(List<DomainEntity> entities, EntityPropertyDescriptor descriptor)
        {
            this._descriptor = descriptor;
            _detailDictionary = new Dictionary<object, List<T>>();
            this.Entities = new List<object>();

            this.EntityDetailsTitle = descriptor.Title;
            this.TitleInfo = this._container.Resolve<IEntityViewModel<T>>().TitleInfo;
            this.TitleInfo.Title = string.Format(ProjectResources.EntityMassEditorTitleReplaceX0, descriptor.Title);

            this._newDetailsPlaceholder = string.Format(ProjectResources.NewMassEditEntityDetailsFormat, this.EntityDetailsTitle);
            this._newDetailsList = new List<T>();
            // The placeholder is added first, so Entities[0] is the placeholder and real entities
            // start at index 1.
            this.Entities.Add(this._newDetailsPlaceholder);
            this._detailDictionary.Add(this._newDetailsPlaceholder, this._newDetailsList);

            if (entities.GetType().IsGenericType)
            {
                Type type = entities.First().GetType();
                // Enables the region rule in subclasses only when the first entity's runtime type
                // derives from VisibleInMultipleRegionsAggregateRootEntity; First throws if the
                // list is empty.
                IsParentVisibleInMultipleRegionType = type.IsSubclassOf(typeof(VisibleInMultipleRegionsAggregateRootEntity));
            }

            foreach (DomainEntity entity in entities)
            {
                this.Entities.Add(entity);
                ReflectionPropertyAccessor propertyAccessor = new ReflectionPropertyAccessor(entity, descriptor.Name);
                // The property must hold an IEnumerable<T>; otherwise value is null and the List
                // constructor throws.
                var value = propertyAccessor.GetValue(entity) as IEnumerable<T>;
                // Example: entities A and B give Entities = [placeholder, A, B] and three
                // dictionary entries, each holding its own new list.
                this._detailDictionary.Add(entity, new List<T>(value));
            }

            // Resets the lists before the first selection; the setter then repartitions them for
            // the selected entity.
            this.ResetCollectionPropertyViewModel();
            // Requires at least one entity, since index 1 is the first real entity.
            this.SelectedEntity = this.Entities[1];

            // Starts as changed, so Save can run at once and closing asks for confirmation.
            this.HasUnsavedChanges = true;
            this.SavedChanges = false;
        }

        private void SaveExecute(object o)
        {
            // HasUnsavedChanges is cleared and the base close is called directly, so the
            // confirmation prompt in the override is skipped.
            SavedChanges = true;
            this.HasUnsavedChanges = false;
            base.FireRequestClose(o);
        }

        private bool SaveCanExecute(object o)
        {
            // Requires both unsaved changes and save permission; the children subclass clears the
            // permission when its region rule fails.
            return this.HasUnsavedChanges && ParentHasSavePermission;
        }

        protected override void FireRequestClose(object o)
        {
            if (this.HasUnsavedChanges)
            {
                MessageBoxResult result =
                        this._userMessageService.AskQuestion(ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage,
                        string.Empty, MessageBoxButton.YesNo);

                // No keeps the dialog open; Yes closes without setting SavedChanges, so Prepare
                // does nothing unless Save ran earlier.
                if (result == MessageBoxResult.No)
                {
                    return;
                }
            }

            base.FireRequestClose(o);
        }
    }
}
