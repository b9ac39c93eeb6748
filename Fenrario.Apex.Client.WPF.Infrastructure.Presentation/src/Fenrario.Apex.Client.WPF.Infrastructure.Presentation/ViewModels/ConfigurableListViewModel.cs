/*
 * Keeps a per-user collection of list view configurations (filter expressions, sorting details,
 * column setup), folds the shared copies stored on the server into it, and decides which one is
 * active. The constructor loads the user's saved collection, merges in the shared configurations,
 * and picks a starting configuration. It prefers the one assigned to the current primary
 * enterprise view, then falls back to the last one selected. Assigning ActiveViewConfiguration
 * refreshes the title and WorkingViewConfiguration and then raises change events. The commands
 * open an editor on a deep copy, and SaveViewConfiguration writes the result to the temporary
 * list, the user collection or the shared server store. Before most writes,
 * SharedViewConfigurationIsLatest checks whether a shared configuration has gone stale, and
 * aggregator events keep the collection and the active selection in step with server changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Unity;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EnterpriseViews;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Base.DynamicLinq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    /// <summary>
    /// A ViewModel for lists of data object which also have the ability to be filtered, sorted, and also 
    /// formatted using an <see cref="EntityViewConfiguration{T}" />.
    /// </summary>
    /// <typeparam name="T">The type of object represented by the list.</typeparam>
    public abstract class ConfigurableListViewModel<T> : BaseListViewModel<T>, IConfigurableListViewModel<T>
    {
        #region Fields

        /// <summary>
        /// Keys of canned configurations that ActiveViewConfigurations lists first, in the order
        /// they were added. AddCannedViewConfiguration adds each key only once, and
        /// ClearActiveCannedViewConfigurations empties the list.
        /// </summary>
        protected readonly List<Guid> ActiveCannedViewConfigurationKeys = new List<Guid>();
        /// <summary>
        /// Temporary configurations live only in memory and are never written to the user
        /// collection or the server. AddTemporaryViewConfiguration appends to this list, while
        /// saving a temporary configuration replaces the whole list with that one entry.
        /// </summary>
        protected readonly List<EntityViewConfiguration<T>> TemporaryViewConfigurations = new List<EntityViewConfiguration<T>>();

        protected ServerPersistableDataService ServerPersistableDataService;

        private readonly ICustomLogger _customLogger;
        private EntityViewConfiguration<T> _activeViewConfiguration;
        private readonly ConfigurableListViewSettings _viewSettings;

        /// <summary>
        /// Source of the current primary enterprise view identifier. It is read with
        /// null-conditional access, so lookups tolerate it being null.
        /// </summary>
        private PrimaryEnterpriseViewManagerSettings _settings;
        /// <summary>
        /// Cache of the filtered, initialized shared configurations. GetSharedViewConfigurations
        /// fills it on first use and again whenever a refresh is requested.
        /// </summary>
        private List<EntityViewConfiguration<T>> _sharedViewConfigurations;

        #endregion

        #region Constructors

        /// <summary>
        /// Construction order matters. The user collection must exist before
        /// UpdateSharedViewConfigurations merges into it, and _settings must be set before the
        /// active configuration is chosen from the primary enterprise view.
        /// RetrieveAndFilterViewConfigurations is virtual and called here, so an override runs
        /// before any derived constructor body and cannot rely on fields that body sets.
        /// </summary>
        public ConfigurableListViewModel(
            ServerPersistableDataService serverPersistableDataService,
            IEventAggregator eventAggregator,
            IUnityContainer container,
            ITitleViewModel titleInfo,
            CorePersistableSettings coreSettings,
            IUserMessageService userMessageService,
            ICustomLogger customLogger)
            : base(titleInfo)
        {
            BaseTitle = titleInfo.Title;

            Container = container;
            ServerPersistableDataService = serverPersistableDataService;

            UserMessageService = userMessageService;
            EventAggregator = eventAggregator;
            _customLogger = customLogger;
            _customLogger.SetLoggerName(GetType());

            // Loads the user's saved collection stored under the name "Default" for this
            // configuration type.
            var entityViewConfigurations = serverPersistableDataService.RetrieveUserPersistableData<EntityViewConfigurationCollection<T>>("Default");

            entityViewConfigurations = RetrieveAndFilterViewConfigurations(entityViewConfigurations, ServerPersistableDataService);

            PersistedViewConfigurations = entityViewConfigurations;
            PersistedViewConfigurations.Initialize();
            // Replaces stale shared entries, adds new ones and drops shared entries the server no
            // longer has. It also removes duplicate canned overrides, so the lookups below see a
            // merged collection.
            UpdateSharedViewConfigurations();

            var presentationPersistableSettings = CommonServiceLocator.ServiceLocator.Current.GetInstance<PresentationPersistableSettings>();
            _settings = presentationPersistableSettings.PrimaryEnterpriseViewManagerSettings;
            _viewSettings = coreSettings.ConfigurableViewSettings;

            // The setter ignores null, so when no configuration is assigned to the current primary
            // enterprise view the field stays null and the saved-selection fallback below is
            // tried.
            ActiveViewConfiguration = GetViewConfigurationFromPrimaryView(CurrentPrimaryEnterpriseView);
            if (ActiveViewConfiguration == null)
            {
                // load in from user settings in case they overrode PEV
                Guid? userOverriddenKey = _viewSettings.GetLastSelectedConfigurationKey(GetType());
                // The saved key may belong either to a canned view or to a configuration that
                // overrides it. A match on CannedOverrideKey is tried first, so a shared override
                // wins over the canned view that carries the same Key. If neither matches, the
                // active configuration stays null.
                if (userOverriddenKey != null)
                {
                    EntityViewConfiguration<T> lastView = PersistedViewConfigurations.Items.FirstOrDefault(v => v.CannedOverrideKey == userOverriddenKey);
                    if (lastView != null)
                        ActiveViewConfiguration = lastView;
                    else
                        ActiveViewConfiguration = PersistedViewConfigurations.Items.FirstOrDefault(vc => vc.Key == userOverriddenKey);
                }
            }

            // Initialize commands.
            NewViewCommand = new DelegateCommandEx(NewViewExecute, NewViewCanExecute, _customLogger);
            // Clone, edit, delete and restore receive the configuration as the command parameter,
            // while the new-view command takes no parameter.
            CloneViewCommand = new DelegateCommandEx(CloneViewExecute, CloneViewCanExecute, _customLogger);
            EditViewCommand = new DelegateCommandEx(EditViewExecute, EditViewCommandCanExecute, _customLogger);
            DeleteViewCommand = new DelegateCommandEx(DeleteViewExecute, DeleteViewCommandCanExecute, _customLogger, true);
            RestoreViewCommand = new DelegateCommandEx(RestoreViewExecute, RestoreViewCommandCanExecute, _customLogger, true);

            // Updates and creations of server data share one handler, while deletions only remove
            // entries. OnDispose unsubscribes each of these handlers.
            EventAggregator.GetEvent<EntityViewConfigurationsUpdated<T>>().Subscribe(HandleEntityViewConfigurationsUpdated);
            EventAggregator.GetEvent<EntitiesCreatedEvent<ServerPersistableData>>().Subscribe(ServerPersistableDataUpdatedHandler);
            EventAggregator.GetEvent<EntitiesDeletedEvent<ServerPersistableData>>().Subscribe(ServerPersistableDataDeletedHandler);
            EventAggregator.GetEvent<EntitiesUpdatedEvent<ServerPersistableData>>().Subscribe(ServerPersistableDataUpdatedHandler);
            EventAggregator.GetEvent<PrimaryEnterpriseViewChangedEvent>().Subscribe(HandlePrimaryEnterpriseViewChanged);

            AutomaticallySaveViewConfigurations = true;
        }

        /// <summary>
        /// Empty virtual hook that derived view models may override.
        /// </summary>
        public virtual void Initialize()
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Supplied by each derived view model. GetDefaultCannedViewConfiguration matches it
        /// against both CannedOverrideKey and Key.
        /// </summary>
        protected abstract Guid DefaultViewConfigurationKey { get; }

        protected IUnityContainer Container { get; private set; }
        protected IUserMessageService UserMessageService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected ICustomLogger CustomLogger { get { return _customLogger; } }

        /// <summary>
        /// Plain title taken from the constructor's title info. SetTitleInfo shows it alone or
        /// formats it together with the active configuration's name.
        /// </summary>
        protected string BaseTitle { get; set; }

        /// <summary>
        /// Gets or sets the view configurations that were persisted to the database.
        /// </summary>
        /// <value>The persisted view configurations.</value>
        public EntityViewConfigurationCollection<T> PersistedViewConfigurations { get; protected set; }
        public ICommand NewViewCommand { get; private set; }
        public ICommand CloneViewCommand { get; private set; }
        public ICommand SaveViewCommand { get; private set; }
        public ICommand EditViewCommand { get; private set; }
        public ICommand DeleteViewCommand { get; private set; }
        public ICommand RestoreViewCommand { get; private set; }
        protected EntityViewConfiguration<T> ViewConfigurationFromCurrentPrimaryView
        {
            // Each read goes through CurrentPrimaryEnterpriseView, which fetches primary
            // enterprise views from the server, so the result is never cached.
            get { return GetViewConfigurationFromPrimaryView(CurrentPrimaryEnterpriseView); }
        }

        /// <summary>
        /// Builds a new list on every read. It holds the names of persisted configurations that are
        /// neither default-not-shared nor temporary, and the editor receives it as RestrictedNames.
        /// </summary>
        protected List<string> _restrictedConfigurationNames
        {
            get
            {
                List<string> ret = new List<string>();
                foreach (EntityViewConfiguration<T> vc in PersistedViewConfigurations.Items)
                {
                    if (!vc.IsDefaultNotShared && !vc.IsTemporary)
                        ret.Add(vc.Name);
                }
                return ret;
            }
        }

        /// <summary>
        /// The first call, or any call with refreshFromServer set, fetches every shared
        /// configuration of this type, applies the FilterViewConfigurations hook and initializes
        /// each one. Later calls return the cached list, which may be older than the server copy.
        /// SaveViewConfiguration passes true when it needs the current server state.
        /// </summary>
        protected List<EntityViewConfiguration<T>> GetSharedViewConfigurations(bool refreshFromServer = false)
        {
            if (_sharedViewConfigurations == null || refreshFromServer)
            {
                List<EntityViewConfiguration<T>> configs = ServerPersistableDataService.RetrieveAllSharedPersistableData<EntityViewConfiguration<T>>();
                configs = FilterViewConfigurations(configs).ToList();

                foreach (EntityViewConfiguration<T> c in configs)
                {
                    c.Initialize();
                }

                _sharedViewConfigurations = configs;
            }

            return _sharedViewConfigurations;
        }

        /// <summary>
        /// Returns null when no identifier is set or the settings hold no primary enterprise views.
        /// Otherwise it fetches every shared primary enterprise view from the server on each read
        /// and returns the first whose Identifier matches, or null if none does.
        /// </summary>
        protected PrimaryEnterpriseView CurrentPrimaryEnterpriseView
        {
            get
            {
                string currentPEV = _settings?.CurrentPrimaryEnterpriseViewIdentifier;
                if (String.IsNullOrEmpty(currentPEV) || _settings.PrimaryEnterpriseViews == null)
                    return null;

                return ServerPersistableDataService.RetrieveAllSharedPersistableData<PrimaryEnterpriseView>().FirstOrDefault(p => p.Identifier.Equals(currentPEV));
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// When a source configuration is given, it is first offered to SyncViewConfiguration
        /// handlers if it is the active one, then deep-copied. Without a source, the copy comes
        /// from the active configuration, or from a freshly defaulted configuration when none is
        /// active, and the handlers are then given that copy. Either way the copy is reset to an
        /// unnamed, private, non-default configuration with no server identity and a new Key, so
        /// saving it creates a separate entry rather than overwriting the source.
        /// </summary>
        protected virtual void OpenNewViewConfigurationView(EntityViewConfiguration<T> newViewConfiguration, bool allowFilterSetup = true, bool allowColumnSetup = true, bool allowSortingSetup = true)
        {
            var newViewContent = Container.Resolve<IEntityViewConfigurationView<T>>();
            if (newViewConfiguration != null)
            {
                // Handlers receive the live active instance as the sender before it is copied, so
                // changes they make to it are carried into the copy.
                if (ActiveViewConfiguration.Equals(newViewConfiguration))
                    if (SyncViewConfiguration != null)
                        SyncViewConfiguration(newViewConfiguration, new EventArgs());
                newViewConfiguration = newViewConfiguration.DeepCopy();
            }
            else
            {
                if (ActiveViewConfiguration != null)
                    newViewConfiguration = ActiveViewConfiguration.DeepCopy();
                else
                {
                    newViewConfiguration = new EntityViewConfiguration<T>();
                    newViewConfiguration.SetDefaults();
                    newViewConfiguration.Initialize();
                }
                if (SyncViewConfiguration != null)
                    SyncViewConfiguration(newViewConfiguration, new EventArgs());
            }
            newViewConfiguration.Name = String.Empty;
            newViewConfiguration.IsDefault = false;
            newViewConfiguration.IsShared = false;
            newViewConfiguration.DomainInstance = null;
            newViewConfiguration.Identifier = null;
            newViewConfiguration.AllowColumnSetup = allowColumnSetup;
            newViewConfiguration.AllowFilterSetup = allowFilterSetup;
            newViewConfiguration.AllowSortingSetup = allowSortingSetup;
            newViewConfiguration.CannedOverrideKey = null;
            // A new Guid keeps the copy from matching the source through the Key comparisons used
            // elsewhere, for example in UpdateSharedViewConfigurations and
            // SharedViewConfigurationIsLatest.
            newViewConfiguration.Key = Guid.NewGuid();

            PrepareViewConfigurationViewModelForEditing(newViewContent.ViewModel);
            newViewContent.ViewModel.ViewConfiguration = newViewConfiguration;
            newViewContent.ViewModel.RestrictedNames = _restrictedConfigurationNames;
            
            RegionTool.AddView(newViewContent);
            // IsConfigurationSaved is read as soon as AddView returns. Only when it is true does
            // the edited configuration go through SaveViewConfiguration, which also makes it
            // active.
            if (newViewContent.ViewModel.IsConfigurationSaved)
            {
                SaveViewConfiguration(newViewContent.ViewModel.ViewConfiguration);
            }
        }

        protected virtual void PrepareViewConfigurationViewModelForEditing(IEntityViewConfigurationViewModel<T> entityViewConfigurationViewModel)
        {
        }

        /// <summary>
        /// Builds a canned configuration for the given key, using the default caption when no name
        /// is given.
        /// </summary>
        protected virtual EntityViewConfiguration<T> BuildCannedViewConfiguration(Guid key, string name = null)
        {
            if (name == null)
                name = Resources.ProjectResources.DefaultViewConfigurationCaption;

            return ViewConfigurationTool.BuildCannedViewConfiguration<T>(key, name);
        }

        protected void ClearActiveCannedViewConfigurations()
        {
            ActiveCannedViewConfigurationKeys.Clear();
            // Raising the change for ActiveViewConfigurations lets bound lists re-read the getter,
            // which now lists no canned entries first.
            OnPropertyChanged("ActiveViewConfigurations");
        }

        /// <summary>
        /// Stores the active configuration's Key under this runtime type. The constructor and
        /// LastUsedViewConfigurationKey read it back under the same type.
        /// </summary>
        protected override void SavePersistableSettings()
        {
            if (ActiveViewConfiguration != null)
            {
                _viewSettings.SaveLastSelectedConfigurationKey(GetType(), ActiveViewConfiguration.Key);
            }
            base.SavePersistableSettings();
        }

        protected virtual void FireActiveViewConfigurationChanged()
        {
            if (ActiveViewConfigurationChanged != null)
                ActiveViewConfigurationChanged(this, new EventArgs());
        }

        /// <summary>
        /// Default and temporary configurations leave the title as BaseTitle. Any other
        /// configuration's ToString text is combined with BaseTitle through the
        /// ConcatenatedTitlesFormat resource. The method requires a non-null active configuration.
        /// </summary>
        protected virtual void SetTitleInfo()
        {
            if (ActiveViewConfiguration.IsDefault || ActiveViewConfiguration.IsTemporary)
                TitleInfo.Title = BaseTitle;
            else
                TitleInfo.Title = string.Format(Resources.ProjectResources.ConcatenatedTitlesFormat, BaseTitle, ActiveViewConfiguration.ToString());
        }

        /// <summary>
        /// Empty hook called on a restored configuration just before it is saved or put back in the
        /// collection. On the shared restore path the value passed in may be null.
        /// </summary>
        protected virtual void UpdateRestoredViewConfigurationPriorToSaving(EntityViewConfiguration<T> entityViewConfiguration)
        {
        }

        /// <summary>
        /// Retrieves the user's persisted EntityViewConfigurations for this view, and filters based upon whether the tab has rights in the PrimaryEnterpriseView
        /// </summary>
        /// <param name="entityViewConfigurationCollection">user persisted view configurations</param>
        /// <param name="serverPersistableDataService">serverPersistableDataService</param>
        /// <returns>the user's persisted EntityViewConfigurations for this view</returns>
        protected virtual EntityViewConfigurationCollection<T> RetrieveAndFilterViewConfigurations(EntityViewConfigurationCollection<T> entityViewConfigurationCollection, Fenrario.Apex.Client.WPF.Infrastructure.Services.ServerPersistableDataService serverPersistableDataService)
        {
            // Default hook returns the loaded collection unchanged. Overrides can filter what the
            // constructor keeps.
            return entityViewConfigurationCollection;
        }

        /// <summary>
        /// Default hook returns the shared configurations unchanged. GetSharedViewConfigurations
        /// applies it before caching.
        /// </summary>
        protected virtual IEnumerable<EntityViewConfiguration<T>> FilterViewConfigurations(IEnumerable<EntityViewConfiguration<T>> entityViewConfigurations)
        {
            return entityViewConfigurations;
        }

        /// <summary>
        /// True only when the primary enterprise view and its key list are both present and the
        /// list contains the configuration's DomainInstance.EntityKey. Callers check DomainInstance
        /// for null first, because this method reads it directly.
        /// </summary>
        private bool IsAssignedToCurrentPrimaryEnterpriseView(EntityViewConfiguration<T> view, PrimaryEnterpriseView pev)
        {
            if (pev != null && pev.PrimaryEnterpriseViewConfigurationViewEntityKeys != null && pev.PrimaryEnterpriseViewConfigurationViewEntityKeys.Contains(view.DomainInstance.EntityKey))
                return true;
            return false;
        }

        /// <summary>
        /// Creates WorkingViewConfiguration with defaults on first use. After that it reuses the
        /// same instance and only replaces its expressions and sorting details with those of the
        /// active configuration. The active configuration must not be null. A null expression list
        /// is logged and leaves the working expressions empty.
        /// </summary>
        protected void BuildWorkingView()
        {
            if (WorkingViewConfiguration == null)
            {
                WorkingViewConfiguration = new EntityViewConfiguration<T>();
                WorkingViewConfiguration.SetDefaults();
                WorkingViewConfiguration.Initialize();
            }

            WorkingViewConfiguration.Expressions.Clear();
            WorkingViewConfiguration.SortingDetails.Clear();
            if (ActiveViewConfiguration.Expressions != null)
                WorkingViewConfiguration.Expressions.AddRange(ActiveViewConfiguration.Expressions);
            else
                _customLogger.LogWarning("ActiveViewConfiguration.Expressions was found to be null in BuildWorkingView.");

            foreach (SortingDetail sortingDetail in ActiveViewConfiguration.SortingDetails)
                WorkingViewConfiguration.SortingDetails.Add(sortingDetail);
        }

        /// <summary>
        /// Opens the new-configuration editor pre-filled from the given configuration, with filter,
        /// column and sorting setup all allowed.
        /// </summary>
        protected virtual void CloneViewExecute(object obj)
        {
            EntityViewConfiguration<T> viewConfiguration = obj as EntityViewConfiguration<T>;
            if (viewConfiguration != null)
                OpenNewViewConfigurationView(viewConfiguration, true, true, true);
        }

        /// <summary>
        /// Cloning is refused for anything that is not a configuration, and for temporary
        /// configurations.
        /// </summary>
        private bool CloneViewCanExecute(object obj)
        {
            var viewConfiguration = obj as EntityViewConfiguration<T>;
            if (viewConfiguration != null && !viewConfiguration.IsTemporary)
                return true;
            return false;
        }

        /// <summary>
        /// Opens the editor on a copy of the active configuration, or on a defaulted configuration
        /// when none is active.
        /// </summary>
        private void NewViewExecute()
        {
            OpenNewViewConfigurationView(null, true, true, true);
        }

        private bool NewViewCanExecute()
        {
            return true;
        }

        /// <summary>
        /// Lets SyncViewConfiguration handlers update the given configuration, but only when it
        /// equals the active one.
        /// </summary>
        protected void SyncViewConfigurationIfActive(EntityViewConfiguration<T> viewConfiguration)
        {
            if (ActiveViewConfiguration.Equals(viewConfiguration) && SyncViewConfiguration != null)
                SyncViewConfiguration(viewConfiguration, new EventArgs());
        }

        /// <summary>
        /// The editor works on a deep copy, so the live configuration is unchanged until the copy
        /// is saved and made active. Before the editor opens, SharedViewConfigurationIsLatest
        /// compares the copy with the server. If the shared original was deleted or changed, the
        /// collection and the active selection are updated there, and the edit is abandoned without
        /// opening anything.
        /// </summary>
        protected virtual void EditViewExecute(object obj)
        {
            var viewConfiguration = obj as EntityViewConfiguration<T>;
            if (viewConfiguration != null)
            {
                if (ActiveViewConfiguration.Equals(viewConfiguration))
                    if (SyncViewConfiguration != null)
                        SyncViewConfiguration(viewConfiguration, new EventArgs());

                // Do deep copy because we do not want to affect current view configuration.
                viewConfiguration = viewConfiguration.DeepCopy();

                PrepareViewConfigurationForEditing(viewConfiguration);

                if (!SharedViewConfigurationIsLatest(viewConfiguration))
                    return;

                // Add setup view.
                var editViewContent = Container.Resolve<IEntityViewConfigurationView<T>>();
                editViewContent.ViewModel.ViewConfiguration = viewConfiguration;
                // Temporary configurations may stay unnamed, while every other configuration must
                // have a name.
                editViewContent.ViewModel.IsNameRequired = !viewConfiguration.IsTemporary;

                editViewContent.ViewModel.RestrictedNames = _restrictedConfigurationNames;
                // The configuration's own name is removed from the list, so keeping its current
                // name is not rejected. Because _restrictedConfigurationNames builds a new list on
                // each read, this removal never touches PersistedViewConfigurations.
                editViewContent.ViewModel.RestrictedNames.Remove(viewConfiguration.Name);

                PrepareViewConfigurationViewModelForEditing(editViewContent.ViewModel);

                // The flag is cleared after the view model has been filled, so the setup done
                // above does not count as unsaved changes.
                if (editViewContent.ViewModel is EditableViewModel)
                    ((EditableViewModel)editViewContent.ViewModel).HasUnsavedChanges = false;

                // If the editor turned a temporary configuration into a non-temporary one, the
                // result gets a new Key. That way it is stored as a new configuration rather than
                // under the temporary one's key.
                bool wasTemporary = viewConfiguration.IsTemporary;
                RegionTool.AddView(editViewContent);
                if (wasTemporary && !viewConfiguration.IsTemporary)
                    viewConfiguration.Key = Guid.NewGuid();

                if (editViewContent.ViewModel.IsConfigurationSaved)
                {
                    SaveViewConfiguration(viewConfiguration);
                }
            }
        }

        protected virtual void PrepareViewConfigurationForEditing(EntityViewConfiguration<T> viewConfiguration)
        {
        }

        /// <summary>
        /// A default configuration that allows neither column nor sorting setup cannot be edited. A
        /// shared configuration can be edited only with the ModifySharedViews permission, while a
        /// private one always can.
        /// </summary>
        private bool EditViewCommandCanExecute(object obj)
        {
            var viewConfiguration = obj as EntityViewConfiguration<T>;
            if (viewConfiguration != null)
            {
                if (viewConfiguration.IsDefault && !viewConfiguration.AllowColumnSetup && !viewConfiguration.AllowSortingSetup)
                    return false;
                return !viewConfiguration.IsShared || (UserPermissions.Current.HasPermission(Permission.ModifySharedViews));
            }
            return false;
        }

        /// <summary>
        /// Routes a saved configuration by its kind. A temporary configuration replaces the
        /// temporary list. A private one is put in the user collection, and if it was previously
        /// shared its server copy is deleted first. A shared one is written to the server and its
        /// links to primary enterprise views are updated. Whatever the route, the configuration
        /// then becomes active. Stale shared data stops the save early, and no active change is
        /// made in that case.
        /// </summary>
        protected virtual void SaveViewConfiguration(EntityViewConfiguration<T> viewConfiguration)
        {
            EntityViewConfiguration<T> upToDateSharedView;
            if (!viewConfiguration.IsTemporary) //temporary customer view is only stored in memory
            {
                if (!SharedViewConfigurationIsLatest(viewConfiguration))
                    return;

                if (!viewConfiguration.IsShared)
                {
                    // Reads the shared list fresh from the server, because the cached copy may not
                    // show whether this configuration is still shared.
                    List<EntityViewConfiguration<T>> sharedViewConfigs = GetSharedViewConfigurations(true); // retrieve latest version

                    #region Remove from shared if is shared
                    // A private configuration that still appears among the shared ones is being
                    // unshared. Its links to primary enterprise views are removed, and then its
                    // server copy is deleted.
                    if (sharedViewConfigs.Contains(viewConfiguration))
                    {
                        // remove from PrimaryEnterpriseViews
                        if (viewConfiguration.DomainInstance != null)
                            RemoveViewConfigurationReferencesFromPrimaryEnterpriseViews(viewConfiguration.DomainInstance.EntityKey);

                        // delete from shared
                        ServerPersistableDataService.Delete(sharedViewConfigs.FirstOrDefault(v => v.Key == viewConfiguration.Key));
                        // Re-reads the shared list after the delete. If the configuration is still
                        // present, the delete did not take effect and the save stops without
                        // changing the user collection.
                        sharedViewConfigs = GetSharedViewConfigurations(true); //refresh
                        if (sharedViewConfigs.Contains(viewConfiguration)) //couldnt delete (assigned)
                            return;

                        viewConfiguration.DomainInstance = null;
                    }
                    #endregion

                    // Replaces the existing entry in place, matched by Equals, so its position in
                    // the collection is kept. Otherwise the configuration is appended.
                    if (PersistedViewConfigurations.Items.Contains(viewConfiguration))
                    {
                        int persistedIndex = PersistedViewConfigurations.Items.IndexOf(viewConfiguration);
                        PersistedViewConfigurations.Items[persistedIndex] = viewConfiguration;
                    }
                    else
                        PersistedViewConfigurations.Items.Add(viewConfiguration);

                    // user shared items
                    EventAggregator.GetEvent<SavePersistableDataEvent>().Publish(PersistedViewConfigurations);
                }
                else
                {
                    // Shared configurations are written to the server store instead of the user
                    // collection.
                    ServerPersistableDataService.Save(viewConfiguration);

                    // Blocks the calling thread for 50 milliseconds before the saved record is
                    // read back.
                    Thread.Sleep(50); //let the server think

                    // Reads back the server's copy by Identifier. The primary enterprise view
                    // links below use that copy's DomainInstance, not the local instance's.
                    EntityViewConfiguration<T> tmpLatest = ServerPersistableDataService.RetrieveSharedPersistableData<EntityViewConfiguration<T>>(viewConfiguration.Identifier);
                    if (viewConfiguration.AssignedPrimaryEnterpriseViews != null && viewConfiguration.UnassignedPrimaryEnterpriseViews != null && viewConfiguration.IsEnterpriseDefault)
                        SaveViewConfigurationIntoPrimaryEnterpriseView(tmpLatest, viewConfiguration.AssignedPrimaryEnterpriseViews, viewConfiguration.UnassignedPrimaryEnterpriseViews);

                    // When the server copy is not an enterprise default, its EntityKey is removed
                    // from every primary enterprise view that lists it.
                    if (!tmpLatest.IsEnterpriseDefault) //was voted off island, remove references in PEVs
                        RemoveViewConfigurationReferencesFromPrimaryEnterpriseViews(tmpLatest.DomainInstance.EntityKey);

                }
                // Subscribers, including this instance's HandleEntityViewConfigurationsUpdated,
                // reselect their active configuration by position in the collection.
                EventAggregator.GetEvent<EntityViewConfigurationsUpdated<T>>().Publish(null);
            }
            else
            {
                TemporaryViewConfigurations.Clear();
                TemporaryViewConfigurations.Add(viewConfiguration);
            }

            // This step runs for every kind of save, temporary ones included. When the server
            // holds a shared enterprise-default copy under the same Identifier, its DomainInstance
            // is copied onto the local configuration, so later version and EntityKey checks line
            // up with the server.
            upToDateSharedView = ServerPersistableDataService.RetrieveSharedPersistableData<EntityViewConfiguration<T>>(viewConfiguration.Identifier);
            if (upToDateSharedView != null && upToDateSharedView.IsShared && upToDateSharedView.IsEnterpriseDefault)
                viewConfiguration.DomainInstance = upToDateSharedView.DomainInstance;

            // The setter rebuilds the title and working view, and raises the change events.
            ActiveViewConfiguration = viewConfiguration; // Make the saved view configuration active.
            OnPropertyChanged("ActiveViewConfigurations");
            OnPropertyChanged("ActiveViewConfiguration");
        }

        /// <summary>
        /// Updates primary enterprise views on the server. Each view named in assigned gets the
        /// configuration's EntityKey, and each view named in unassigned loses it. Views are matched
        /// by Identifier, and names with no matching view are skipped. While a view is touched,
        /// keys that no longer match any server configuration are pruned from it.
        /// </summary>
        protected void SaveViewConfigurationIntoPrimaryEnterpriseView(EntityViewConfiguration<T> viewConfiguration, List<ClientSharedPreference> assigned, List<ClientSharedPreference> unassigned)
        {
            List<EntityViewConfiguration> serverViewConfigurations = ServerPersistableDataService.RetrieveAllSharedPersistableData<EntityViewConfiguration>();
            List<PrimaryEnterpriseView> pevs = ServerPersistableDataService.RetrieveAllSharedPersistableData<PrimaryEnterpriseView>();

            foreach (var entity in assigned)
            {
                var pev = pevs.Where(p => p.Identifier == entity.Identifier).FirstOrDefault();

                if (pev != null)
                {
                    // A missing key list is created empty, so there is nothing to prune.
                    if (pev.PrimaryEnterpriseViewConfigurationViewEntityKeys == null)
                        pev.PrimaryEnterpriseViewConfigurationViewEntityKeys = new List<long>();
                    else
                    {
                        List<long> toRemove = new List<long>();
                        foreach (long entityKey in pev.PrimaryEnterpriseViewConfigurationViewEntityKeys)
                        {
                            if (!ExistViewConfiguration(entityKey, serverViewConfigurations))
                                toRemove.Add(entityKey);
                        }

                        if (toRemove != null && toRemove.Count > 0)
                        {
                            foreach (var removeKey in toRemove)
                            {
                                pev.PrimaryEnterpriseViewConfigurationViewEntityKeys.Remove(removeKey);
                            }
                        }
                    }

                    // Saves the view only when the key had to be added. A view whose list was only
                    // pruned is not saved here.
                    if (!pev.PrimaryEnterpriseViewConfigurationViewEntityKeys.Contains(viewConfiguration.DomainInstance.EntityKey))
                    {
                        pev.PrimaryEnterpriseViewConfigurationViewEntityKeys.Add(viewConfiguration.DomainInstance.EntityKey);
                        ServerPersistableDataService.Save(pev);
                    }
                }
            }
            foreach (var entity in unassigned)
            {
                var pev = pevs.Where(p => p.Identifier == entity.Identifier).FirstOrDefault();

                // Views with no keys are skipped, since there is nothing to prune or remove.
                if (pev != null && pev.PrimaryEnterpriseViewConfigurationViewEntityKeys != null && pev.PrimaryEnterpriseViewConfigurationViewEntityKeys.Count > 0)
                {
                    List<long> toRemove = new List<long>();
                    foreach (long entityKey in pev.PrimaryEnterpriseViewConfigurationViewEntityKeys)
                    {
                        if (!ExistViewConfiguration(entityKey, serverViewConfigurations))
                            toRemove.Add(entityKey);
                    }

                    if (toRemove != null && toRemove.Count > 0)
                    {
                        foreach (var removeKey in toRemove)
                        {
                            pev.PrimaryEnterpriseViewConfigurationViewEntityKeys.Remove(removeKey);
                        }
                    }

                    // The view is saved only if it actually listed this configuration's key.
                    if (pev.PrimaryEnterpriseViewConfigurationViewEntityKeys.Contains(viewConfiguration.DomainInstance.EntityKey))
                    {
                        pev.PrimaryEnterpriseViewConfigurationViewEntityKeys.Remove(viewConfiguration.DomainInstance.EntityKey);
                        ServerPersistableDataService.Save(pev);
                    }
                }
            }
        }

        /// <summary>
        /// A null list counts as "exists", so nothing is pruned when the server list is missing.
        /// Otherwise it matches on DomainInstance.EntityKey.
        /// </summary>
        private bool ExistViewConfiguration(long viewConfigurationEntityKey, List<EntityViewConfiguration> viewConfigurations)
        {
            if (viewConfigurations == null)
                return true;

            return viewConfigurations.Where(p => p.DomainInstance.EntityKey == viewConfigurationEntityKey).FirstOrDefault() != null;
        }

        /// <summary>
        /// Temporary and default-not-shared configurations cannot be deleted. Shared ones need the
        /// ModifySharedViews permission, while private ones can always be deleted.
        /// </summary>
        private bool DeleteViewCommandCanExecute(object obj)
        {
            EntityViewConfiguration<T> viewConfiguration = obj as EntityViewConfiguration<T>;
            if (viewConfiguration != null)
            {
                if (viewConfiguration.IsTemporary || (viewConfiguration.IsDefaultNotShared))
                    return false;
                return !viewConfiguration.IsShared || (UserPermissions.Current.HasPermission(Permission.ModifySharedViews));
            }
            else
                return false;
        }

        /// <summary>
        /// Asks for confirmation, showing the configuration's text below the message. After a
        /// staleness check, a private configuration is removed from the user collection. A shared
        /// one is first unlinked from primary enterprise views and then deleted from the server.
        /// Publishing the update event makes subscribers reselect, and if the active configuration
        /// is gone they fall back to the default.
        /// </summary>
        protected virtual void DeleteViewExecute(object obj)
        {
            var viewConfiguration = obj as EntityViewConfiguration<T>;
            if (viewConfiguration != null)
            {
                string messageText = viewConfiguration.IsShared ? Resources.ProjectResources.DeleteSharedEntityViewConfigurationMessage : Resources.ProjectResources.DeleteEntityViewConfigurationMessage;

                if (UserMessageService.AskQuestion(messageText + "\r\n\r\n" + viewConfiguration, Resources.ProjectResources.DeleteEntityViewConfigurationCaption, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    if (!SharedViewConfigurationIsLatest(viewConfiguration))
                        return;

                    if (!viewConfiguration.IsShared)
                        PersistedViewConfigurations.Items.Remove(viewConfiguration);
                    else
                    {
                        RemoveViewConfigurationReferencesFromPrimaryEnterpriseViews(viewConfiguration.DomainInstance.EntityKey);
                        ServerPersistableDataService.Delete(viewConfiguration);
                    }

                    EventAggregator.GetEvent<EntityViewConfigurationsUpdated<T>>().Publish(null);
                }
            }
        }

        /// <summary>
        /// Fetches every primary enterprise view and saves only the ones whose key list actually
        /// contained this EntityKey. Nothing happens when the server returns no views.
        /// </summary>
        protected void RemoveViewConfigurationReferencesFromPrimaryEnterpriseViews(long viewConfigurationEntityKey)
        {
            List<PrimaryEnterpriseView> pevs = ServerPersistableDataService.RetrieveAllSharedPersistableData<PrimaryEnterpriseView>();
            if (pevs == null || pevs.Count == 0)
                return;

            foreach (PrimaryEnterpriseView pev in pevs)
            {
                if (pev.PrimaryEnterpriseViewConfigurationViewEntityKeys != null && pev.PrimaryEnterpriseViewConfigurationViewEntityKeys.Contains(viewConfigurationEntityKey))
                {
                    pev.PrimaryEnterpriseViewConfigurationViewEntityKeys.Remove(viewConfigurationEntityKey);
                    ServerPersistableDataService.Save(pev);
                }
            }
        }

        /// <summary>
        /// Restore is offered only for default or shared configurations that allow column or
        /// sorting setup.
        /// </summary>
        private bool RestoreViewCommandCanExecute(object obj)
        {
            EntityViewConfiguration<T> viewConfiguration = obj as EntityViewConfiguration<T>;
            return viewConfiguration != null
                && (viewConfiguration.IsDefault || viewConfiguration.IsShared)
                && (viewConfiguration.AllowColumnSetup || viewConfiguration.AllowSortingSetup);
        }

        /// <summary>
        /// A private default is rebuilt as a canned configuration with the same Key and name, then
        /// saved, which replaces the customized entry and makes it active. A shared configuration
        /// is taken from the cached shared list, not a fresh server read, by Key. If found, it
        /// replaces the local copy and, if the restored one was active, becomes active. If no
        /// shared copy matches, nothing is changed.
        /// </summary>
        protected virtual void RestoreViewExecute(object obj)
        {
            EntityViewConfiguration<T> viewConfiguration = obj as EntityViewConfiguration<T>;
            if (viewConfiguration != null)
            {
                string messageText = viewConfiguration.IsShared ? Resources.ProjectResources.RestoreSharedEntityViewConfigurationMessage : Resources.ProjectResources.RestoreDefaultEntityViewConfigurationMessage;
                if (UserMessageService.AskQuestion(messageText + "\r\n\r\n" + viewConfiguration, Resources.ProjectResources.RestoreEntityViewConfigurationCaption, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    EntityViewConfiguration<T> canned;
                    if (!viewConfiguration.IsShared)
                    {
                        canned = BuildCannedViewConfiguration(viewConfiguration.Key, viewConfiguration.Name);
                        UpdateRestoredViewConfigurationPriorToSaving(canned);
                        SaveViewConfiguration(canned);
                        return;
                    }
                    else
                    {
                        canned = GetSharedViewConfigurations().FirstOrDefault(v => v.Key == viewConfiguration.Key);
                        UpdateRestoredViewConfigurationPriorToSaving(canned);
                        if (canned != null)
                        {
                            if (PersistedViewConfigurations.Items.Contains(canned))
                            {
                                int persistedIndex = PersistedViewConfigurations.Items.IndexOf(canned);
                                PersistedViewConfigurations.Items[persistedIndex] = canned;
                            }
                            else
                                PersistedViewConfigurations.Items.Add(canned);

                            if (ActiveViewConfiguration.Equals(viewConfiguration))
                                ActiveViewConfiguration = canned;

                            // Runs the same reselection the update event would trigger, but only
                            // in this instance.
                            HandleEntityViewConfigurationsUpdated(null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The active configuration's position is found before the field is cleared. Clearing the
        /// field and raising the change event forces bindings to refresh even if the same object is
        /// chosen again. The configuration now at that position becomes active. For example, if the
        /// active configuration sat at index 3 and a handler replaced Items[3] with a newer
        /// instance, that newer instance becomes active. An index of -1 falls back to
        /// GetDefaultCannedViewConfiguration.
        /// </summary>
        protected virtual void HandleEntityViewConfigurationsUpdated(object o)
        {
            int viewConfigurationIndex = PersistedViewConfigurations.Items.IndexOf(ActiveViewConfiguration);
            _activeViewConfiguration = null; // clear in case is default
            OnPropertyChanged("ActiveViewConfiguration"); //force event regardless

            if (viewConfigurationIndex >= 0)
            {
                ActiveViewConfiguration = PersistedViewConfigurations.Items[viewConfigurationIndex];
            }
            else
            {
                ActiveViewConfiguration = GetDefaultCannedViewConfiguration();
            }

            OnPropertyChanged("ActiveViewConfigurations");
        }

        /// <summary>
        /// Reacts to server creations and updates, ignoring every item that is not a shared
        /// configuration of this type. Each matching item is initialized, then replaces its equal
        /// in the collection or is appended. Reselection then runs once per matching item.
        /// </summary>
        protected virtual void ServerPersistableDataUpdatedHandler(List<ServerPersistableData> updatedData)
        {
            foreach (ServerPersistableData item in updatedData)
            {
                EntityViewConfiguration<T> viewConfiguration = item as EntityViewConfiguration<T>;
                if (viewConfiguration != null && viewConfiguration.IsShared)
                {
                    viewConfiguration.Initialize();

                    if (PersistedViewConfigurations.Items.Contains(viewConfiguration))
                    {
                        int persistedIndex = PersistedViewConfigurations.Items.IndexOf(viewConfiguration);
                        PersistedViewConfigurations.Items[persistedIndex] = viewConfiguration;
                    }
                    else
                        PersistedViewConfigurations.Items.Add(viewConfiguration);

                    HandleEntityViewConfigurationsUpdated(null);
                }
            }
        }

        /// <summary>
        /// Removes deleted shared configurations of this type from the collection, without changing
        /// the active selection.
        /// </summary>
        private void ServerPersistableDataDeletedHandler(List<ServerPersistableData> deletedData)
        {
            foreach (ServerPersistableData item in deletedData)
            {
                EntityViewConfiguration<T> viewConfiguration = item as EntityViewConfiguration<T>;
                if (viewConfiguration != null && viewConfiguration.IsShared)
                {
                    PersistedViewConfigurations.Items.Remove(viewConfiguration);
                }
            }
        }

        /// <summary>
        /// Because the setter ignores null, switching to a primary enterprise view that has no
        /// assigned configuration keeps the current one active.
        /// </summary>
        private void HandlePrimaryEnterpriseViewChanged(PrimaryEnterpriseView primaryEnterpriseView)
        {
            ActiveViewConfiguration = GetViewConfigurationFromPrimaryView(primaryEnterpriseView);
        }

        /// <summary>
        /// Merges the shared list into the user collection. A local copy with the same EntityKey is
        /// kept when its LastKnownSharedVersion equals the server's Version. Otherwise the server
        /// copy replaces it. A shared configuration not yet present locally first evicts any local
        /// entries with the same name, then is added.
        /// </summary>
        private void UpdateSharedViewConfigurations()
        {
            List<EntityViewConfiguration<T>> sharedViews = GetSharedViewConfigurations();

            foreach (EntityViewConfiguration<T> sharedView in sharedViews)
            {
                if (sharedView.IsShared)
                {
                    EntityViewConfiguration<T> persistedView =
                        PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == sharedView.Key);

                    if (persistedView != null)
                    {
                        // Don't do anything if local is the same version.
                        if (persistedView.DomainInstance != null && persistedView.DomainInstance.EntityKey == sharedView.DomainInstance.EntityKey)
                        {
                            if (persistedView.LastKnownSharedVersion == sharedView.DomainInstance.Version)
                                continue;
                        }

                        // The slot is found through Equals on sharedView, not through the Key
                        // lookup used to find persistedView above.
                        int persistedIndex = PersistedViewConfigurations.Items.IndexOf(sharedView);
                        PersistedViewConfigurations.Items[persistedIndex] = sharedView;
                    }
                    else
                    {
                        // Remove user view configurations if shared with same name or key.
                        if (PersistedViewConfigurations.Items.Any(v => v.Name == sharedView.Name))
                            PersistedViewConfigurations.Items.RemoveAll(v => v.Name == sharedView.Name);
                        PersistedViewConfigurations.Items.Add(sharedView);
                    }
                }
            }

            // Remove user view configurations that are shared but no longer in shared database.
            var viewConfigurations = PersistedViewConfigurations.Items.ToArray();
            foreach (EntityViewConfiguration<T> viewConfiguration in viewConfigurations)
            {
                if (viewConfiguration.IsShared)
                {
                    if (!sharedViews.Contains(viewConfiguration))
                    {
                        PersistedViewConfigurations.Items.Remove(viewConfiguration);
                    }
                }
                else
                {
                    // Private configurations lose any server identity, so version and EntityKey
                    // checks never treat them as shared.
                    viewConfiguration.DomainInstance = null;
                }

                // Clean up duplicate canned views
                if (viewConfiguration.CannedOverrideKey.HasValue && viewConfiguration.IsDefault)
                {
                    // Removal happens while more than one entry shares the override key. With two
                    // such defaults, the first visited is removed while the count is 2, and the
                    // second is kept because the count is then 1.
                    var viewsWithSameCannedOverrideKey = PersistedViewConfigurations.Items.Where(v => v.CannedOverrideKey == viewConfiguration.CannedOverrideKey);
                    if (viewsWithSameCannedOverrideKey.Count() > 1)
                    {
                        PersistedViewConfigurations.Items.Remove(viewConfiguration);
                    }
                }
            }
        }

        /// <summary>
        /// Determines whether or not a provided shared view configuration is the latest 
        /// version by checking it against the data saved on the server.
        /// </summary>
        /// <param name="view">The shared view configuration to check.</param>
        /// <param name="onlySelect">Not used.</param>
        /// <returns>True if the view is the latest, false otherwise.</returns>
        protected bool SharedViewConfigurationIsLatest(EntityViewConfiguration<T> view, bool onlySelect = false)
        {
            //determining 'IsAssignedToCurrentPrimaryEnterpriseView' requires fetching from database
            EntityViewConfiguration<T> serverView = new EntityViewConfiguration<T>();
            // The server copy is located by EntityKey first and then re-read by its Identifier. If
            // that fails, the view's own Identifier is tried, which covers an identifier that
            // changed through editing. A view without a DomainInstance has no server copy to
            // compare.
            if (view.DomainInstance != null)
            {
                string serverId = ServerPersistableDataService.RetrieveAllSharedPersistableData<EntityViewConfiguration<T>>()
                    .Where(vc => vc.DomainInstance.EntityKey == view.DomainInstance.EntityKey).FirstOrDefault()?.Identifier;

                 serverView = serverId != null ? ServerPersistableDataService.RetrieveSharedPersistableData<EntityViewConfiguration<T>>(serverId) : null;
                if (serverView == null) //in case identifier changed (edited)
                     serverView = ServerPersistableDataService.RetrieveSharedPersistableData<EntityViewConfiguration<T>>(view.Identifier);
            }
            else
                serverView = null;

            // With no server copy, a shared view that had a DomainInstance is treated as deleted.
            // The user is told, the view is removed, and the default becomes active if the deleted
            // view was active, and the method returns false. Any other view, such as a canned or
            // private one, counts as current.
            if (serverView == null)   //was deleted
            {
                // Remove shared view configuration if no longer in shared database.
                if (view.IsShared && view.DomainInstance != null)
                {
                    string messageText = string.Format(Resources.ProjectResources.SharedViewConfigurationDeletedMessage, view.Identifier);
                    UserMessageService.ShowMessage(messageText, Resources.ProjectResources.SharedViewConfigurationDeletedCaption);

                    PersistedViewConfigurations.Items.Remove(view);
                    if (ActiveViewConfiguration.Equals(view))
                        ActiveViewConfiguration = GetDefaultCannedViewConfiguration(); // Make us active.
                    OnPropertyChanged("ActiveViewConfigurations");

                    return false;
                }
                return true; //its a canned view
            }

            serverView.Initialize(); //server missing PEV, which is their VM's responsiblity to manage by updating EntityViewConfiguration.PEV

            // A version mismatch puts the server copy into the collection in place of the local
            // one. A default-not-shared local entry is kept alongside it rather than removed. The
            // server copy becomes active if the old one was active, and false tells the caller to
            // stop. When this runs from the ActiveViewConfiguration setter, the reassignment here
            // runs the setter again, and the outer call then returns.
            if (view.DomainInstance == null || (view.DomainInstance.Version != serverView.DomainInstance.Version)) // changed
            {
                if (!view.IsDefaultNotShared)
                    PersistedViewConfigurations.Items.Remove(view);

                PersistedViewConfigurations.Items.Add(serverView);

                if (ActiveViewConfiguration.Equals(view))
                    ActiveViewConfiguration = serverView;
                OnPropertyChanged("ActiveViewConfigurations");

                return false;
            }

            return true;
        }

        /// <summary>
        /// checks PrimaryEnterpriseViewConfigurationViewEntityKeys to get active view
        /// </summary>
        /// <param name="primaryEnterpriseView"></param>
        /// <returns></returns>
        protected EntityViewConfiguration<T> GetViewConfigurationFromPrimaryView(PrimaryEnterpriseView primaryEnterpriseView)
        {
            // Returns the first persisted enterprise-default configuration whose EntityKey the
            // primary enterprise view lists. It returns null when the view or its key list is
            // null, or when nothing matches.
            EntityViewConfiguration<T> view = null;

            if (primaryEnterpriseView?.PrimaryEnterpriseViewConfigurationViewEntityKeys != null)
                view = PersistedViewConfigurations.Items.FirstOrDefault(vc => vc.IsEnterpriseDefault && primaryEnterpriseView.PrimaryEnterpriseViewConfigurationViewEntityKeys.Contains(vc.DomainInstance.EntityKey));

            return view;
        }
        #endregion

        #region IConfigurableListViewModelMembers

        public bool AutomaticallySaveViewConfigurations { get; set; }

        /// <summary>
        /// Gets the collection of view configurations that should be available to the user 
        /// either by forcing one of <see cref="ActiveCannedViewConfigurationKeys"/> on, or 
        /// trusting the user's saved database settings.
        /// </summary>
        /// <value>The active view configurations.</value>
        public virtual IEnumerable<EntityViewConfiguration<T>> ActiveViewConfigurations
        {
            // Builds the list in four groups. First come the canned keys in order, each preferring
            // a shared default that overrides the key, then a default with that Key, and skipping
            // the key if neither exists. Next come shared non-default configurations by name, then
            // temporary ones by name, then private user configurations by name. Each read also
            // fetches the current primary enterprise view from the server and refreshes
            // IsAssignedToCurrentPrimaryEnterpriseView on every listed configuration that has a
            // DomainInstance.
            get
            {
                var configurations = new List<EntityViewConfiguration<T>>();

                // First add any canned view configurations that are setup as active.
                foreach (Guid key in ActiveCannedViewConfigurationKeys)
                {
                    EntityViewConfiguration<T> activeCanned = PersistedViewConfigurations.Items.FirstOrDefault(v => v.IsSharedDefault && v.CannedOverrideKey == key);
                    if (activeCanned != null)
                    {
                        configurations.Add(activeCanned);
                    }
                    else
                    {
                        EntityViewConfiguration<T> defCanned = PersistedViewConfigurations.Items.FirstOrDefault(v => v.IsDefault && v.Key == key);
                        if (defCanned != null)
                        {
                            configurations.Add(defCanned);
                        }
                    }
                }

                // Second add any enterprise shared view configurations that are not defaults.
                foreach (EntityViewConfiguration<T> view in PersistedViewConfigurations.Items.Where(v => v.IsShared && !v.IsSharedDefault && !v.IsDefault).OrderBy(v => v.Name))
                {
                    configurations.Add(view);
                }

                // Third add any temporary view configurations.
                foreach (EntityViewConfiguration<T> view in TemporaryViewConfigurations.OrderBy(v => v.Name))
                {
                    configurations.Add(view);
                }

                // Fourth add any user view configurations that are not shared.
                foreach (EntityViewConfiguration<T> view in PersistedViewConfigurations.Items.Where(v => !v.IsDefault && !v.IsTemporary && !v.IsShared).OrderBy(v => v.Name))
                {
                    configurations.Add(view);
                }

                var pevId = _settings?.CurrentPrimaryEnterpriseViewIdentifier;
                PrimaryEnterpriseView pev = null;
                if (pevId != null && pevId != String.Empty)
                    pev = ServerPersistableDataService.RetrieveSharedPersistableData<PrimaryEnterpriseView>(pevId);

                foreach (var view in configurations)
                {
                    if (view.DomainInstance != null)
                        view.IsAssignedToCurrentPrimaryEnterpriseView = IsAssignedToCurrentPrimaryEnterpriseView(view, pev);
                }

                return configurations.AsEnumerable();
            }
        }

        /// <summary>
        /// Gets or sets the active view configuration.
        /// </summary>
        /// <value>The active view configuration.</value>
        public virtual EntityViewConfiguration<T> ActiveViewConfiguration
        {
            get
            {
                return _activeViewConfiguration;
            }
            // Null is ignored and leaves the current configuration in place. The field is set
            // before the shared check so that SharedViewConfigurationIsLatest compares against the
            // new value. If that check replaces or drops the configuration, it has already
            // reassigned or chosen the fallback, and this call stops. Otherwise the steps run in a
            // fixed order: assignment flag, title, working view, property change, then event.
            // Handlers of ActiveViewConfigurationChanged therefore see the rebuilt
            // WorkingViewConfiguration.
            set
            {
                if (value != null)
                {
                    _customLogger.LogInfo("Changing configuration view to " + value.ToString());

                    _activeViewConfiguration = value;

                    if (_activeViewConfiguration.IsShared) // Check to make sure it has not been deleted.
                        if (!SharedViewConfigurationIsLatest(_activeViewConfiguration, true))
                            return;

                    if (_activeViewConfiguration.DomainInstance != null)
                    {
                        var pevId = _settings?.CurrentPrimaryEnterpriseViewIdentifier;
                        PrimaryEnterpriseView pev = null;
                        if (pevId != null && pevId != String.Empty)
                            pev = ServerPersistableDataService.RetrieveSharedPersistableData<PrimaryEnterpriseView>(pevId);

                        _activeViewConfiguration.IsAssignedToCurrentPrimaryEnterpriseView = IsAssignedToCurrentPrimaryEnterpriseView(_activeViewConfiguration, pev);
                    }

                    SetTitleInfo();
                    OnPropertyChanged("TitleInfo");

                    BuildWorkingView();
                    OnPropertyChanged("ActiveViewConfiguration");
                    FireActiveViewConfigurationChanged();
                }
            }
        }
        /// <summary>
        /// Gets or sets the working view configuration.
        /// </summary>
        /// <value>The working view configuration.</value>
        public EntityViewConfiguration<T> WorkingViewConfiguration { get; private set; }
        public event EventHandler ActiveViewConfigurationChanged;
        public event EventHandler SyncViewConfiguration;

        /// <summary>
        /// Returns the input list itself when there is no active configuration, no expressions, or
        /// no converted server expressions, and also when filtering throws, in which case the error
        /// is logged. Otherwise it returns a new list of the items that pass one AndExpression
        /// built from all converted expressions. AddRange enumerates the query inside the try, so
        /// errors raised while evaluating the query are caught as well.
        /// </summary>
        public virtual List<U> FilterItemsByViewConfiguration<U>(List<U> items)
        {
            using (_customLogger.CreateDebugScope("ConfigurableListViewModel: FilterItemsByViewConfiguration"))
            {
                if (ActiveViewConfiguration == null || !ActiveViewConfiguration.HasExpressions)
                    return items;

                List<U> filteredItems = new List<U>();

                var serverExpressions = ExpressionTool.ConvertToServerExpressionList(ActiveViewConfiguration.Expressions);

                try
                {
                    if (serverExpressions != null && serverExpressions.Any())
                    {
                        _customLogger.LogDebug("Filtering items list");
                        filteredItems.AddRange(items.AsQueryable().Where(new AndExpression { Expressions = serverExpressions.ToArray() }));
                        return filteredItems;
                    }
                }
                catch (Exception ex)
                {
                    _customLogger.LogError("Failed to get a filtered list using Dynamic LINQ", ex);
                }
                return items;
            }
        }

        /// <summary>
        /// Gets the last view configuration that was selected by the user.
        /// </summary>
        /// <value>The last used view configuration key.</value>
        public Guid? LastUsedViewConfigurationKey
        {
            // Reads the key saved by SavePersistableSettings for this runtime type, or null if
            // none was saved.
            get { return _viewSettings.GetLastSelectedConfigurationKey(GetType()); }
        }

        public void AddTemporaryViewConfiguration(EntityViewConfiguration<T> viewConfiguration)
        {
            TemporaryViewConfigurations.Add(viewConfiguration);
            OnPropertyChanged("ActiveViewConfigurations");
        }

        public void RemoveTemporaryViewConfigurations()
        {
            TemporaryViewConfigurations.Clear();
            OnPropertyChanged("ActiveViewConfigurations");
        }

        /// <summary>
        /// Without a supplied configuration, the entry already in the collection with this Key is
        /// reused and renamed, or a new canned configuration is built, using the default caption
        /// when no name is given. A supplied configuration takes the given Key and name as they
        /// are, so the name may be null. The entry is then replaced in place or appended, its key
        /// is activated once, and its Identifier is set to the name. For example, calling with key
        /// k, no name and no existing entry appends a configuration captioned with the default
        /// caption, adds k, and sets Identifier to that caption.
        /// </summary>
        public virtual void AddCannedViewConfiguration(Guid key, string name = null, EntityViewConfiguration<T> cannedView = null)
        {
            if (cannedView == null)
            {
                if (name == null)
                    name = Resources.ProjectResources.DefaultViewConfigurationCaption;

                cannedView = PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == key);

                if (cannedView != null)
                    cannedView.Name = name;
                else
                    cannedView = BuildCannedViewConfiguration(key, name);
            }
            else
            {
                cannedView.Key = key;
                cannedView.Name = name;
            }
            int cannedIndex = PersistedViewConfigurations.Items.IndexOf(cannedView);
            if (cannedIndex >= 0)
                PersistedViewConfigurations.Items[cannedIndex] = cannedView;
            else
                PersistedViewConfigurations.Items.Add(cannedView);

            // Add key if they are not already active.
            if (!ActiveCannedViewConfigurationKeys.Contains(key))
            {
                ActiveCannedViewConfigurationKeys.Add(key);
            }

            cannedView.Identifier = name;
            OnPropertyChanged("ActiveViewConfigurations");
        }

        /// <summary>
        /// Tries candidates in order and returns the first found. The first candidate is the
        /// configuration assigned to the current primary enterprise view. Next comes a shared
        /// default overriding DefaultViewConfigurationKey, then the entry whose Key equals it, and
        /// then any default. If none of these exists, the result is null.
        /// </summary>
        public virtual EntityViewConfiguration<T> GetDefaultCannedViewConfiguration()
        {
            //THIS IS WHERE view config is overridden
            EntityViewConfiguration<T> canned = GetViewConfigurationFromPrimaryView(CurrentPrimaryEnterpriseView);
            if (canned == null)
            {
                canned = PersistedViewConfigurations.Items.FirstOrDefault(v => v.IsSharedDefault && v.CannedOverrideKey == DefaultViewConfigurationKey);
            }
            if (canned != null)
                return canned;

            canned = PersistedViewConfigurations.Items.FirstOrDefault(v => v.Key == DefaultViewConfigurationKey);
            if (canned != null)
                return canned;
            return PersistedViewConfigurations.Items.FirstOrDefault(v => v.IsDefault);
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Removes the same handlers that the constructor subscribed, so the aggregator stops
        /// delivering events to this instance.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            EventAggregator.GetEvent<EntityViewConfigurationsUpdated<T>>().Unsubscribe(HandleEntityViewConfigurationsUpdated);
            EventAggregator.GetEvent<EntitiesCreatedEvent<ServerPersistableData>>().Unsubscribe(ServerPersistableDataUpdatedHandler);
            EventAggregator.GetEvent<EntitiesDeletedEvent<ServerPersistableData>>().Unsubscribe(ServerPersistableDataDeletedHandler);
            EventAggregator.GetEvent<EntitiesUpdatedEvent<ServerPersistableData>>().Unsubscribe(ServerPersistableDataUpdatedHandler);
            EventAggregator.GetEvent<PrimaryEnterpriseViewChangedEvent>().Unsubscribe(HandlePrimaryEnterpriseViewChanged);
        }
        #endregion
    }
}
