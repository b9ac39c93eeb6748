/*
 * Shows a filterable list of territories read from a territory data store, and switches between
 * three canned grid layouts based on the chosen view type. Setting ViewType clears the active
 * canned configurations, registers the one for the chosen mode and makes it active. Assigning
 * DataStore moves the subscription to that store's DataTreeUpdatedEvent, so each tree update
 * reloads the list. GetData, the fit-on-map command and the refresh handler all read through the
 * store, so it must be set before they run. Disposal detaches the store and drops the
 * planning-session subscription.
 */
using DevExpress.Data;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using PresentationResources = Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources.ProjectResources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.DynamicLinq;
using Fenrario.Base.QueryExpressions;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels.Planning
{
    public class TerritoryListViewModel : EntityListViewModel<Territory>, IDropViewModel
    {
        /// <summary>
        /// Fixed keys for the two special layouts; the layout builders use them to find persisted
        /// configurations and to key freshly built ones.
        /// </summary>
        public static readonly Guid AssignWorkersAndEquipmentViewKey = new Guid("1ae30633-20d6-4f13-9e89-951fc7f495b4");
        public static readonly Guid DepotPlanningViewKey = new Guid("60bfd3c6-4a9a-43ff-af0e-401460349752");
        public enum TerritoryListViewType
        {
            Default,
            AssignWorkersAndEquipment,
            DepotPlanning
        }

        public event EventHandler ActiveViewConfigurationChanging;
        private TerritoryListViewType _viewType; 
        public TerritoryListViewType ViewType
        {
            get
            {
                return _viewType;
            }

            set
            {
                _viewType = value;
                OnPropertyChanged(nameof(ViewType));

                // Create a specialized canned view configurations for the list view.
                ClearActiveCannedViewConfigurations();
                // Each branch registers its canned configuration before selecting it, because
                // First throws when no entry with that identifier is in ActiveViewConfigurations.
                // Worker/equipment mode passes restoreDefaults true, so it is rebuilt from
                // descriptors on every switch. Depot planning uses the default false, so a
                // persisted layout is reused when one exists.
                if (_viewType == TerritoryListViewType.AssignWorkersAndEquipment)
                {
                    AddCannedViewConfiguration(AssignWorkersAndEquipmentViewKey,
                                               ProjectResources.WorkersAndEquipmentConfigTitle,
                                               GetAssignWorkersAndEquipmentViewConfiguration(true));
                    // The match is on Identifier against the resource title, not on the Guid key
                    // used for persistence.
                    ActiveViewConfiguration =
                        ActiveViewConfigurations.First(c => c.Identifier == ProjectResources.WorkersAndEquipmentConfigTitle);
                }
                else if (_viewType == TerritoryListViewType.DepotPlanning)
                {
                    AddCannedViewConfiguration(DepotPlanningViewKey,
                                               ProjectResources.DepotPlanningTerritoriesConfigTitle,
                                               GetDepotPlanningViewConfiguration());
                    ActiveViewConfiguration =
                        ActiveViewConfigurations.First(c => c.Identifier == ProjectResources.DepotPlanningTerritoriesConfigTitle);
                }
                else
                {
                    AddCannedViewConfiguration(DefaultViewConfigurationKey);
                    ActiveViewConfiguration =
                        GetDefaultCannedViewConfiguration();
                }
            }
        }

        public override EntityViewConfiguration<Territory> ActiveViewConfiguration
        {
            get
            {
                return base.ActiveViewConfiguration;
            }
            set
            {
                // The new configuration is passed as the sender, not this view model, so handlers
                // can inspect it before the base property stores it.
                if (ActiveViewConfigurationChanging != null)
                {
                    ActiveViewConfigurationChanging(value, new EventArgs());
                }
                base.ActiveViewConfiguration = value;
            }
        }

        public ITerritoryDataStore DataStore
        {
            get { return _dataStore; }
            set
            {
                // The old store is unsubscribed before it is replaced so it can no longer trigger
                // refreshes of this list; assigning null only detaches.
                if (_dataStore != null)
                {
                    _dataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>()
                        .Unsubscribe(HandleDataTreeUpdatedEvent);
                }

                _dataStore = value;

                if (_dataStore != null)
                {
                    _dataStore.LocalEventAggregator.GetEvent<DataTreeUpdatedEvent>().Subscribe(HandleDataTreeUpdatedEvent);
                }
            }
        }

		public ICommand FitOnMapCommand { get; set; }

        private ITerritoryDataStore _dataStore;
        private IEventAggregator _eventAggregator;
        private TerritoryContextMenuActions _contextMenuActions;

        public TerritoryListViewModel(IEntityDataService<Territory> entityDataService,
            TerritoryContextMenuActions contextMenuActions,
            ServerPersistableDataService serverPersistableDataService, 
            IEventAggregator eventAggregator,
            IUnityContainer container,
            CorePersistableSettings coreSettings,
            IUserMessageService userMessageService,
            ICustomLogger customLogger
            )
            : base(entityDataService, serverPersistableDataService, eventAggregator, container, coreSettings, userMessageService, customLogger)
        {
            _eventAggregator = eventAggregator;
            // Subscribed here and removed in OnDispose; the handler currently does nothing.
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Subscribe(HandlePlanningSessionContextChangedEvent);
            _contextMenuActions = contextMenuActions;
            // Assigning ViewType here runs the setter, so the default canned configuration is
            // registered and active as soon as construction finishes.
            ViewType = TerritoryListViewType.Default;
            // The command parameter chooses between fitting on a new map and fitting on the
            // current one.
            FitOnMapCommand = new DelegateCommandEx<bool>(FitOnMapExecute, FitOnMapCanExecute, customLogger, false);
        }

        protected override DataLoadResult GetData()
        {
            var result = new DataLoadResult {entities = new List<Territory>()};

            // When query expressions exist, they are wrapped in one AndExpression and applied as a
            // Where over the in-memory territory list. A null or empty set returns every territory
            // unfiltered.
            var qe = GetQueryExpressions();
            if (qe != null && qe.Any())
            {
                result.entities.AddRange(GetTerritories().AsQueryable().Where(new AndExpression() { Expressions = qe }));
            }
            else
            {
                result.entities.AddRange(GetTerritories());
            }

            return result;
        }

        protected override void OnDispose()
        {
            base.OnDispose();
            // Going through the property setter, rather than the field, unsubscribes from the
            // store's tree-updated event.
            DataStore = null;
            _eventAggregator.GetEvent<PlanningSessionContextChangedEvent>().Unsubscribe(HandlePlanningSessionContextChangedEvent);
        }

        private void HandlePlanningSessionContextChangedEvent(object o)
        {
        }

        /// <summary>
        /// viewConfig is created only to obtain its descriptor list. That list must be a
        /// TerritoryPropertyDescriptorList for the column formatting call to work.
        /// </summary>
        private EntityViewConfiguration<Territory> GetAssignWorkersAndEquipmentViewConfiguration(bool restoreDefaults = false)
        {
            var viewConfig = new EntityViewConfiguration<Territory>();
            var entityViewConfig =
                PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == AssignWorkersAndEquipmentViewKey);

            var entityDescriptorList = viewConfig.EntityPropertyDescriptorList as TerritoryPropertyDescriptorList;
            entityDescriptorList.FormatWorkersAndEquipmentColumns();

            // The non-short-circuit | evaluates both operands. A fresh canned configuration is
            // built when nothing is persisted under the key or when defaults are requested;
            // otherwise the persisted one is returned. In both cases AllowColumnSetup is set to
            // false here.
            var cfg = entityViewConfig == null | restoreDefaults ? 
                ViewConfigurationTool.BuildCannedViewConfiguration(AssignWorkersAndEquipmentViewKey,
                                                                       ProjectResources.WorkersAndEquipmentConfigTitle,
                                                                       entityDescriptorList)
                                         : entityViewConfig;

            cfg.AllowColumnSetup = false;
            return cfg;
        }

        private EntityViewConfiguration<Territory> GetDepotPlanningViewConfiguration(bool restoreDefaults = false)
        {
            var viewConfig = new EntityViewConfiguration<Territory>();
            var entityViewConfig =
                PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == DepotPlanningViewKey);

            // Same pattern as the worker/equipment layout, but with depot-planning columns, and
            // column setup left enabled.
            var entityDescriptorList = viewConfig.EntityPropertyDescriptorList as TerritoryPropertyDescriptorList;
            entityDescriptorList.FormatDepotPlanningColumns();

            var cfg = entityViewConfig == null | restoreDefaults ?
                ViewConfigurationTool.BuildCannedViewConfiguration(DepotPlanningViewKey,
                                                                       ProjectResources.DepotPlanningTerritoriesConfigTitle,
                                                                       entityDescriptorList)
                                         : entityViewConfig;

            cfg.AllowColumnSetup = true;
            return cfg;

        }

        private bool FitOnMapCanExecute(bool fitInNewMap)
        {
            // Enabled only when at least one row is selected; the map choice does not affect
            // availability.
            return SelectedItems.Count > 0;
        }

        private void FitOnMapExecute(bool fitInNewMap)
        {
            var routes = SelectedItems;
            // The preview event is always published first, followed by exactly one of the two
            // request events. All three carry the same selection.
            DataStore.LocalEventAggregator.GetEvent<PreviewRequestFitOnMapEvent>().Publish(routes);

            if (fitInNewMap)
                DataStore.LocalEventAggregator.GetEvent<RequestFitOnNewMapEvent>().Publish(routes);
            else
                DataStore.LocalEventAggregator.GetEvent<RequestFitOnMapEvent>().Publish(routes);
        }

        private List<Territory> GetTerritories()
        {
            // Materialized into a list so filtering and adding work on a snapshot of the store's
            // territories.
            return DataStore.GetAllTerritories().ToList();
        }

        private void HandleDataTreeUpdatedEvent(object o)
        {
            // Each tree update reloads the list through GetData.
            Refresh(true);
        }

        protected override void DeleteSelectedItemsExecute()
        {
            // The context menu actions receive a copied list of targets before the delete command
            // runs, so they know which territories to act on.
            _contextMenuActions.SetTargetEntities(SelectedItems.ToList());
            _contextMenuActions.DeleteEntitiesCommand.Execute(SelectedItems);
        }

        protected override void RestoreViewExecute(object obj)
        {
            var viewToRestore = obj as EntityViewConfiguration<Territory>; 
            // Proceeds only when obj is a territory view configuration and the user answers Yes.
            // The prompt appends the configuration's string form after a blank line.
            if (viewToRestore != null && UserMessageService.AskQuestion(PresentationResources.RestoreDefaultEntityViewConfigurationMessage 
                + "\r\n\r\n" + viewToRestore, PresentationResources.RestoreEntityViewConfigurationCaption) == MessageBoxResult.Yes)
            {
                var entityViewConfig = new EntityViewConfiguration<Territory> ();
                // For the two special modes, the layout to restore is chosen by the current
                // ViewType rather than by obj, and is rebuilt from defaults. In default mode it is
                // rebuilt from the key and name of the configuration passed in. The result is then
                // saved.
                if(ViewType == TerritoryListViewType.AssignWorkersAndEquipment)
                {
                    entityViewConfig = GetAssignWorkersAndEquipmentViewConfiguration(true);                  
                }
                else if (ViewType == TerritoryListViewType.DepotPlanning)
                {
                    entityViewConfig = GetDepotPlanningViewConfiguration(true);
                }
                else
                {
                    entityViewConfig = BuildCannedViewConfiguration(viewToRestore.Key, viewToRestore.Name);
                }
                SaveViewConfiguration(entityViewConfig);
            }
        }
    }
}
