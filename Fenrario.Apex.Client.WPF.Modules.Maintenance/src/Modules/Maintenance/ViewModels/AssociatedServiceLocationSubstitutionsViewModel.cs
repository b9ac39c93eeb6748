/*
 * Lists the service location substitutions whose destination is one associated location, and lets
 * the user add, edit and delete them. RefreshServiceLocationSubstitutionList fills the list from
 * the data service. InvokeEntityDetailEditor opens a detail editor whose save and delete requests
 * come back to UpdateEntity, AddEntity or DeleteEntity. Each of those writes through the data
 * service first and changes the local ItemsSource, Items and SelectedItems only after the service
 * reports success. AssociatedServiceLocationIdentifier should be set before editing or refreshing,
 * since both use it as the destination.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    /// <summary>
    /// Loads a collection of service locations that are substitution targets for a given service location
    /// </summary>
    public class AssociatedServiceLocationSubstitutionsViewModel : EntityDetailListViewModel<ServiceLocationSubstitution>
    {
        /// <summary>
        /// Used only to resolve a new detail editor view each time InvokeEntityDetailEditor runs.
        /// </summary>
        private readonly IUnityContainer _container;
        private IUserMessageService _userMessageService { get; set; }
        /// <summary>
        /// Performs every retrieve, create, update and delete in this class; the local collections
        /// change only after its Create, Update or Delete returns true.
        /// </summary>
        private IEntityDataService<ServiceLocationSubstitution> _serviceLocationSubstitutionDataService { get; set; }
        private ICustomLogger _logger;

        #region properties

        public ICommand DeleteSelectedItemsCommand { get; private set; }
        
        /// <summary>
        /// Destination shared by every substitution shown: RefreshServiceLocationSubstitutionList
        /// filters on it, and AddEntity and the editor stamp it onto new items.
        /// </summary>
        public string AssociatedServiceLocationIdentifier { get; set; }
        public string AssociatedServiceLocationDescription { get; set; }

        #endregion

        #region Ctor

        public AssociatedServiceLocationSubstitutionsViewModel(IUnityContainer container
            , IUserMessageService userMessageService
            , ICustomLogger customLogger
            , IEntityDataService<ServiceLocationSubstitution> serviceLocationSubstitutionDataService)
            : base(container, userMessageService, customLogger)
        {
            _container = container;
            _userMessageService = userMessageService;
            _logger = customLogger;
            DeleteSelectedItemsCommand = new DelegateCommandEx(DeleteSelectedItemsExecute,
                DeleteSelectedItemsCanExecute, customLogger, true);
            _serviceLocationSubstitutionDataService = serviceLocationSubstitutionDataService;
            AllowMultiEdit = true;
        }
        #endregion



        #region Command Execute and canExecute

        /// <summary>
        /// Both conditions must hold, so with no selection or no save permission on the parent the
        /// delete command is disabled.
        /// </summary>
        private bool DeleteSelectedItemsCanExecute()
        {
            return ParentHasSavePermission && SelectedItems.Count > 0;
        }

        private void DeleteSelectedItemsExecute()
        {
            // Only an explicit No cancels; any other answer goes on to delete.
            if (_userMessageService.AskQuestion(ProjectResources.DeleteSelectedEntitiesPrompt, "",
                MessageBoxButton.YesNo) == MessageBoxResult.No) return;

            // The selection is copied first so the loop does not enumerate SelectedItems while
            // deletions change the lists; each item is then deleted with its own data-service
            // call, and one that fails stays in place.
            var subs = new List<ServiceLocationSubstitution>(SelectedItems);
            foreach (var sub in subs) DeleteEntity(sub);
        }

        /// <summary>
        /// Opens the detail editor for new or existing substitutions and routes its save and delete
        /// requests back to this list.
        /// </summary>
        protected override void InvokeEntityDetailEditor(ObservableCollection<ServiceLocationSubstitution> itemsToEdit, ServiceLocationSubstitution focusedItem, EntityEditorMode editorMode)
        {
            // With no associated location there is no destination to stamp, so the prompt is shown
            // and, when it returns OK, editing stops here.
            if (string.IsNullOrEmpty(AssociatedServiceLocationIdentifier))
            {
                if (_userMessageService.AskQuestion(ProjectResources.EnterAServiceLocationIdentifierPrompt, "",
                    MessageBoxButton.OK) == MessageBoxResult.OK) return;
            }
            // An empty set of items opens no editor.
            if (itemsToEdit.Count == 0) return;

            var editorView = _container.Resolve<IEntityDetailEditorView<ServiceLocationSubstitution>>();
            editorView.ViewModel.EditorMode = editorMode;
            editorView.ViewModel.ExistingEntities = ItemsSource;
            var viewModel = editorView.ViewModel.CurrentItemViewModel as ServiceLocationSubstitutionViewModel;
            // If the editor's current item view model is not the substitution type, the method
            // stops before subscribing to events or showing the view.
            if (viewModel == null) return;
            // The destination field is hidden and filled from this list's associated location,
            // since every item here shares it.
            viewModel.HideDestinationIdentifier = true;
            viewModel.AssociatedServiceLocationIdentifier = AssociatedServiceLocationIdentifier;
            viewModel.AssociatedServiceLocationDescription = AssociatedServiceLocationDescription;

            // Reset after the assignments above so they do not mark the new editor as having
            // unsaved changes.
            editorView.ViewModel.CurrentItemViewModel.HasUnsavedChanges = false;
            // A null focusedItem marks a new substitution, so the first item gets the associated
            // destination up front.
            if(focusedItem == null)
            {
                itemsToEdit[0].DestinationServiceLocationIdentifier = AssociatedServiceLocationIdentifier;
                itemsToEdit[0].DestinationServiceLocationDescription = AssociatedServiceLocationDescription;
            }
            // The editor gets its own collection, so adding to or removing from it leaves the
            // caller's itemsToEdit untouched.
            var entities = new ObservableCollection<ServiceLocationSubstitution>(itemsToEdit.ToArray());
            editorView.ViewModel.HasModifyPermission = ParentHasSavePermission;
            editorView.ViewModel.Populate(entities, focusedItem);
            // Save and delete in the editor come back through these handlers, which pick
            // UpdateEntity, AddEntity or DeleteEntity.
            editorView.ViewModel.RequestSaveEntity += IEntityDetailEditorView_RequestSaveEntity;
            editorView.ViewModel.RequestDeleteEntity += IEntityDetailEditorView_RequestDeleteEntity;
            RegionTool.AddView(editorView, null);
        }

        /// <summary>
        /// Persists only the source identifier: a fresh copy is read by key, receives the edited
        /// SourceServiceLocationIdentifier and is sent to Update, so any other field changed on
        /// entity is not written.
        /// </summary>
        private void UpdateEntity(ServiceLocationSubstitution entity)
        {
            // this is pretty verbose because it must handle collection mapping when properties change
            var index = ItemsSource.IndexOf(entity);
            var original = ItemsSource[index];
            // grab a copy of the original so we do not save our changes beyond what this viewmodel tracks
            var copy = _serviceLocationSubstitutionDataService.RetrieveEntityByKey(original.EntityKey);
            copy.Action = ActionType.Update;
            // set the updated properties
            copy.SourceServiceLocationIdentifier = entity.SourceServiceLocationIdentifier;
            // send it to be updated
            var substitutions = new List<ServiceLocationSubstitution> { copy };
            // A failed update leaves ItemsSource, Items and SelectedItems unchanged.
            if (!_serviceLocationSubstitutionDataService.Update(substitutions)) return;
            // update the original in the ItemsSource
            entity.Action = ItemsSource[index].Action;
            ItemsSource[index] = entity;
            // update the collections we used to get here
            index = Items.IndexOf(entity);
            // cache handler
            Items.CollectionChanged -= Items_CollectionChanged;
            Items[index] = entity;
            Items.CollectionChanged += Items_CollectionChanged;
            // The entity is also put into SelectedItems at its own index, so the list and the
            // selection hold the same instance.
            index = SelectedItems.IndexOf(entity);
            SelectedItems[index] = entity;
            OnPropertyChanged("Items");
        }

        /// <summary>
        /// New substitutions always get the associated destination, whatever the editor supplied.
        /// </summary>
        private void AddEntity(ServiceLocationSubstitution entity)
        {
            entity.Action = ActionType.Add;
            entity.DestinationServiceLocationIdentifier = AssociatedServiceLocationIdentifier;
            entity.DestinationServiceLocationDescription = AssociatedServiceLocationDescription;
            var substitutions = new List<ServiceLocationSubstitution> { entity };
            // If Create fails, the entity is added to no local list.
            if (!_serviceLocationSubstitutionDataService.Create(substitutions)) return;

            // ok, but our collections references must be updated, so perform a small retrieval for this region
            var options = new RetrievalOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.Include,
                Paged = false,
                Type = typeof(ServiceLocationSubstitution).Name,
                Expression = new EqualToExpression
                {
                    PropertyName =
                        "SourceServiceLocationIdentifier",
                    Value = entity.SourceServiceLocationIdentifier
                }
            };
            // Example: with source "A" and destination "B", the service returns every substitution
            // with source "A", the Where keeps those whose destination is "B", and the first of
            // them, as the server now holds it, goes into Items.
            var localRetrieval = _serviceLocationSubstitutionDataService.Retrieve(options)
                .Where(s => s.DestinationServiceLocationIdentifier == entity.DestinationServiceLocationIdentifier).ToList();
            // Detaching the handler keeps this Add from being mirrored into ItemsSource by
            // Items_CollectionChanged.
            Items.CollectionChanged -= Items_CollectionChanged;
            Items.Add(localRetrieval[0]);
            Items.CollectionChanged += Items_CollectionChanged;
            // The new row becomes the only selected item, while FocusedItem is set to the entity
            // from the editor rather than the retrieved one.
            SelectedItems.Clear();
            SelectedItems.Add(localRetrieval[0]);
            FocusedItem = entity;
            OnPropertyChanged("Items");
        }

        /// <summary>
        /// Deletes by key through the data service, then removes the entity from ItemsSource only
        /// if Delete returned true.
        /// </summary>
        private void DeleteEntity(ServiceLocationSubstitution entity)
        {
            var index = ItemsSource.IndexOf(entity);
            var original = ItemsSource[index];
            // The delete is sent on a copy read from the service, so the list's own instance keeps
            // its Action value.
            var copy = _serviceLocationSubstitutionDataService.RetrieveEntityByKey(original.EntityKey);
            copy.Action = ActionType.Delete;
            // send it to be deleted
            var substitutions = new List<ServiceLocationSubstitution> { copy };
            if (!_serviceLocationSubstitutionDataService.Delete(substitutions)) return;
            // remove from ItemsSource
            ItemsSource.Remove(entity);
            OnPropertyChanged("Items");
        }

        /// <summary>
        /// Mirrors additions to and removals from Items into ItemsSource; Replace, Move and Reset
        /// events are ignored.
        /// </summary>
        void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (ServiceLocationSubstitution entity in e.NewItems)
                {
                    ItemsSource.Add(entity);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (ServiceLocationSubstitution entity in e.OldItems)
                {
                    ItemsSource.Remove(entity);
                }
            }
        }

        private void IEntityDetailEditorView_RequestSaveEntity(ServiceLocationSubstitution entity)
        {
            if (entity == null) return;
            // Membership in ItemsSource decides the path: a listed entity is updated, any other is
            // created.
            if (ItemsSource.Contains(entity))
            {
                UpdateEntity(entity);
                return;
            }
            AddEntity(entity);
        }

        private void IEntityDetailEditorView_RequestDeleteEntity(ServiceLocationSubstitution entity)
        {
            if (entity == null) return;
            DeleteEntity(entity);
        }

        /// <summary>
        /// Reloads the whole list with every substitution whose destination equals
        /// AssociatedServiceLocationIdentifier, unpaged and in Read state.
        /// </summary>
        public void RefreshServiceLocationSubstitutionList()
        {
            var options = new RetrievalOptions
            {
                PropertyInclusionMode = PropertyInclusionMode.Include,
                Paged = false,
                Type = typeof(ServiceLocationSubstitution).Name,
                Expression = new EqualToExpression
                {
                    PropertyName =
                        "DestinationServiceLocationIdentifier",
                    Value = AssociatedServiceLocationIdentifier
                }
            };

            var serviceLocationSubstitutions = _serviceLocationSubstitutionDataService.Retrieve(options);
            Populate(serviceLocationSubstitutions, EntityEditState.Read);
        }

        #endregion
    }
}
