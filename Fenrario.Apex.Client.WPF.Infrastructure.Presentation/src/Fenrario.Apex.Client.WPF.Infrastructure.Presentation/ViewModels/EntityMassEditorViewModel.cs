/*
 * Lets a user edit many entities of one type together in a dialog and save them in one pass. The
 * dialog view model first re-reads the given entities from the server and publishes delete and
 * update events for any that are gone or have a newer version. It then wraps each remaining entity
 * in an item view model that holds a deep copy, and hands originals and copies to the
 * detail-collection editors it built in its constructor. Edits change only the copies: a dirty
 * counter and the revert command drive HasUnsavedChanges, and SaveAll prepares each copy and sends
 * them all to the data service. TryPopulate has to succeed before saving or reverting, because
 * both read ItemViewModels and the original items by index.
 */
using DevExpress.Data.Filtering.Exceptions;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Base.SystemExtensions;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using TimeZone = Fenrario.Base.TimeZone.WorldTimeZone;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// Dialog view model for the mass edit of T; ItemViewModels and OriginalItems stay
    /// index-aligned, and the detail editors share the same originals and copies.
    /// </summary>
    public class EntityMassEditorViewModel<T> :
            BaseDialogViewModel,
            IEntityMassEditorViewModel<T>
        where T : DomainEntity, new()
    {
        #region Members

        private IUnityContainer _container;
        private readonly EntityPropertyDescriptorList<T> _descriptorList;
        private ObservableCollection<IEntityMassEditViewModel<T>> _itemViewModels;
        private ObservableCollection<T> _originalItems;
        private readonly IEventAggregator _eventAggregator;
        private string _validationError;
        private ICustomLogger _logger;
        private IUserMessageService _userMessageService;
        /// <summary>
        /// Count of dirty events from detail editors minus reverts; reaching zero clears
        /// HasUnsavedChanges.
        /// </summary>
        private int _numDirtyProperties;
        /// <summary>
        /// An order save with at least this many items goes to the server in batches of this size.
        /// </summary>
        private const int _batchSizeSaveOrders = 100;
        /// <summary>
        /// Makes sure the primary-region message is shown at most once per SaveAll; SaveAll resets
        /// it.
        /// </summary>
        private bool _userPromptedPrimaryRegionChanged;
        /// <summary>
        /// A refresh of at least this many entities is split into batches of this size.
        /// </summary>
        private const int _batchSizeRetrieveEntities = 2000;

        #endregion

        #region Constructors
        /// <summary>
        /// Takes its title from an IEntityViewModel&lt;T&gt; resolved from the container and builds
        /// one detail editor for each generic detail-list property.
        /// </summary>
        public EntityMassEditorViewModel(IUnityContainer container,
                IEntityDataService<T> dataService,
                EntityPropertyDescriptorList<T> descriptorList,
                IUserMessageService userMessageService,
                ICustomLogger logger)
        {
            _container = container;
            EntityDataService = dataService;
            _descriptorList = descriptorList;
            _userMessageService = userMessageService;
            _numDirtyProperties = 0;

            _logger = logger;
            _logger.SetLoggerName(GetType());

            // The resolved view model exists only to supply TitleInfo, which is then rewritten
            // through the resource format string.
            TitleInfo = _container.Resolve<IEntityViewModel<T>>().TitleInfo;
            TitleInfo.Title = string.Format(Resources.ProjectResources.EntityMassEditorTitleReplaceX0, TitleInfo.Title);

            InitializeCommands();

            _eventAggregator = _container.Resolve<IEventAggregator>();

            // Initialize list to hold view models for detail collections.
            EntityDetailsMassEditControlViewModels = new List<IEntityDetailsMassEditControlViewModel>();

            // Remove PropertyDescriptor for visible_in_regions_collection is user doesn't have the feature
            // enabled
            if (!PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.MultiRegion) &&
                typeof(T).IsSubclassOf(typeof(VisibleInMultipleRegionsAggregateRootEntity)))
            {
                // The descriptor is removed before the detail loop below, so neither that loop nor
                // later users of the list see the property.
                _descriptorList.RemovePropertyDescriptor("visible_in_regions_collection");
            }

            // pick out detail properties and wrap them in their own view models
            foreach (EntityPropertyDescriptor descriptor in _descriptorList)
            {
                // Only closed generic IEntityDetails<> or EntityComparableList<> property types
                // get a detail editor; other descriptors are left to the item view models.
                if (descriptor.Type != null && descriptor.Type.IsGenericType)
                {
                    if (descriptor.Type.GetGenericTypeDefinition() ==
                            typeof(IEntityDetails<>) ||
                            descriptor.Type.GetGenericTypeDefinition() ==
                            typeof(EntityComparableList<>))
                    {
                        Type[] genericArguments = descriptor.Type.GetGenericArguments();
                        // Calls the private generic factory by name with the element type, so
                        // IEntityDetails<X> resolves IEntityDetailsMassEditControlViewModel<X>; if
                        // TryResolve finds no registration it gives null and the descriptor is
                        // skipped.
                        var detailViewModel = GenericsHelper.InvokeGenericMethod(
                                typeof(EntityMassEditorViewModel<T>),
                                "CreateEntityDetailsMassEditControlViewModel",
                                this,
                                genericArguments[0],
                                null) as IEntityDetailsMassEditControlViewModel;
                        if (detailViewModel != null)
                        {

                            detailViewModel.EntityDetailPropertyDescriptor = descriptor;
                            // Detail edits and reverts feed the shared dirty counter.
                            detailViewModel.OnDirty += IncrementNumDirty;
                            detailViewModel.OnRevert += DecrementNumDirty;

                            // add viewmodel to the collection on this class
                            EntityDetailsMassEditControlViewModels.Add(detailViewModel);

                            // add as a child property of this class, so nested validation will fire.
                            AddChild(detailViewModel);
                        }
                    }
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Returns false when the server refresh leaves no entity to edit, so the caller can skip
        /// opening the dialog.
        /// </summary>
        public bool TryPopulate(ObservableCollection<T> items)
        {
            return InitializeList(items);
        }
        #endregion

        #region Commands

        public ICommand SaveAllItems { get; private set; }
        public ICommand MarkUnmarkSharedToAll { get; set; }
        public ICommand RevertPropertyOnAllItems { get; private set; }

        #endregion

        #region Properties

        /// <summary>
        /// Counts one dirty property; HasUnsavedChanges is not set here.
        /// </summary>
        public void IncrementNumDirty()
        {
            _numDirtyProperties++;
        }

        /// <summary>
        /// Unsaved changes are cleared only at exactly zero. For example, two detail edits give 2,
        /// one revert leaves 1 and the state stays unsaved, and a second revert gives 0 and clears
        /// it.
        /// </summary>
        public void DecrementNumDirty()
        {
            _numDirtyProperties--;
            if (_numDirtyProperties == 0)
            {
                HasUnsavedChanges = false;
            }
        }



        /// <summary>
        /// The collection of mass edit entity details view models
        /// </summary>
        public ObservableCollection<IEntityMassEditViewModel<T>> ItemViewModels
        {
            // Setting a new collection raises the change; adding to the existing collection, as
            // InitializeList does, does not raise it here.
            get
            {
                return _itemViewModels;
            }
            set
            {
                _itemViewModels = value;
                OnPropertyChanged("ItemViewModels");
            }
        }

        public string ValidationError
        {
            get
            {
                return _validationError;
            }
            protected set
            {
                _validationError = value;
                OnPropertyChanged("ValidationError");
            }
        }

        /// <summary>
        /// A list of view models for the controls that will edit sub-collections of 
        /// the class held in the collection
        /// </summary>
        public List<IEntityDetailsMassEditControlViewModel> EntityDetailsMassEditControlViewModels { get; private set; }

        public ObservableCollection<T> OriginalItems
        {
            get { return _originalItems; }
            protected set { _originalItems = value; }
        }

        public IEntityDataService<T> EntityDataService { get; set; }

        public TimeZone TimeZone
        {
            // Read from the current single-region context on every access, so it follows that
            // region's default time zone.
            get { return SingleRegionContext.Current.Region.Defaults.TimeZone.ToBaseWorldTimeZone(); }
        }

        public IProgressBarViewModel ProgressBarViewModel { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// Retrieves the given entities again from the server to ensure concurrency.  The returned collection
        /// may be a subset, since some entities may have been deleted since last retrieval
        /// from the server.
        /// </summary>
        /// <param name="entities">Current collection of entities in UI</param>
        /// <returns></returns>
        protected virtual ObservableCollection<T> RefreshEntities(ObservableCollection<T> entities)
        {
            // One options object is reused for every batch; only its Expression changes.
            var expression = new RetrievalOptions()
            {
                ReturnTotalItems = false,
                Type = typeof(T).Name,
                PropertyInclusionMode = PropertyInclusionMode.IncludeNonListAndSubSetListProperties
            };

            List<T> retrievedEntities = new List<T>();
            // 1999 entities go out in one OR query, while 2000 or more take the batch path, with
            // one OR query per batch and the results appended.
            if (entities.Count < _batchSizeRetrieveEntities)
            {
                expression.Expression = GetOrExpression(entities);
                retrievedEntities = EntityDataService.Retrieve(expression);
            }
            else
            {
                // break retrieval into batches to avoid server and database limits
                foreach (var inputBatch in entities.Batch(_batchSizeRetrieveEntities))                
                {
                    // The Expression can be overwritten each time because Retrieve has already
                    // returned for the previous batch.
                    expression.Expression = GetOrExpression(new ObservableCollection<T>(inputBatch.ToList()));
                    retrievedEntities.AddRange( EntityDataService.Retrieve(expression));
                }
            }

            List<T> deleted = new List<T>();
            List<T> modified = new List<T>();
            // An empty result means every input entity is treated as deleted and the user is told.
            if (retrievedEntities.Count == 0)
            {
                deleted.AddRange(entities);
                _userMessageService.ShowMessage(Resources.ProjectResources.ReplaceItemDeleteMessage);
            }
            else
            {
                foreach (var item in entities)
                {
                    // Entities are matched by EntityKey; an input with no server match counts as
                    // deleted.
                    var retrievedEntity = retrievedEntities.Find(e => e.EntityKey == item.EntityKey);
                    if (retrievedEntity == null)
                    {
                        deleted.Add(item);
                        continue;
                    }

                    // The version check casts both sides to AggregateRootEntity, so T is expected
                    // to derive from it here.
                    var aggRoot = item as AggregateRootEntity;

                    // If there are changes to this item from what was in this screen:
                    if ((retrievedEntity as AggregateRootEntity).Version > aggRoot.Version)
                    {
                        // we will need to update this item for an event that will be published to all listeners to this item.
                        modified.Add(retrievedEntity);
                    }
                }
            }

            if (deleted.Count > 0)
            {
                // Deleted and updated events are published before the editor is built, so other
                // views can drop or refresh these entities.
                _eventAggregator.GetEvent<EntitiesDeletedEvent<T>>().Publish(deleted);
            }

            if (modified.Count > 0)
            {
                _eventAggregator.GetEvent<EntitiesUpdatedEvent<T>>().Publish(modified);
            }

            // Returns the server instances, not the input ones, so the editor starts from current
            // data.
            return new ObservableCollection<T>(retrievedEntities);
        }        

        /// <summary>
        /// Refreshes the input items from the server and creates an item view model
        /// for each of them.  Returns false when there is nothing left to edit.
        /// </summary>
        /// <param name="inputList"></param>
        protected virtual bool InitializeList(ObservableCollection<T> inputList)
        {
            // Created lazily; a second call appends to the items already in the collection.
            if (_itemViewModels == null)
            {
                _itemViewModels = new ObservableCollection<IEntityMassEditViewModel<T>>();
            }

            // Originals are replaced by the refreshed server instances, which may be fewer than
            // the input.
            _originalItems = RefreshEntities(inputList);
            
            if (_originalItems.Count == 0)
            {
                return false; // nothing to edit!
            }

            foreach (var item in _originalItems)
            {
                // Each item view model comes from the container and is populated as an existing
                // entity, which deep-copies it.
                IEntityMassEditViewModel<T> itemViewModel = _container.Resolve<IEntityMassEditViewModel<T>>();
                itemViewModel.Populate(item, EntityEditState.Existing);
                _itemViewModels.Add(itemViewModel);
            }

            //Populate item view models for detail collections
            List<T> copies = new List<T>();

            // The copies list matches _originalItems by index, which is the pairing the detail
            // editors receive.
            foreach (var itemViewModel in _itemViewModels)
            {
                copies.Add(itemViewModel.ModelCopy);
            }

            foreach (var detailViewModel in EntityDetailsMassEditControlViewModels)
            {
                detailViewModel.Populate(_originalItems, copies);
            }

            return true;
        }

        /// <summary>
        /// Called after any modifications have been made to an item view model, and
        /// just before the item view model saves its data.  Allows subclasses to masage
        /// item view models further.
        /// 
        /// Do not set item.Action in this method; it is already set.
        /// </summary>
        /// <param name="item"></param>
        protected virtual void PrepareItem(ref T item)
        {
            // Every prepared copy leaves with Action set to ActionType.None.
            item.Action = ActionType.None;

            if (item is VisibleInMultipleRegionsAggregateRootEntity entity)
            {
                // The region fix applies only when a primary region is set, positive, and a region
                // list exists.
                if(entity.PrimaryRegionEntityKey.HasValue)
                { 
                    // Ensure that current primary region is in the list of secondary regions
                    if (entity.PrimaryRegionEntityKey.Value > 0 && entity.RegionEntityKeys != null)
                    {
                            
                        if (!entity.RegionEntityKeys.Contains(entity.PrimaryRegionEntityKey.Value))
                        {
                            // Adds the primary region when it is missing from the list; for
                            // example, primary 7 and regions [3,5] become [3,5,7].
                            entity.RegionEntityKeys = entity.RegionEntityKeys.Append(entity.PrimaryRegionEntityKey.Value).ToArray();

                            if (!_userPromptedPrimaryRegionChanged)
                            {
                                // note splitting multiple edits of primary and secondary region into multiple
                                // edits could be a problem if record was not checked out
                                _userPromptedPrimaryRegionChanged = true;
                                _userMessageService.ShowMessage(Resources.ProjectResources.CannotUnsharePrimaryRegion);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Hook that subclasses override to adjust the item view models before their copies are
        /// collected in SaveAll; it does nothing here.
        /// </summary>
        protected virtual void PreUpdateAllItems(ObservableCollection<IEntityMassEditViewModel<T>> items)
        {
        }

        /// <summary>
        /// Copies one property value from a fresh deep copy of each original into the matching
        /// model copy. A path containing "[]" names a property inside each element of a list.
        /// </summary>
        protected virtual void RevertPropertyOnAllItemsExecute(string propertyName)
        {
            if (propertyName.Contains("[]"))
            {
                //horribly contrived and possibly fragile, required since processing within view definition cannot
                //be easily overriden 

                // this is a list property
                string listPropertyPath = propertyName.Substring(0, propertyName.IndexOf("[]", StringComparison.InvariantCulture));
                // For "Lines[].Price", the list path is "Lines" and the item path is "Price"; the
                // offset of 3 skips the "[]." marker.
                string listPropertyItemPath = propertyName.Substring(propertyName.IndexOf("[].", StringComparison.InvariantCulture) + 3);

                // The accessor is built from the first original, so at least one original item
                // must exist.
                var listPropertyAccessor = new ReflectionPropertyAccessor(_originalItems[0], listPropertyPath);
                for (int i = 0; i < ItemViewModels.Count; i++)
                {

                    // Deep-copying the original keeps the model copy from sharing list elements
                    // with OriginalItems.
                    T model1 = _originalItems[i].DeepCopy();
                    if (listPropertyAccessor.GetValue(model1) is IList listOfItems)
                    {
                        ReflectionPropertyAccessor listPropertyItemAccessor = null;
                        for (int r = 0; r < listOfItems.Count; r++)
                        {
                            // discovers type of list item if property exists
                            // sets value at index
                            if (listPropertyItemAccessor == null)
                            {
                                // The element accessor is built once, from the first element, and
                                // then reused for all elements.
                                listPropertyItemAccessor = new ReflectionPropertyAccessor(listOfItems[r], listPropertyItemPath);
                            }
                            // The copy's list is read by the same index r, so it must have at
                            // least as many elements as the original's list.
                            IList elements = listPropertyAccessor.GetValue(ItemViewModels[i].ModelCopy) as IList;
                            listPropertyItemAccessor.SetValue(elements[r], listPropertyItemAccessor.GetValue(listOfItems[r]));
                        }
                    }
                }
            }
            else
            {
                // Revert for reset of all item view models to compare against
                var accessor = new ReflectionPropertyAccessor(_originalItems[0], propertyName);
                // Relies on ItemViewModels[i] and _originalItems[i] being the same entity, as
                // InitializeList builds them.
                for (int i = 0; i < ItemViewModels.Count; i++)
                {
                    T model1 = _originalItems[i].DeepCopy();
                    // The value comes from a deep copy, so a reference-typed value is not shared
                    // with the original.
                    accessor.SetValue(ItemViewModels[i].ModelCopy, accessor.GetValue(model1));
                }
            }

            // Raised so that bindings on the item view models read the reverted values again.
            OnPropertyChanged("ItemViewModels");

            // Called for its side effect of refreshing ValidationError; its result is not used.
            CanSaveAll(null);

            // Each revert counts as one dirty property undone.
            DecrementNumDirty();
        }

        /// <summary>
        /// Reached only through reflection from the constructor by its name string, so renaming it
        /// breaks detail editor creation.
        /// </summary>
        private IEntityDetailsMassEditControlViewModel CreateEntityDetailsMassEditControlViewModel<TEntityDetail>() where TEntityDetail : DomainEntity
        {
            return _container.TryResolve<IEntityDetailsMassEditControlViewModel<TEntityDetail>>();
        }

        private void InitializeCommands()
        {
            // Both commands are built with DelegateCommandEx and the logger, with
            // disableCommandProcessing set to true.
            SaveAllItems = new DelegateCommandEx<object>(SaveAll, CanSaveAll, _logger, disableCommandProcessing: true);
            RevertPropertyOnAllItems = new DelegateCommandEx<string>(RevertPropertyOnAllItemsExecute, RevertPropertyOnAllItemsCanExecute, _logger, disableCommandProcessing: true);
        }

        /// <summary>
        /// Builds one EntityKey equality per item inside an OR. For example, keys 10 and 11 give
        /// EntityKey = 10 OR EntityKey = 11, and an empty input gives an empty OR.
        /// </summary>
        private OrExpression GetOrExpression(ObservableCollection<T> inputList)
        {
            List<SimpleExpressionBase> expressions = new List<SimpleExpressionBase>();
            var orExpression = new OrExpression();
            foreach (T item in inputList)
            {
                EqualToExpression eq2 = new EqualToExpression
                {
                    PropertyName = "EntityKey",
                    Value = item.EntityKey
                };
                expressions.Add(eq2);
            }

            orExpression.Expressions = expressions.ToArray();
            return orExpression;
        }

        protected virtual void SaveAll(object view)
        {
            // The confirmation shows the item count; answering No leaves all copies untouched.
            string message = string.Format(Resources.ProjectResources.AreYouSureYouWantToSaveAllMessage, ItemViewModels.Count);
            if (_userMessageService.AskQuestion(message) == MessageBoxResult.No)
            {
                return;
            }

            PreUpdateAllItems(ItemViewModels);

            // Make collection of cloned ViewModels for the Update operation.
            List<T> items = new List<T>();
            // Reset before preparing the items so that the primary-region message can show once
            // for this save.
            _userPromptedPrimaryRegionChanged = false;
            foreach (IEntityMassEditViewModel<T> itemViewModel in ItemViewModels)
            {
                T item = itemViewModel.ModelCopy;
                // Passed by ref so an override may substitute the instance; the returned one is
                // what gets saved.
                PrepareItem(ref item);
                items.Add(item);
            }
            
             var success = false;
            // Only the type of the first item is checked. For example, 250 orders go out as
            // batches of 100, 100 and 50; the first failed batch stops the loop, and batches
            // already sent are not undone here.
            if (items.First() is SimpleOrder && items.Count >= _batchSizeSaveOrders)
            {
                // break into batches to avoid server and database limits
                foreach (var batch in items.Batch(_batchSizeSaveOrders))
                {
                    success = EntityDataService.Update(batch.ToList());
                    if (!success)
                    {
                        break;
                    }
                }
            }
            else
            {
                success = EntityDataService.Update(items);
            }

            if (success)
            {
                // The flag is cleared before closing so the FireRequestClose override does not ask
                // about unsaved changes.
                this.HasUnsavedChanges = false;
                this.FireRequestClose(view);
            }
        }

        protected virtual bool CanSaveAll(object o)
        {
            // With nothing unsaved, saving is disabled and ValidationError keeps its last value.
            if (!HasUnsavedChanges) return false;
            
            foreach (IEntityMassEditViewModel<T> viewModel in ItemViewModels)
            {
                if (!viewModel.IsValid)
                {
                    // Only the first invalid item's error is shown, and checking stops there.
                    ValidationError = viewModel.ValidationErrorString;
                    return false;
                }
            }
            ValidationError = "";
            return true;
        }

        protected override void FireRequestClose(object o)
        {
            // If the user answers No, nothing further runs and the dialog stays open; otherwise
            // closing goes ahead through the base class.
            if (this.HasUnsavedChanges)
            {
                if (_userMessageService.AskQuestion(Resources.ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage) == MessageBoxResult.No)
                {
                    // dorky, but WPF pattern is to not cancel dialogs; so to keep dialog open
                    // would have to override on all clients.
                    return;
                }
            }
            base.FireRequestClose(o);
        }

        /// <summary>
        /// Revert is always allowed; RevertPropertyOnAllItemsExecute itself reads the first
        /// original item.
        /// </summary>
        private bool RevertPropertyOnAllItemsCanExecute(string propertyName)
        {
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Base class for edit view models that edit a model entity.
    /// </summary>
    /// <typeparam name="T">The type of the model entity.</typeparam>
    public class EntityMassEditViewModel<T> :
            EntityViewModel<T>,
            IEntityMassEditViewModel<T>
        where T : DomainEntity, new()
    {
        #region Members

        /// <summary>
        /// A deep copy of the entity passed to Populate; edits change this copy and leave the
        /// original alone.
        /// </summary>
        private T _modelCopy;
        private EntityPropertyDescriptorList<T> _descriptorList;

        #endregion

        #region Constructors

        public EntityMassEditViewModel(EntityPropertyDescriptorList<T> descriptorList)
        {
            _descriptorList = descriptorList;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Forced to true; the setter ignores every value so mass-edit items are always validated.
        /// </summary>
        public override bool NeedsValidation
        {
            get
            {
                return true;
            }
            set
            {
                // this needs to remain true for mass edit
            }

        }
        /// <summary>
        /// Each mass-editable property whose type T has a public static field with the validator
        /// name holding a ValidationRule is checked on ModelCopy with the current UI culture. The
        /// first failure is returned, and base validation runs only when all these checks pass.
        /// </summary>
        public override ValidationResult Validate()
        {
            foreach (EntityPropertyDescriptor descriptor in _descriptorList)
            {
                if (descriptor.AllowMassEdit)
                {
                    string validatorName = Common.Core.Validation.BaseValidationRule.GetValidatorName(descriptor.Name);

                    // A missing field, or a field that is not a ValidationRule, skips that
                    // property without error.
                    FieldInfo validatorField = typeof(T).GetField(validatorName, BindingFlags.Public | BindingFlags.Static);

                    ValidationRule rule = null;
                    if (validatorField != null)
                    {
                        rule = validatorField.GetValue(null) as ValidationRule;
                        if (rule != null)
                        {
                            ReflectionPropertyAccessor accessor = new ReflectionPropertyAccessor(ModelCopy, descriptor.Name);
                            object obj = accessor.GetValue(ModelCopy);

                            var vr = rule.Validate(obj, System.Globalization.CultureInfo.CurrentUICulture);
                            if (!vr.IsValid)
                            {
                                return vr;
                            }
                        }
                    }   
                }
            }
            return base.Validate();
        }
        #endregion

        #region Properties

        /// <summary>
        /// When populate is called the model gets copied.  This copy is what gets updated so we can
        /// undo all changes when we need to.
        /// </summary>
        public T ModelCopy
        {
            get { return _modelCopy; }
            protected set { _modelCopy = value; }
        }


        #endregion

        #region Methods

        public override void Populate(T item, EntityEditState editState, Collection<T> existingEntities = null)
        {
            // The copy is made before base.Populate, so the base view model is handed the copy and
            // not the caller's instance.
            _modelCopy = item.DeepCopy();

                        // Base population runs only when T derives from
                        // VisibleInMultipleRegionsAggregateRootEntity; for other types only the
                        // copy is stored.
                        if (typeof(T).IsSubclassOf(typeof(VisibleInMultipleRegionsAggregateRootEntity)))
            {
               base.Populate(ModelCopy, editState, existingEntities);
            }
        }
        #endregion
    }
}
