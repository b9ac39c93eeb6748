using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.ObjectBuilder2;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.UnityExtensions;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// Viewmodel that supports editing the children property of multiple entities
    /// </summary>
    /// <typeparam name="T">TDomainEntity that is being edited in the view</typeparam>
    public class EntityChildrenPropertyMassEditorViewModel<T> : BaseDialogViewModel, 
                                                                IEntityChildrenPropertyMassEditorViewModel<T>
        where T : DomainEntity, new()

    {
        #region Fields

        /// <summary>
        /// Descriptor of the collection property being mass edited. Populate sets it and
        /// PrepareCollectionProperty reads it, so Prepare must not run before Populate.
        /// </summary>
        protected EntityPropertyDescriptor _descriptor;
        /// <summary>
        /// Message that describes current validation error
        /// </summary>
        private string _validationError;

       

        /// <summary>
        /// Items copied from original that may have been updated
        /// </summary>
        private ObservableCollection<T> _originalItems;

        /// <summary>
        /// Unity container used for dependency resolution.
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// Instance of the EntityPropertyDescriptorList class being wrapper for a list of EntityPropertyDescriptor objects
        /// </summary>
        private EntityPropertyDescriptorList<T> _descriptorList;

        /// <summary>
        /// Collection of copies of original items
        /// </summary>
        private ObservableCollection<IEntityMassEditViewModel<T>> _itemViewModels;

        /// <summary>
        /// Reference to the event aggregator.
        /// </summary>
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// The custom logger
        /// </summary>
        private ICustomLogger _logger;

        /// <summary>
        /// The user message service
        /// </summary>
        private IUserMessageService _userMessageService;

        /// <summary>
        /// The number of dirty properties that user has currently
        /// </summary>
        private int _numDirtyProperties;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of EntityChildrenPropertyMassEditorViewModel
        /// </summary>
        /// <param name="container">Unity container used for dependency resolution.</param>
        /// <param name="descriptorList">List of descriptors of properties to mass edit</param>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="logger">The custom logger.</param>
        public EntityChildrenPropertyMassEditorViewModel(
            IUnityContainer container,
            EntityPropertyDescriptorList<T> descriptorList,
            IUserMessageService userMessageService,
            ICustomLogger logger)
        {
            _userMessageService = userMessageService;
            _container = container;
            _container = container;
            _descriptorList = descriptorList;
            _userMessageService = userMessageService;
            _numDirtyProperties = 0;
            _logger = logger;
            // Names the logger after the runtime type, so log entries from a subclass carry the
            // subclass name.
            _logger.SetLoggerName(GetType());
            // Sets a provisional title from a freshly resolved entity view model. Populate
            // replaces it with one built from the descriptor title.
            TitleInfo = _container.Resolve<IEntityViewModel<T>>().TitleInfo;
            TitleInfo.Title = string.Format(ProjectResources.EntityMassEditorTitleReplaceX0, TitleInfo.Title);
            InitializeCommands();

            _eventAggregator = _container.Resolve<IEventAggregator>();

            EntityDetailsMassEditControlViewModels = new List<IEntityDetailsMassEditControlViewModel>();

            // The regions descriptor is removed only when the feature is not purchased and T
            // derives from VisibleInMultipleRegionsAggregateRootEntity. Because this runs before
            // the loop, no control view model is built for that property.
            if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.VisibleInOtherRegions) 
                && typeof(T).IsSubclassOf(typeof(VisibleInMultipleRegionsAggregateRootEntity)))
            {
                _descriptorList.RemovePropertyDescriptor("visible_in_regions_collection");
            }

            foreach (EntityPropertyDescriptor entityPropertyDescriptor in _descriptorList)
            {
                // Only generic property types based on IEntityDetails<> or EntityComparableList<>
                // get a control view model. The first generic argument is the element type, e.g.
                // EntityComparableList<X> gives X.
                if (entityPropertyDescriptor.Type != null && entityPropertyDescriptor.Type.IsGenericType)
                {
                    if (entityPropertyDescriptor.Type.GetGenericTypeDefinition() == typeof(IEntityDetails<>) ||
                        entityPropertyDescriptor.Type.GetGenericTypeDefinition() == typeof(EntityComparableList<>))
                    {
                        Type[] genericArguments = entityPropertyDescriptor.Type.GetGenericArguments();
                        Type entityType = genericArguments[0];

                        // Invoked by name through reflection, so this string must match the
                        // private method below. A rename fails only at run time.
                        var vm = GenericsHelper.InvokeGenericMethod(
                            typeof(EntityChildrenPropertyMassEditorViewModel<T>),
                            "CreateEntityDetailsMassEditControlViewModel",
                            this, entityType) as IEntityDetailsMassEditControlViewModel;
                        // TryResolve returns null when nothing is registered for that element
                        // type, and such descriptors are skipped without notice.
                        if (vm != null)
                        {
                            vm.EntityDetailPropertyDescriptor = entityPropertyDescriptor;
                            // These events feed _numDirtyProperties, and HasUnsavedChanges is
                            // cleared when that count returns to zero.
                            vm.OnDirty += IncrementNumDirty;
                            vm.OnRevert += DecrementNumDirty;
                            EntityDetailsMassEditControlViewModels.Add(vm);
                            AddChild(vm);
                        }
                    }
                }
            }
        }
        #endregion Constructors
        #region Properties
        /// <summary>
        /// Gets and sets the entities associated with this entity child property mass editor.
        /// </summary>
        public List<object> Entities { get; private set; }

        /// <summary>
        /// Gets and sets whether the parent has save permissions.
        /// </summary>
        public bool ParentHasSavePermission { get; set; }

        /// <summary>
        /// Gets and sets whether the current entities are visible in multiple regions.
        /// </summary>
        public bool IsParentVisibleInMultipleRegionType { get; private set; }

        /// <summary>
        /// Gets or sets the currently selected entity.
        /// </summary>
        /// <value>
        /// The selected entity.
        /// </value>
        public object SelectedEntity { get; set; }

        /// <summary>
        /// Gets the type of the entity detail.
        /// </summary>
        /// <value>
        /// The type of the entity detail.
        /// </value>
        public Type EntityDetailType
        {
            get { return typeof (T); }
        }

        /// <summary>
        /// Gets the entity details title.
        /// </summary>
        public string EntityDetailsTitle { get; private set; }

        /// <summary>
        /// Gets the save command.
        /// </summary>
        public ICommand Save { get; private set; }
        #endregion Properties

        #region Methods

        /// <summary>
        /// Prepares the associated entities with the updated detail's copied items that are intended to be saved.
        /// </summary>
        /// <param name="entity"></param>
        /// <param name="copy"></param>
        protected void PrepareCollectionProperty(
            DomainEntity entity,
            DomainEntity copy)
        {
            // MassEditField wins when set; SortField is used when it is null or empty.
            string fieldName = !string.IsNullOrEmpty(_descriptor.MassEditField) ? _descriptor.MassEditField : _descriptor.SortField;
            ReflectionPropertyAccessor pa = new ReflectionPropertyAccessor(copy, fieldName);

            // The property must hold a T[]. Any other type makes the as-cast yield null, and the
            // List constructor then throws ArgumentNullException.
            var propertyValues = new List<T>(pa.GetValue(entity) as T[]);
            // Lazy query: it is re-evaluated on every Contains call below, so the cost grows with
            // items times view models.
            var entityKeys = propertyValues.Select(i => i.EntityKey);

            // Keeps only the edited copies whose key was already in this entity's collection, in
            // ItemViewModels order. Items belonging to other entities are not added. E.g. A holds
            // keys {1,2} and B holds {3}: A gets the copies for 1 and 2, and B gets the copy for
            // 3.
            pa.SetValue(entity,

                ItemViewModels

                    // Filter out items that are not part of the detail's original collection

                    .Where(iVm => entityKeys.Contains(iVm.ModelCopy.EntityKey))

                    // From the IEntityMassEditViewModel type to the actually T model
                    .Select(i => i.ModelCopy).ToArray());
        }


        /// <summary>
        /// Populate the view model with one IEntityMassEditorViewModel per entity
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="descriptor"></param>
        public void Populate(
            List<DomainEntity> entities,
            EntityPropertyDescriptor descriptor)
        {
            _descriptor = descriptor;
            Entities = new List<object>();
            EntityDetailsTitle = descriptor.Title;
            TitleInfo = _container.Resolve<IEntityViewModel<T>>().TitleInfo;
            TitleInfo.Title = string.Format(ProjectResources.EntityMassEditorTitleReplaceX0, descriptor.Title);

            // Set up the ObservableCollection to hold all the entities. Which will be initialized with the collection from the
            // first entity.
            var origItems = new List<T>();
            // Every entity's collection is concatenated, so ItemViewModels ends up with one view
            // model per item across all entities, not one per entity. Each property named
            // descriptor.Name must yield an IEnumerable<T>; null makes AddRange throw.
            foreach (var entity in entities)
            {
                Entities.Add(entity);

                // Create the property factory
                ReflectionPropertyAccessor pa = new ReflectionPropertyAccessor(entity, descriptor.Name);

                // Get the existing items in the collection
                var items = pa.GetValue(entity) as IEnumerable<T>;

                // Add them to the list
                origItems.AddRange(items);
            }

            // The result is ignored. When all collections are empty, ItemViewModels is empty
            // rather than null. An empty entities list throws ArgumentOutOfRangeException when the
            // first entity is selected below.
            TryPopulate(new ObservableCollection<T>(origItems));

            // Initialize viewModels
            SelectedEntity = Entities[0];
            // Forced true so Save and Cancel show before any edit. SavedChanges is reset so an
            // earlier save does not carry into Prepare.
            HasUnsavedChanges = true; // show Save and Cancel buttons
            SavedChanges = false;
        }

        /// <summary>
        /// Applies the changes to the corresponding parent's detail (or detail collection).
        /// </summary>
        /// <param name="entities"></param>
        /// <param name="originalEntities"></param>
        public void Prepare(List<DomainEntity> entities, List<DomainEntity> originalEntities)
        {
            // Nothing is applied unless SaveAll was confirmed.
            if (!SavedChanges)
            {
                return;
            }

            // Save the changes for each detail as a whole
            for (int i = 0; i < entities.Count; i++)
            {
                // entities and originalEntities are paired by index, so originalEntities must be
                // at least as long. Each pass works on a new deep copy of the original.
                var copy = originalEntities[i].DeepCopy();
                PrepareCollectionProperty(entities[i], copy);
            }
        }

        /// <summary>
        /// Initialize based on the list of items passed in
        /// </summary>
        /// <param name="inputList"></param>
        /// <returns>False if inputList is null or has Count 0</returns>
        protected virtual bool InitializeList(ObservableCollection<T> inputList)
        {
            // Assigned to the field, not through the ItemViewModels setter, so no "ItemViewModels"
            // change notification is raised here.
            _itemViewModels = new ObservableCollection<IEntityMassEditViewModel<T>>();
            _originalItems = inputList;

            // On an empty list, _itemViewModels stays empty and the control view models are not
            // populated.
            if (_originalItems.Count == 0)
            {
                return false;
            }

            foreach (var model in _originalItems)
            {
                var viewModel =
                    _container.Resolve<IEntityMassEditViewModel<T>>();

                // Each item needs its own view model. A singleton registration would make every
                // entry share one model.
                viewModel.Populate(model, EntityEditState.Existing);

                _itemViewModels.Add(viewModel);
            }

            // copyList is built in the same order as _originalItems, so the control view models
            // receive originals and copies as parallel lists.
            var copyList = new List<T>();
            foreach (var item in _itemViewModels)
            {
                copyList.Add(item.ModelCopy);
            }

            foreach (var vm in EntityDetailsMassEditControlViewModels)
            {
                vm.Populate(_originalItems, copyList);
            }

            return true;
        }

        private IEntityDetailsMassEditControlViewModel CreateEntityDetailsMassEditControlViewModel<TEntityDetail>()
            where TEntityDetail : DomainEntity
        {
            return _container.TryResolve<IEntityDetailsMassEditControlViewModel<TEntityDetail>>();
        }

        /// <summary>
        /// Initialize the commands
        /// </summary>
        private void InitializeCommands()
        {
            SaveAllItems = new DelegateCommandEx<object>(SaveAll, CanSaveAll, logger: _logger);
            RevertPropertyOnAllItems =
                new DelegateCommandEx<string>(RevertPropertyOnAllItemsExecute, RevertPropertyOnAllItemsCanExecute, logger: _logger);
        }

        /// <summary>
        /// Builds one EntityKey equality term per item. An empty list gives an OrExpression with no
        /// terms.
        /// </summary>
        private OrExpression GetOrExpression(ObservableCollection<T> inputList)
        {
            List<SimpleExpressionBase> equalToExpression = new List<SimpleExpressionBase>();
            OrExpression orExpression = new OrExpression();

            foreach (var entity in inputList)
            {
                EqualToExpression expr = new EqualToExpression { PropertyName = "EntityKey", Value = entity.EntityKey };
                equalToExpression.Add(expr);
            }

            orExpression.Expressions = equalToExpression.ToArray();

            return orExpression;
        }

        /// <summary>
        /// Close and save changes
        /// </summary>
        /// <param name="view"></param>
        protected virtual void SaveAll(object view)
        {
            // The count is the number of item view models, i.e. items across all entities, not
            // entities.
            string msg = string.Format(CultureInfo.CurrentCulture, ProjectResources.AreYouSureYouWantToSaveAllMessage, ItemViewModels.Count);

            if (_userMessageService.AskQuestion(msg) == MessageBoxResult.No)
            {
                return;
            }

            // HasUnsavedChanges is cleared before closing so the FireRequestClose override does
            // not ask the discard question right after the user confirmed saving.
            SavedChanges = true;
            HasUnsavedChanges = false;

            FireRequestClose(view);
        }

        /// <summary>
        /// Whether the save all command can be executed.
        /// </summary>
        /// <param name="o">Not used.</param>
        /// <returns>Whether the command can be executed.</returns>
        protected virtual bool CanSaveAll(Object o)
        {
            // Side effect: ValidationError becomes the first invalid item's message, or empty when
            // every item is valid.
            if (!HasUnsavedChanges)
            {
                return false;
            }

            foreach (var item in ItemViewModels)
            {
                if(!item.IsValid)
                {
                    ValidationError = item.ValidationErrorString;
                    return false;
                }
            }

            ValidationError = "";
            return true;
        }

        /// <summary>
        /// Fires the request close.
        /// </summary>
        /// <param name="o">The o.</param>
        protected override void FireRequestClose(object o)
        {
            // Confirm unsaved changes
            if (HasUnsavedChanges)
            {
                // The question is asked only while changes are unsaved. "No" cancels the close.
                if (_userMessageService.AskQuestion(ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage,
                                                    button: MessageBoxButton.YesNo) == MessageBoxResult.No)
                    return;
            }

            base.FireRequestClose(o);
        }

        /// <summary>
        /// Always true, so revert stays enabled even when nothing has changed.
        /// </summary>
        private bool RevertPropertyOnAllItemsCanExecute(string propertyName)
        {   
            return true;     
        }

        /// <summary>
        /// Revert the property on all items back to its original value
        /// </summary>
        /// <param name="propertyName"></param>
        protected virtual void RevertPropertyOnAllItemsExecute(string propertyName)
        {
            // The accessor is built from the first original item, so this throws when
            // _originalItems is empty. ItemViewModels[i] is paired with _originalItems[i], as
            // InitializeList builds them in the same order.
            ReflectionPropertyAccessor pa = new ReflectionPropertyAccessor(_originalItems[0], propertyName);

            // Revert all changes to original
            for (int i = 0; i < ItemViewModels.Count; i++)
            {
                // A deep copy per item so the restored value is not shared with the original
                // instance.
                var copy = _originalItems[i].DeepCopy();
                pa.SetValue(ItemViewModels[i].ModelCopy, pa.GetValue(copy));
            }

            // Notify that the view model is dirty, so that it executes canExecute Command
            OnPropertyChanged("ItemViewModels");
            // Called only to refresh ValidationError; the result is discarded.
            CanSaveAll(null);

            // One revert counts as one dirty property, however many items changed.
            DecrementNumDirty();
        }

        #endregion Methods

        #region Interface support
        /// <summary>
        /// Populate the view model with a list of entities
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public bool TryPopulate(ObservableCollection<T> items)
        {
            return InitializeList(items);
        }
        #endregion

        /// <summary>
        /// The save The All Items Command
        /// </summary>
        public ICommand SaveAllItems { get; private set; }

        /// <summary>
        /// Register object to mark/ unmark SharedToAll on items
        /// </summary>
        public ICommand MarkUnmarkSharedToAll { get; set; }

        /// <summary>
        /// The Revert Property On All Items Command
        /// </summary>
        public ICommand RevertPropertyOnAllItems { get; private set; }

        /// <summary>
        /// Increment number of dirty properties user has currently on view
        /// </summary>
        public void IncrementNumDirty()
        {
            _numDirtyProperties++;
        }

        /// <summary>
        /// Decrement number of dirty properties user has currently on view
        /// Set HasUnsavedChanges(Toolbar save button) to be false if no properties to be reverted
        /// </summary>
        public void DecrementNumDirty()
        {
            _numDirtyProperties--;

            // Only an exact zero clears HasUnsavedChanges; this method never sets it to true.
            if (_numDirtyProperties == 0)
            {
                HasUnsavedChanges = false;
            }
        }

        /// <summary>
        /// Gets or sets the ItemViewModels
        /// </summary>
        public ObservableCollection<IEntityMassEditViewModel<T>> ItemViewModels
        {
            get { return _itemViewModels; }
            set
            {
                _itemViewModels = value;
                OnPropertyChanged("ItemViewModels");
            }
        }

        /// <summary>
        /// Gets or sets a message that describes current validation error
        /// </summary>
        public string ValidationError
        {
            get { return _validationError; }
            protected set
            {
                _validationError = value; OnPropertyChanged("ValidationError");
            }
        }

        /// <summary>
        /// Gets or sets the EntityDetailsMassEditControlViewModels
        /// </summary>
        public List<IEntityDetailsMassEditControlViewModel> EntityDetailsMassEditControlViewModels { get; private set; }

        /// <summary>
        /// Gets or sets the original items.
        /// </summary>
        public ObservableCollection<T> OriginalItems
        {
            get { return _originalItems; }
            // Replaces the reference only. Item view models built from the previous list are kept.
            protected set { _originalItems = value; }
        }

        /// <summary>
        /// Gets or sets the TimeZone
        /// </summary>
        public Base.TimeZone.WorldTimeZone TimeZone { get { return Common.Core.Models.SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone(); } }

        /// <summary>
        /// Gets or sets the progress bar view model.
        /// </summary>
        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        /// <summary>
        /// Indicates whether changes will be saved
        /// </summary>
        public bool SavedChanges { get; private set; }
    }
}
