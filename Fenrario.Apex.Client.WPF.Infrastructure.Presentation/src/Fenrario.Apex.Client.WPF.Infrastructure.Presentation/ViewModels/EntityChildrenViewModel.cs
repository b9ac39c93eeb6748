/*
 * Keeps child entities in two lists, assigned and unassigned, and moves them between the lists
 * through commands or drag and drop. Assign and Unassign first drop items rejected by the optional
 * CanAssignEntity or CanUnassignEntity predicates, then MoveItems transfers the rest. A positive
 * MaxAssignments caps the assigned list, and IsAssignedListOrdered lets a drop place items before
 * or after a target. New and cloned items come from an entity editor view. While that editor call
 * runs, EntitiesCreatedEvent is subscribed, so created items are added to the unassigned list and
 * then assigned. Deleting only marks entities with ActionType.Delete and collects them in
 * EntitiesToDelete.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.DragDrop;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
  public class EntityChildrenViewModel<T> : EditableViewModel, IEntityChildrenViewModel<T> where T : DomainEntity, new()
  {
    #region Fields

    private IUnityContainer _container;
    private IEventAggregator _eventAggregator;
    private IUserMessageService _userMessageService;
    private ICustomLogger _customLogger;
    #endregion Fields

    #region Constructors

    public EntityChildrenViewModel(IUnityContainer container, IUserMessageService userMessageService, ICustomLogger customLogger, 
                                      IEventAggregator eventAggregator, IEntityDataService<T> entityDataService)
    {
      _container = container;
      _userMessageService = userMessageService;
      _eventAggregator = eventAggregator;
      _customLogger = customLogger;
      _customLogger.SetLoggerName(GetType());
      AssignedEntities = new ObservableCollectionEx<T>();
      UnassignedEntities = new ObservableCollectionEx<T>();
      SelectedAssignedItems = new ObservableCollection<T>();
      SelectedUnassignedItems = new ObservableCollection<T>();
      EntitiesToDelete = new List<T>();
      // With false, items that cannot be unassigned stay assigned and the user gets a message
      // instead.
      RemoveIfCannnotUnassign = false;  
      InitializeCommands();
    }
    #endregion Constructors

    #region Properties
    public ICommand AssignEntitiesCommand { get; private set; }
    public ICommand UnassignEntitiesCommand { get; private set; }
    public ICommand AssignNewEntitiesCommand { get; protected set; }
    public ICommand CloneEntitiesCommand { get; private set; }
    public ICommand EditEntitiesCommand { get; private set; }
    public ICommand DeleteEntitiesCommand { get; set; }
    public ICommand ReplaceSelectedItemsCommand { get; private set; }
    public ObservableCollectionEx<T> AssignedEntities { get; private set; }
    public ObservableCollection<T> SelectedAssignedItems { get; set; }
    public ObservableCollectionEx<T> UnassignedEntities { get; private set; }
    public ObservableCollection<T> SelectedUnassignedItems { get; set; }
    public List<T> EntitiesToDelete { get; set; }
    public bool IsAssignedListOrdered { get; set; }
    public Func<T> EntityCreatorForAssignNew { get; set; }
    public Func<bool> CanCreateForAssignNew { get; set; }
    public int MaxAssignments { get; set; }
    public string DeleteEntitiesPrompt { get; set; }
    public Func<T, bool> CanUnassignEntity { get; set; }
    public bool RemoveIfCannnotUnassign { get; set; }
    public Func<T, bool> CanAssignEntity { get; set; }
    #endregion Properties

    #region Methods
    /// <summary>
    /// Any destination other than UnassignedEntities is handled as the assigned list. If DropData
    /// is not a List&lt;T&gt;, dropList is null and Unassign falls back to SelectedAssignedItems.
    /// </summary>
    public void ExecuteDrop(DropObject dropObject)
    {
      List<T> dropList = dropObject.DropData as List<T>;
      if (dropObject.DestinationContainer == UnassignedEntities)
      {
        Unassign(dropList);
      }
      else
      {
        if(IsAssignedListOrdered)
        {
          AssignOrdered(dropList, dropObject);
        }
        else
        {
          Assign(dropList);
        }        
      }      
    }

    /// <summary>
    /// The capacity check is skipped when the first dropped item is already assigned, which treats
    /// the drop as a reorder. Example: MaxAssignments 5 with 4 assigned refuses a 2-item drop
    /// because 5 - 4 = 1 &lt; 2. An ordered assigned list then accepts the drop even if items are
    /// already present; otherwise any dropped item already in the destination refuses the whole
    /// drop.
    /// </summary>
    public bool DropAllowed(DropObject dropObject)
    {
      if (dropObject.DestinationContainer == AssignedEntities || dropObject.DestinationContainer == UnassignedEntities)
      {
        List<T> dropList = dropObject.DropData as List<T>;
        if (dropList != null && dropList.Count != 0)
        {
          if (dropObject.DestinationContainer == AssignedEntities)
          {
            if(MaxAssignments > 0 && !AssignedEntities.Contains(dropList[0]))
            {
              if((MaxAssignments - AssignedEntities.Count) < dropList.Count)
              {
                return false;
              }
            }
            if (IsAssignedListOrdered)
            {
              return true;
            }
          }

          ObservableCollection<T> destCollection = (dropObject.DestinationContainer as ObservableCollection<T>);
          foreach (T entity in dropList)
          {
            if (destCollection.Contains(entity))
            {
              return false;
            }
          }
          return true;
        }
      }
      return false;
    }
    /// <summary>
    /// Positional drops (before or after a target) are allowed only on the assigned list, and only
    /// when it is ordered.
    /// </summary>
    public bool PlacementAllowed(DropObject dropObject)
    {
      return ((dropObject.DestinationContainer == AssignedEntities) && IsAssignedListOrdered);
    }

    /// <summary>
    /// Each entity replaces the element that IndexOf matches in either list, and it may replace one
    /// in both lists; entities found in neither list are ignored.
    /// </summary>
    public void UpdateEntities(List<T> entities)
    {
      foreach (T entity in entities)
      {
        int index = AssignedEntities.IndexOf(entity);
        if (index > -1)
        {
          AssignedEntities[index] = entity;
        }

        index = UnassignedEntities.IndexOf(entity);
        if (index > -1)
        {
          UnassignedEntities[index] = entity;
        }
      }
    }

    /// <summary>
    /// Keys come back in the current order of AssignedEntities.
    /// </summary>
    public long[] GetAssignedEntitiesKeys()
    {
      long[] assignedEntitiesKeys = new long[AssignedEntities.Count];
      for (int count = 0; count < AssignedEntities.Count; count++)
      {
        assignedEntitiesKeys[count] = AssignedEntities[count].EntityKey;
      }
      return assignedEntitiesKeys;
    }
    /// <summary>
    /// Hook for subclasses to hand existing entities to the editor; it does nothing by default.
    /// </summary>
    protected virtual void PopulateExistingEntities(IEntityEditorViewModel<T> viewModel)
    {
    }

    protected virtual void EditEntities()
    {
      ObservableCollection<T> itemsToEdit = new ObservableCollection<T>(SelectedAssignedItems);
      InvokeEntityEditor(itemsToEdit, EntityEditorMode.Edit);
    }

    protected virtual void InvokeEntityEditor(ObservableCollection<T> itemsToEdit, EntityEditorMode editMode)
    {
      IEntityEditorView<T> view = _container.Resolve<IEntityEditorView<T>>();
      PopulateExistingEntities(view.ViewModel);
      view.ViewModel.EditorMode = editMode;
      view.ViewModel.Populate(itemsToEdit);
      RegionTool.AddView(view);
    }

    /// <summary>
    /// Items are copied in reverse order into a separate list first, so the add and remove work on
    /// a snapshot even when itemsToMove is a selection collection. A change notification is raised
    /// for AssignedEntities only, in either direction.
    /// </summary>
    protected void MoveItems(ObservableCollectionEx<T> source, ObservableCollectionEx<T> destination, IList<T> itemsToMove)
    {
      if (itemsToMove != null)
      {
        List<T> itemsToRemove = new List<T>();
        for (int index = itemsToMove.Count - 1; index >= 0; index--)
        {
          itemsToRemove.Add(itemsToMove[index]);
        }
        destination.AddRange(itemsToRemove, true);
        source.RemoveRange(itemsToRemove, true);
        OnPropertyChanged(() => AssignedEntities);
      }
    }

    /// <summary>
    /// New items go into the unassigned list first so that Assign can move them across. Items
    /// rejected by CanAssignEntity are removed from newItems and stay unassigned.
    /// </summary>
    protected virtual void HandleNewItemCreation(List<T> newItems)
    {
      foreach (T newItem in newItems)
      {
        UnassignedEntities.Add(newItem);
      }
      Assign(newItems);
    }

    /// <summary>
    /// Created entities come back only through EntitiesCreatedEvent. The subscription is removed
    /// right after InvokeEntityEditor returns, so only events published before then reach
    /// HandleNewItemCreation.
    /// </summary>
    protected virtual void AssignNew()
    {
      var assignNewToken = _eventAggregator.GetEvent<EntitiesCreatedEvent<T>>().Subscribe(HandleNewItemCreation);
      ObservableCollection<T> itemsToEdit;
      if (EntityCreatorForAssignNew != null)
      {
        itemsToEdit = new ObservableCollection<T> { EntityCreatorForAssignNew() };
      }
      else
      {
        itemsToEdit = new ObservableCollection<T> { new T() };
      }

      // With a cap on assignments, the editor creates a single item; without one, it may create
      // several.
      if (MaxAssignments > 0)
      {
        InvokeEntityEditor(itemsToEdit, EntityEditorMode.CreateSingle);
      }
      else
      {
        InvokeEntityEditor(itemsToEdit, EntityEditorMode.CreateMultiple);
      }
      _eventAggregator.GetEvent<EntitiesCreatedEvent<T>>().Unsubscribe(assignNewToken);
    }

    /// <summary>
    /// Example: MaxAssignments 3 with 3 assigned gives 0 remaining, so creation is disabled before
    /// any permission check.
    /// </summary>
    protected virtual bool CanAssignNew()
    {
      if (MaxAssignments > 0)
      {
        int remainingNewItemsLeft = MaxAssignments - AssignedEntities.Count;
        if (remainingNewItemsLeft <= 0)
        {
          return false;
        }
      }
      if (CanCreateForAssignNew != null)
      {
        return CanCreateForAssignNew() && UserPermissions.Current.CanSave(typeof(T));
      }
      return UserPermissions.Current.CanSave(typeof(T));
    }

    protected virtual bool CanDelete(ObservableCollection<T> items)
    {
      return UserPermissions.Current.CanDelete(typeof(T));
    }

    protected void DeleteEntities(ObservableCollection<T> items)
    {
      string promptMessage;
      if (string.IsNullOrEmpty(DeleteEntitiesPrompt))
      {
        promptMessage = ProjectResources.DeleteEntityPrompt;
      }
      else
      {
        promptMessage = DeleteEntitiesPrompt;
      }
      // Only an explicit No cancels; any other result goes on with the deletion.
      var result = _userMessageService.AskQuestion(promptMessage, "", MessageBoxButton.YesNo, null, MessageBoxResult.No, MessageBoxImage.Question);
      if (result == MessageBoxResult.No)
      {
        return;
      }
      foreach (T entity in items)
      {
        // Entities are marked for deletion and kept in EntitiesToDelete, then removed from both
        // visible lists.
        entity.Action = ActionType.Delete;
      }
      EntitiesToDelete.AddRange(items);
      AssignedEntities.RemoveRange(items, true);
      UnassignedEntities.RemoveRange(items, true);

      OnPropertyChanged(() => AssignedEntities);
      OnPropertyChanged(() => UnassignedEntities);
    }
    private void InitializeCommands()
    {
      AssignEntitiesCommand = new DelegateCommandEx<List<T>>(Assign, CanAssign, _customLogger, true);
      UnassignEntitiesCommand = new DelegateCommandEx<List<T>>(Unassign, CanUnassign, _customLogger, true);
      AssignNewEntitiesCommand = new DelegateCommandEx(AssignNew, CanAssignNew, _customLogger, false);
      CloneEntitiesCommand = new DelegateCommandEx(AssignCloned, CanAssignCloned, _customLogger, false);
      EditEntitiesCommand = new DelegateCommandEx(EditEntities, CanEditEntities, _customLogger, false);
      DeleteEntitiesCommand = new DelegateCommandEx<ObservableCollection<T>>(DeleteEntities, CanDelete, _customLogger, true);
      ReplaceSelectedItemsCommand = new DelegateCommandEx(ReplaceSelectedItemsExecute, ReplaceSelectedItemsCanExecute, _customLogger, false);
    }
    
    /// <summary>
    /// A null list means the current unassigned selection is used, while an empty list does
    /// nothing. Rejected items are removed from the passed list before the move and are then put
    /// back in the unassigned list if they are missing from it.
    /// </summary>
    private void Assign(IList<T> items)
    {
      IList<T> notAssignableItems = null;
      bool allAssignable = true;
      if (items != null)
      {
        if (items.Count > 0)
        {
          allAssignable = CheckIfItemCanBeAssigned(items, out notAssignableItems);
          MoveItems(UnassignedEntities, AssignedEntities, items);
        }
      }
      else
      {
        allAssignable = CheckIfItemCanBeAssigned(SelectedUnassignedItems, out notAssignableItems);
        MoveItems(UnassignedEntities, AssignedEntities, SelectedUnassignedItems);
      }

      if (!allAssignable)
      {
        foreach (T item in notAssignableItems)
        {
          if (!UnassignedEntities.Contains(item))
          {
            UnassignedEntities.Add(item);
          }
        }
        OnPropertyChanged(() => UnassignedEntities);
      }
    }

    /// <summary>
    /// Mutates items by removing the rejected ones. Returns true when nothing was rejected, which
    /// includes the case where no predicate is set.
    /// </summary>
    private bool CheckIfItemCanBeAssigned(IList<T> items, out IList<T> notAssignableItems)
    {
      notAssignableItems = new List<T>();
      if (CanAssignEntity != null)
      {
        foreach (T item in items)
        {
          if (!CanAssignEntity(item))
          {
            notAssignableItems.Add(item);
          }
        }

        foreach (T item in notAssignableItems)
        {
          items.Remove(item);
        }
      }

      return notAssignableItems.Count <= 0;
    }

    /// <summary>
    /// Ignores its argument and judges the unassigned selection; MaxAssignments 0 means no limit.
    /// Example: with MaxAssignments 4 and 1 assigned, 3 selected items fit and 4 do not.
    /// </summary>
    private bool CanAssign(IList<T> items)
    {
      int remainingUnassignedEntitiesCapacity = MaxAssignments - AssignedEntities.Count;
      return SelectedUnassignedItems.Count > 0 && (MaxAssignments == 0 || remainingUnassignedEntitiesCapacity >= SelectedUnassignedItems.Count);
    }
    
    /// <summary>
    /// Dropped items are first removed from both lists and become the assigned selection, so the
    /// target index is taken after removal. The list is reversed, and each item is inserted at the
    /// same index, which keeps the dropped order. Example: dropping [a,b] before x at index 2
    /// inserts b and then a at index 2, giving a,b,x. A target that is not found puts the items at
    /// the front, and a drop on empty space (null target) appends them.
    /// </summary>
    private void AssignOrdered(List<T> dropList, DropObject dropObject)
    {
      SelectedAssignedItems.Clear();
      foreach (T entity in dropList)
      {
        AssignedEntities.Remove(entity);
        UnassignedEntities.Remove(entity);
        SelectedAssignedItems.Add(entity);
      }
      if (dropObject.ObjectDroppedOn is T)
      {
        T assignment = (dropObject.ObjectDroppedOn as T);
        int assignmentIndex = AssignedEntities.IndexOf(assignment);
        if (dropObject.DropPosition == DropPosition.Before)
        {
          // Reverse mutates the caller's dropList in place.
          dropList.Reverse();
          foreach (T entity in dropList)
          {
            if (assignmentIndex < 0)
            {
              AssignedEntities.Insert(0, entity);
            }
            else
            {
              AssignedEntities.Insert(assignmentIndex, entity);
            }
          }
        }
        else
        {
          dropList.Reverse();
          foreach (T entity in dropList)
          {
            if (assignmentIndex < 0)
            {
              AssignedEntities.Insert(0, entity);
            }
            else
            {
              AssignedEntities.Insert(assignmentIndex + 1, entity);
            }
          }
        }
      }
      else if (dropObject.ObjectDroppedOn == null)
      {
        foreach (T entity in dropList)
        {
          AssignedEntities.Add(entity);
        }
      }
      OnPropertyChanged(() => AssignedEntities);
    }

    /// <summary>
    /// The flag is true when at least one item was rejected by CanUnassignEntity. Those items are
    /// then either removed from the assigned list without going to the unassigned list, or the user
    /// is told they cannot be unassigned.
    /// </summary>
    private void Unassign(IList<T> items)
    {
      bool filteredListIsEmpty = false;
      IList<T> unassignableItems = null;
      if (items != null)
      {
        if (items.Count > 0)
        {
          filteredListIsEmpty = CheckItemsForUnassign(items, out unassignableItems);
          MoveItems(AssignedEntities, UnassignedEntities, items);
        }
      }
      else
      {
        filteredListIsEmpty = CheckItemsForUnassign(SelectedAssignedItems, out unassignableItems);
        MoveItems(AssignedEntities, UnassignedEntities, SelectedAssignedItems);
      }
      if (filteredListIsEmpty)
      {
        if (RemoveIfCannnotUnassign)
        {
          AssignedEntities.RemoveRange(unassignableItems, true);
          OnPropertyChanged(() => AssignedEntities);
        }
        else
        {
          _userMessageService.ShowMessage(ProjectResources.CurrentRegionCannotUnshareMessage);
          _customLogger.LogDebug(ProjectResources.CurrentRegionCannotUnshareMessage);
        }

      }
    }

    /// <summary>
    /// Ignores its argument and depends only on the assigned selection.
    /// </summary>
    private bool CanUnassign(IList<T> items)
    {
      return SelectedAssignedItems.Count > 0;
    }
    
    /// <summary>
    /// Opens the editor in Clone mode on a copy of the assigned selection, and handles the
    /// resulting EntitiesCreatedEvent as AssignNew does.
    /// </summary>
    private void AssignCloned()
    {
      var assignCloneToken = _eventAggregator.GetEvent<EntitiesCreatedEvent<T>>().Subscribe(HandleNewItemCreation);
      ObservableCollection<T> itemsToClone = new ObservableCollection<T>(SelectedAssignedItems);
      InvokeEntityEditor(itemsToClone, EntityEditorMode.Clone);
      _eventAggregator.GetEvent<EntitiesCreatedEvent<T>>().Unsubscribe(assignCloneToken);
    }
    
    /// <summary>
    /// Cloning follows the same capacity and permission rules as creating new items.
    /// </summary>
    private bool CanAssignCloned()
    {
      return CanAssignNew();
    }
    
    private bool CanEditEntities()
    {
      return SelectedAssignedItems.Count > 0;
    }
    
    private void ReplaceSelectedItemsExecute()
    {
      // TryResolve returns null when no mass editor is registered for T; if the view model refuses
      // the selection, the view is closed instead of shown.
      IEntityMassEditorView<T> view = _container.TryResolve<IEntityMassEditorView<T>>();
      if (view != null)
      {
        if (view.ViewModel.TryPopulate(SelectedAssignedItems))
        {
          RegionTool.AddView(view);
        }
        else
        {
          view.Close();
        }
      }
      else
      {
        _userMessageService.ShowMessage(ProjectResources.MultiEditIsNotAvailableForThisItemMessage);
        _customLogger.LogDebug("Could not execute replace because " + typeof(T).Name + " does not support multi-edit.");
      }
    }

    /// <summary>
    /// Needs at least two selected assigned items and at least one registered property descriptor
    /// that allows mass editing.
    /// </summary>
    private bool ReplaceSelectedItemsCanExecute()
    {
      if (SelectedAssignedItems.Count < 2)
      {
        return false;
      }
      EntityPropertyDescriptorList<T> descriptors = _container.TryResolve<EntityPropertyDescriptorList<T>>();
      if (descriptors != null)
      {
        foreach (EntityPropertyDescriptor descriptor in descriptors)
        {
          if (descriptor.AllowMassEdit)
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Rejected items are removed from the passed list, so the caller moves only the rest.
    /// </summary>
    private bool CheckItemsForUnassign(IList<T> items, out IList<T> unassignableItems)
    {
      unassignableItems = new List<T>();
      bool unassignableItemsExist = false;
      if (CanUnassignEntity != null)
      {
        foreach (T item in items)
        {
          if (!CanUnassignEntity(item))
          {
            unassignableItems.Add(item);
            unassignableItemsExist = true;
          }
        }

        foreach (T item in unassignableItems)
        {
          items.Remove(item);
        }
      }
      return unassignableItemsExist;
    }
    #endregion Methods
  }
}
