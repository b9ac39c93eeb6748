/*
 * Hosts a DevExpress-based entity grid and keeps it in step with an IBaseListViewModel<T> set as
 * the view's DataContext. The constructor wires grid, view and view-model events. It then
 * subscribes, through the Prism event aggregator, to EntitiesUpdatedEvent for each related entity
 * type named by the property descriptors of T. When such an event arrives, the matching related
 * values on every row model are swapped for the updated instances on the UI thread. Grid selection
 * and view-model SelectedItems are synchronised both ways, each side detaching the other's handler
 * while it writes. Close undoes the subscriptions and disposes the view model.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    /// <summary>
    /// Requires the view model to also implement IFocusAware&lt;T&gt;, because the focus handler
    /// casts to it unconditionally and would throw InvalidCastException otherwise.
    /// </summary>
    public class BaseListView<T> : BaseView, IBaseListView<T>, ICloseableView where T : DomainEntity
    {
        #region Events

        /// <summary>
        /// Raised after the view model's selection changes and the grid has been cleared, so that
        /// subscribers can reselect rows to match; it is not raised for selection made in the grid
        /// itself.
        /// </summary>
        public event EventHandler UpdateRowSelection;

        #endregion

        #region Fields

        /// <summary>
        /// Resolved in the constructor before the subscription loop runs, because the subscribe
        /// methods dereference it.
        /// </summary>
        protected IEventAggregator EventAggregator;
        /// <summary>
        /// Descriptors for the properties of T, resolved once and reused by the constructor, both
        /// update handlers and Close to find related-entity properties.
        /// </summary>
        private EntityPropertyDescriptorList<T> _propertyDescriptorList;

        #endregion

        public BaseListView(IBaseListViewModel<T> viewModel, EntityGridControl<T> gridControl)
        {
            // In the designer nothing is wired, so ViewModel, EntityGridControl and the descriptor
            // list stay null in that mode.
            if (DesignerProperties.GetIsInDesignMode(this))
            {
                return;
            }

            // The ViewModel setter runs before EntityGridControl is assigned, so its own grid
            // DataContext step is skipped here and the next lines set it explicitly.
            ViewModel = viewModel;
            EntityGridControl = gridControl;
            EntityGridControl.DataContext = viewModel;
            
            EntityGridControl.SetDataBindings();
            EntityGridControl.SelectionChanged += SelectionChanged;
            Loaded += BaseListView_Loaded;
            IsVisibleChanged += BaseListView_VisibilityChanged;

            EventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            _propertyDescriptorList = ServiceLocator.Current.GetInstance<EntityPropertyDescriptorList<T>>();
            // Plain related properties and related-list properties are handled separately because
            // they need different update handlers; descriptors whose related type does not derive
            // from DomainEntity are ignored.
            foreach(EntityPropertyDescriptor descriptor in _propertyDescriptorList)
            {
                if(descriptor is RelatedEntityPropertyDescriptor && descriptor.Type.IsSubclassOf(typeof(DomainEntity)))
                {
                    // The generic method name is passed as a string, so it is not checked at
                    // compile time against the subscribe methods declared below.
                    GenericsHelper.InvokeGenericMethod(typeof(EntityListView<T>), "SubscribeToRelatedEntityEvent", this, descriptor.Type);
                }

                else if(descriptor is RelatedEntityListPropertyDescriptor && (descriptor as RelatedEntityListPropertyDescriptor).RelatedEntityType.IsSubclassOf(typeof(DomainEntity)))
                {
                    GenericsHelper.InvokeGenericMethod(typeof(EntityListView<T>), "SubscribeToRelatedEntityListEvent", this, (descriptor as RelatedEntityListPropertyDescriptor).RelatedEntityType);
                }
            }
        }

        /// <summary>
        /// Invoked reflectively with the related type as the type argument; Subscribe here takes
        /// the handler with Prism's default options.
        /// </summary>
        public void SubscribeToRelatedEntityEvent<RelatedEntity>() where RelatedEntity : DomainEntity
        {
            EventAggregator.GetEvent<EntitiesUpdatedEvent<RelatedEntity>>().Subscribe(HandleRelatedEntityUpdate<RelatedEntity>);
        }

        public void SubscribeToRelatedEntityListEvent<RelatedEntity>() where RelatedEntity : DomainEntity
        {
            EventAggregator.GetEvent<EntitiesUpdatedEvent<RelatedEntity>>().Subscribe(HandleRelatedEntityListUpdate<RelatedEntity>);
        }

        /// <summary>
        /// Must be called with the same type argument as the subscribe call so that Prism can match
        /// and remove the same handler.
        /// </summary>
        public void UnsubscribeToRelatedEntityEvent<RelatedEntity>() where RelatedEntity : DomainEntity
        {
            EventAggregator.GetEvent<EntitiesUpdatedEvent<RelatedEntity>>().Unsubscribe(HandleRelatedEntityUpdate<RelatedEntity>);
        }

        public void UnsubscribeToRelatedEntityListEvent<RelatedEntity>() where RelatedEntity : DomainEntity
        {
            EventAggregator.GetEvent<EntitiesUpdatedEvent<RelatedEntity>>().Unsubscribe(HandleRelatedEntityListUpdate<RelatedEntity>);
        }

        #region Data Binding

        public EntityGridControl<T> EntityGridControl { get; private set; }

        public bool AutoSelectFirstItem { get; set; }

        /// <summary>
        /// The view model is stored only as DataContext, so setting DataContext to anything else
        /// makes this return null.
        /// </summary>
        public IBaseListViewModel<T> ViewModel
        {
            get { return DataContext as IBaseListViewModel<T>; }
            set
            {
                // Handlers are detached from the previous view model before DataContext is
                // replaced, so a replaced view model can no longer drive this view.
                if (ViewModel != null)
                {
                    ViewModel.SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged;
                    ViewModel.ItemsSourceModified -= OnItemsSourceModified;
                    ViewModel.FocusItemChangeRequested -= ViewModel_FocusItemChangeRequested;
                }

                DataContext = value;
                if (ViewModel != null)
                {
                    ViewModel.SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;
                    ViewModel.ItemsSourceModified += OnItemsSourceModified;
                    ViewModel.FocusItemChangeRequested += ViewModel_FocusItemChangeRequested;
                }

                if (EntityGridControl != null)
                {
                    EntityGridControl.DataContext = ViewModel;
                }
            }
        }

        /// <summary>
        /// Virtual so that derived views can bind the grid to a different path; by default it binds
        /// to the view model's ItemsSource property.
        /// </summary>
        protected virtual void SetItemsSource()
        {
            EntityGridControl.SetItemsSourceBinding("ItemsSource");
        }

        /// <summary>
        /// Rebinds whenever the view model reports that ItemsSource was replaced or modified.
        /// </summary>
        private void OnItemsSourceModified(object sender, EventArgs e)
        {
            SetItemsSource();
        }

        /// <summary>
        /// Replaces stale related-entity references on every row with the instance from
        /// updatedItems. For example, if a row's property holds customer A and the list holds an
        /// updated A that compares equal, the property is set to the updated object. Matching uses
        /// List.Contains and IndexOf, so it depends on the related type's equality.
        /// </summary>
        private void HandleRelatedEntityUpdate<RelatedEntity>(List<RelatedEntity> updatedItems) where RelatedEntity : DomainEntity
        {
            // Work is marshalled to the UI thread at DataBind priority, since the event may arrive
            // from another thread and the rows are bound to the grid.
            ThreadHelper.RunOnUI(DispatcherPriority.DataBind, () =>
                                                              {
                                                                  if (ViewModel.ItemsSource == null)
                                                                  {
                                                                      return;
                                                                  }

                                                                  // Only ObservableCollection<T> item sources are
                                                                  // updated; any other collection type leaves the rows
                                                                  // untouched.
                                                                  ObservableCollection<T> models = ViewModel.ItemsSource as ObservableCollection<T>;
                                                                  if (models == null)
                                                                  {
                                                                      return;
                                                                  }

                                                                  // Get the property names of the related entities
                                                                  List<string> enitityPropNames = new List<string>();
                                                                  foreach(EntityPropertyDescriptor prop in _propertyDescriptorList)
                                                                  {
                                                                      // Only properties whose declared type is exactly
                                                                      // RelatedEntity are picked; a property typed as a
                                                                      // base or derived type is not matched.
                                                                      if(prop.Type == typeof (RelatedEntity))
                                                                      {
                                                                          enitityPropNames.Add((prop as MemberDescriptor).Name);
                                                                      }
                                                                  }
                                                                                                                                
                                                                  // BeginDataUpdate and EndDataUpdate bracket the loop
                                                                  // so the grid refreshes once instead of once per
                                                                  // property set.
                                                                  EntityGridControl.BeginDataUpdate();
                                                                  foreach(T model in models)
                                                                  {
                                                                      foreach(string propName in enitityPropNames)
                                                                      {
                                                                          ReflectionPropertyAccessor accessor = new ReflectionPropertyAccessor(model, propName);
                                                                          if (accessor != null)
                                                                          {
                                                                              RelatedEntity relatedEntity = accessor.GetValue(model) as RelatedEntity;
                                                                              if (relatedEntity != null && updatedItems.Contains(relatedEntity))
                                                                              {
                                                                                  accessor.SetValue(model, updatedItems[updatedItems.IndexOf(relatedEntity)]);
                                                                              }
                                                                          }
                                                                      }
                                                                  }
                                                                  EntityGridControl.EndDataUpdate();
                                                              });
        }

        /// <summary>
        /// Handles related-entity collections on each row, replacing matching elements in place
        /// with the updated instances and then raising PropertyChanged for that property.
        /// </summary>
        private void HandleRelatedEntityListUpdate<RelatedEntity>(List<RelatedEntity> updatedItems) where RelatedEntity : DomainEntity
        {
            ThreadHelper.RunOnUI(DispatcherPriority.DataBind, () =>
                                                              {
                                                                  if (ViewModel.ItemsSource == null)
                                                                  {
                                                                      return;
                                                                  }

                                                                  ObservableCollection<T> models = ViewModel.ItemsSource as ObservableCollection<T>;
                                                                  if (models == null)
                                                                  {
                                                                      return;
                                                                  }

                                                                  // Get the property names of the related entity lists
                                                                  List<string> enitityListPropNames = new List<string>();
                                                                  foreach(EntityPropertyDescriptor prop in _propertyDescriptorList)
                                                                  {
                                                                      // Matches list properties by their element type,
                                                                      // RelatedEntityType, rather than by the property's
                                                                      // own type.
                                                                      if (prop is RelatedEntityListPropertyDescriptor && (prop as RelatedEntityListPropertyDescriptor).RelatedEntityType == typeof(RelatedEntity))
                                                                      {
                                                                          enitityListPropNames.Add((prop as MemberDescriptor).Name);
                                                                      }
                                                                  }

                                                                  EntityGridControl.BeginDataUpdate();
                                                                  foreach (T model in models)
                                                                  {
                                                                      foreach (string propName in enitityListPropNames)
                                                                      {
                                                                          ReflectionPropertyAccessor accessor = new ReflectionPropertyAccessor(model, propName);
                                                                          if (accessor != null)
                                                                          {
                                                                              EntityComparableList<RelatedEntity> relatedEntities = accessor.GetValue(model) as EntityComparableList<RelatedEntity>;
                                                                              if (relatedEntities != null)
                                                                              {
                                                                                  // Intersect yields the distinct elements from
                                                                                  // updatedItems that have an equal element in the
                                                                                  // row's list, so each result is the new instance.
                                                                                  IEnumerable<RelatedEntity> intersects = updatedItems.Intersect(relatedEntities);
                                                                                  if (intersects.Any())
                                                                                  {
                                                                                      foreach (RelatedEntity intersect in intersects)
                                                                                      {
                                                                                          // IndexOf finds the old element by equality; the
                                                                                          // updated instance is then written into its slot.
                                                                                          int index = relatedEntities.Items.IndexOf(intersect);
                                                                                          if (index >= 0 && index < relatedEntities.Items.Count)
                                                                                          {
                                                                                              relatedEntities.Items[index] = intersect;
                                                                                          }
                                                                                      }
                                                                                      // Replacing elements does not change the property's
                                                                                      // reference, so the change is announced explicitly
                                                                                      // for bindings to re-read it; it is raised only when
                                                                                      // at least one element was replaced.
                                                                                      model.RaisePropertyChanged(propName);
                                                                                  }
                                                                              }
                                                                          }
                                                                      }
                                                                  }
                                                                  EntityGridControl.EndDataUpdate();
                                                              });
        }

        #endregion

        #region Row Selection

        /// <summary>
        /// Copies the grid's selection into the view model's SelectedItems. The collection-changed
        /// handler is detached during Clear and AddRange; otherwise it would unselect the grid in
        /// the middle of a user selection.
        /// </summary>
        protected virtual void SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            if (EntityGridControl.SelectedItems != null)
            {
                ViewModel.SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged;
                ViewModel.SelectedItems.Clear();
                List<T> items = new List<T>();

                // The selection is copied into a separate list first, so all rows are added in one
                // AddRange call after the Clear.
                foreach (T item in EntityGridControl.SelectedItems)
                {
                    items.Add(item);
                }

                // The handler is reattached only after AddRange, so the whole refill is invisible
                // to SelectedItems_CollectionChanged.
                ViewModel.SelectedItems.AddRange(items, false); 

                ViewModel.SelectedItems.CollectionChanged += SelectedItems_CollectionChanged;

            }
        }
        #endregion

        #region Visibility Handling
        /// <summary>
        /// Mirrors the view's visibility into the view model; e.NewValue is the new IsVisible
        /// value.
        /// </summary>
        private void BaseListView_VisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            ViewModel.IsVisible = (bool) e.NewValue;
        }
        #endregion

        #region Focus handling

      
        /// <summary>
        /// Scrolls to the grid's focused row when the view model requests a focus change but
        /// reports that the focused item did not actually change, provided an item is focused and a
        /// table view exists.
        /// </summary>
        void ViewModel_FocusItemChangeRequested(object sender, FocusItemChangeRequestedEventArgs args)
        {
            if (!args.IsFocusItemChanged 
                    && ((IFocusAware<T>) ViewModel).FocusedItem != null 
                    && EntityGridControl.TableView != null)
            {
                EntityGridControl.ScrollToRow(EntityGridControl.TableView.FocusedRowHandle);
            }
        }

        /// <summary>
        /// Reacts to selection changes made in the view model. SelectionChanged is detached while
        /// the grid is cleared and UpdateRowSelection is raised; otherwise UnselectAll would feed
        /// back and empty the view model's selection.
        /// </summary>
        private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            EntityGridControl.SelectionChanged -= SelectionChanged;
            EntityGridControl.UnselectAll();
            if (UpdateRowSelection != null)
                UpdateRowSelection(this, new EventArgs());
            EntityGridControl.SelectionChanged += SelectionChanged;
        }

        /// <summary>
        /// Gives the grid keyboard focus once the view is loaded, so keys go to the rows without a
        /// click first.
        /// </summary>
        void BaseListView_Loaded(object sender, RoutedEventArgs e)
        {
            Keyboard.Focus(EntityGridControl);
        }
        #endregion

        #region Close
        /// <summary>
        /// base.Close runs first, and then the same descriptor walk as the constructor removes each
        /// aggregator subscription. The grid and view-model handlers are detached and the view
        /// model is disposed last. The view model stays as DataContext afterwards.
        /// </summary>
        public override void Close()
        {
            base.Close();
            foreach (EntityPropertyDescriptor descriptor in _propertyDescriptorList)
            {
                if (descriptor is RelatedEntityPropertyDescriptor && descriptor.Type.IsSubclassOf(typeof(DomainEntity)))
                {
                    GenericsHelper.InvokeGenericMethod(typeof(EntityListView<T>), "UnsubscribeToRelatedEntityEvent", this, descriptor.Type);
                }

                else if (descriptor is RelatedEntityListPropertyDescriptor && (descriptor as RelatedEntityListPropertyDescriptor).RelatedEntityType.IsSubclassOf(typeof(DomainEntity)))
                {
                    GenericsHelper.InvokeGenericMethod(typeof(EntityListView<T>), "UnsubscribeToRelatedEntityListEvent", this, (descriptor as RelatedEntityListPropertyDescriptor).RelatedEntityType);
                }
            }

            // These mirror the constructor and ViewModel setter subscriptions, so a closed view no
            // longer reacts to grid or view-model events.
            EntityGridControl.SelectionChanged -= SelectionChanged;
            ViewModel.SelectedItems.CollectionChanged -= SelectedItems_CollectionChanged;
            ViewModel.ItemsSourceModified -= OnItemsSourceModified;
            ViewModel.FocusItemChangeRequested -= ViewModel_FocusItemChangeRequested;
            ViewModel.Dispose();
        }
        #endregion
    }
}
