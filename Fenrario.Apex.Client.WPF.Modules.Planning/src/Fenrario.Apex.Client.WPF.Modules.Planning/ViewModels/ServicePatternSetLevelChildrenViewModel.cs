/*
 * Keeps the list of service patterns assigned to one level and opens a ServicePatternEditorView,
 * resolved from the container, to edit or create them. Editing hands the editor a new collection
 * holding the current selection. Assigning new builds one pattern, either from
 * EntityCreatorForAssignNew or as a default stamped with PatternType. The editor then opens in New
 * mode when MaxAssignments caps the list and in AssignNew mode otherwise. PatternType should be
 * set before either command runs, because both the editor and default patterns take its value.
 */
using DevExpress.Xpf.CodeView;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class ServicePatternSetLevelChildrenViewModel : EntityChildrenViewModel<ServicePattern>
    {
        private readonly IEventAggregator _eventAggregator;

        private readonly IUnityContainer _container;

        public ServicePatternSetLevelChildrenViewModel(IUnityContainer container,
                                                       IUserMessageService userMessageService,
                                                       ICustomLogger customLogger,
                                                       IEventAggregator eventAggregator,
                                                       IEntityDataService<ServicePattern> entityDataService)
            : base(container, userMessageService, customLogger, eventAggregator, entityDataService)
        {
            AssignNewEntitiesCommand = new DelegateCommandEx(AssignNew, CanAssignNew, customLogger, false);
            DeleteEntitiesCommand = new DelegateCommandEx<ObservableCollection<ServicePattern>>(DeleteEntities, CanDelete, customLogger, false);

            _container = container;
            _eventAggregator = eventAggregator;
        }

        /// <summary>
        /// Set by ServicePatternSetLevelViewModel when it loads a level. It is copied into every
        /// editor and every default pattern created here.
        /// </summary>
        public ServicePatternType PatternType { get; set; }

        protected override void PopulateExistingEntities(IEntityEditorViewModel<ServicePattern> viewModel)
        {
            // The editor gets a new collection filled from AssignedEntities, so it sees the
            // current assignments without holding the live list.
            viewModel.ExistingEntities = new ObservableCollection<ServicePattern>(AssignedEntities);
        }

        protected override void EditEntities()
        {
            var itemsToEdit = new ObservableCollection<ServicePattern>();

            // The selection is copied into a fresh collection, so later selection changes do not
            // alter what the editor receives.
            itemsToEdit.AddRange(SelectedAssignedItems);

            InvokeEntityEditor(itemsToEdit, EntityEditorMode.Edit);
        }

        protected override void InvokeEntityEditor(ObservableCollection<ServicePattern> itemsToEdit,
                                                   EntityEditorMode editMode)
        {
            // A new editor view is resolved on every call. Existing entities, mode and pattern
            // type are set on its view model before Populate hands over the items.
            var editor = _container.Resolve<ServicePatternEditorView>();

            PopulateExistingEntities(editor.ViewModel);

            editor.ViewModel.EditorMode = editMode;
            editor.ViewModel.PatternType = PatternType;
            editor.ViewModel.Populate(itemsToEdit);

            // Show editor.
            RegionTool.AddView(editor, null);
        }

        protected override bool CanAssignNew()
        {
            // Check assignment capacity
            if (MaxAssignments > 0 && MaxAssignments - AssignedEntities.Count <= 0)
            {
                return false;
            }

            // If no extra predicate is supplied, capacity alone decides.
            return CanCreateForAssignNew == null || CanCreateForAssignNew();
        }

        protected override bool CanDelete(ObservableCollection<ServicePattern> items)
        {
            // An empty selection disables delete. Otherwise only the first item's IsDeleted flag
            // is consulted.
            return items.Count > 0 && !items[0].IsDeleted;
        }

        protected override void AssignNew()
        {
            // HandleNewItemCreation is subscribed only for the span of the editor invocation and
            // is removed once InvokeEntityEditor returns.
            var token = _eventAggregator.GetEvent<EntitiesCreatedEvent<ServicePattern>>().Subscribe(HandleNewItemCreation);

            ObservableCollection<ServicePattern> itemsToEdit;

            if (EntityCreatorForAssignNew != null)
            {
                itemsToEdit = new ObservableCollection<ServicePattern>()
                {
                    EntityCreatorForAssignNew()
                };
            }
            else
            {
                itemsToEdit = new ObservableCollection<ServicePattern>()
                {
                    new ServicePattern()
                    {
                        PatternType = PatternType,
                    },
                };
            }

            // A capped list opens the editor in New mode, and an uncapped one in AssignNew mode.
            if (MaxAssignments > 0)
            {
                InvokeEntityEditor(itemsToEdit, EntityEditorMode.New);
            }
            else
            {
                InvokeEntityEditor(itemsToEdit, EntityEditorMode.AssignNew);
            }

            _eventAggregator.GetEvent<EntitiesCreatedEvent<ServicePattern>>().Unsubscribe(token);
        }
    }
}
