using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Caches;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    /// <summary>
    /// Provides a base class for all manifest view models, providing common functionality and properties.
    /// </summary>
    public class BaseManifestViewModel : BaseViewModel
    {
        private IDataStore _dataStore = null;
        private ManifestMapViewModel _mapViewModel;
        private bool _isLocked;

        private ManifestViewCache _manifestViewCache;
        private IUserMessageService _userMessageService;
        private EnterpriseManifestLayout _enterpriseManifestLayout;
        private bool _isSuperUserContext;
        private IUnityContainer _container;

        /// <summary>
        /// Instantiates the BaseManifestViewModel
        /// </summary>
        /// <param name="userMessageService">The User Message service</param>
        /// <param name="manifestViewCache">The Manifest view cache</param>
        /// <param name="dataStore">Our target data store</param>
        /// <param name="logger">The logging service</param>
        public BaseManifestViewModel(IUserMessageService userMessageService, IManifestViewCache manifestViewCache, IDataStore dataStore, ICustomLogger logger, IUnityContainer container)
        {
            // Assigned through the property so HandleDataStoreChanged runs once with a null old
            // value. An override runs before the derived class's constructor body, so it cannot
            // rely on fields that the derived constructor sets.
            this.DataStore = dataStore;
            // The logger is named after the runtime type, so a derived view model logs under its
            // own name.
            logger.SetLoggerName(GetType());
            Logger = logger;
            _userMessageService = userMessageService;
            // The lock toggle needs the concrete ManifestViewCache. A cache of any other type
            // leaves this field null.
            _manifestViewCache = manifestViewCache as ManifestViewCache;
            _container = container;

            Refresh = new DelegateCommandEx(RefreshExecute, RefreshCanExecute, logger);
            LockViewToggleCommand = new DelegateCommandEx(LockViewToggleCommandExecute);

            // Read once at construction and never refreshed. A change to the admin session later
            // does not affect CanRestoreEnterpriseLayout for this instance.
            _isSuperUserContext = ServiceLocator.Current.GetInstance<AdminUserSession>().IsValid;
        }

        /// <summary>
        /// Gets or sets the data store property
        /// </summary>
        public IDataStore DataStore 
        {
            get
            {
                return _dataStore;
            }
            set
            {
                // The hook runs before the field changes, so an override still sees the old store
                // in DataStore. There is no equality check, so assigning the same store calls it
                // again.
                HandleDataStoreChanged(_dataStore, value);
                _dataStore = value;
                OnPropertyChanged("DataStore");
            }
        }

        /// <summary>
        /// Gets or sets the mapViewModel
        /// </summary>
        public ManifestMapViewModel MapViewModel
        {
            get { return _mapViewModel; }
            set 
            { 
                _mapViewModel = value;
                OnPropertyChanged("MapViewModel");
            }
        }
        /// <summary>
        /// Gets the header image source.
        /// </summary>
        public ImageSource HeaderImageSource
        {
            get 
            {
                if (!IsLocked)
                {
                    return null;
                }

                return ImageTool.BitmapToBitmapSource(Core.Resources.ProjectResources.LockImage);
            }
        }

        public ImageSource LockViewToggleImageSource
        {
            get
            {
                // The toggle shows the action it will perform: the lock image while unlocked and
                // the unlock image while locked. LockViewContent and LockViewTooltip follow the
                // same rule.
                if (!IsLocked)
                {
                    return ImageTool.BitmapToBitmapSource(Core.Resources.ProjectResources.LockImage);
                }
                return ImageTool.BitmapToBitmapSource(Core.Resources.ProjectResources.UnlockImage);
            }
        }

        public string LockViewContent
        {
            get
            {
                if (!IsLocked)
                {
                    return ProjectResources.LockViewCommandCaption;
                }
                return ProjectResources.UnlockViewCommandCaption;
            }
        }

        public string LockViewTooltip
        {
            get
            {
                if (!IsLocked)
                {
                    return ProjectResources.LockViewCommandToolTip;
                }
                return ProjectResources.UnlockViewCommandToolTip;
            }
        }

        public ICommand Refresh
        {
            get; set;
        }

        public ICommand LockViewToggleCommand { get; private set; }

        /// <summary>
        /// Gets or sets whether this Manifest is locked.
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return _isLocked;
            }
            set
            {
                // These four properties are computed from IsLocked, so each needs its own
                // notification for the bindings to refresh.
                if (value != _isLocked)
                {
                    _isLocked = value;
                    OnPropertyChanged("IsLocked");
                    OnPropertyChanged("HeaderImageSource");
                    OnPropertyChanged("LockViewToggleImageSource");
                    OnPropertyChanged("LockViewContent");
                    OnPropertyChanged("LockViewTooltip");
                }
            }
        }

        #region Canned Views
        /// <summary>
        /// Gets or sets the CannedViewConfigurationArgs property
        /// </summary>
        public CannedViewConfigurationArgs CannedViewConfigurationArgs { get; set; }
        #endregion Canned Views

        #region Enterprise Layout
       
        /// <summary>
        /// Gets or sets the Enterprise manifest layout.
        /// </summary>
        public EnterpriseManifestLayout EnterpriseManifestLayout
        {
            get { return _enterpriseManifestLayout; }
            set
            {
                // The comparison is by reference. Changing Layout on the same object does not pass
                // through here, so SaveEnterpriseLayout raises these notifications itself.
                if(value != _enterpriseManifestLayout)
                {
                    _enterpriseManifestLayout = value;
                    OnPropertyChanged("EnterpriseManifestLayout");
                    OnPropertyChanged("HasEnterpriseLayout");
                    OnPropertyChanged("CanRestoreEnterpriseLayout");
                    OnPropertyChanged("CanDeleteEnterpriseLayout");
                }
            }
        }

        /// <summary>
        /// Gets whether we have an Enterprise layout that we can use, and the user has permission to use it.
        /// </summary>
        public bool HasEnterpriseLayout
        {
            get
            {
                // Both conditions are needed: layout data must exist, and one of the user's groups
                // must grant it (see InitializeEnterpriseLayout).
                return (EnterpriseManifestLayout != null && EnterpriseManifestLayout.Layout != null && IsEnterpriseManifestLayoutEnabled);
            }
        }

        public bool CanRestoreEnterpriseLayout
        {
            get
            {
                // The second clause does not look at the layout. It can make this true when no
                // layout exists.
                return (EnterpriseManifestLayout != null && EnterpriseManifestLayout.Layout != null &&
                    (IsEnterpriseManifestLayoutEnabled || _isSuperUserContext)) //if the super user has deleted the layout, they should still be able to restore the layout so they can re-save it.
                    || (PurchasableFeatureSettings.ShowPurchasableFeatures && !PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.ControlableMapErrorNotificationUI));
            }
        }

        public bool CanDeleteEnterpriseLayout
        {
            get
            {
                // Unlike restore, deleting does not check group permission or super-user status.
                return (
                    (EnterpriseManifestLayout != null && EnterpriseManifestLayout.Layout != null ) || //can delete if the data exists
                    (PurchasableFeatureSettings.ShowPurchasableFeatures && !PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.ControlableMapErrorNotificationUI))
                );
            }
        }

        /// <summary>
        /// Gets the logger
        /// </summary>
        protected ICustomLogger Logger { get; private set; }

        /// <summary>
        /// In this class it is set only by InitializeEnterpriseLayout, and only to true. Deleting
        /// the layout leaves it unchanged.
        /// </summary>
        protected bool IsEnterpriseManifestLayoutEnabled { get; set; }
        /// <summary>
        /// Key used to find the shared layout record. Set it before calling
        /// InitializeEnterpriseLayout, SaveEnterpriseLayout or DeleteEnterpriseLayout.
        /// </summary>
        protected string LayoutIdentifier { get; set; }
        
        /// <summary>
        /// Saves our layout to the Enterprise
        /// </summary>
       
        public void SaveEnterpriseLayout(string xml)
        {
            // The existing shared record is loaded first so the save updates it, rather than
            // adding a second record under the same identifier.
            var serverPersistableDataServices = _container.Resolve<ServerPersistableDataService>();

            //get the existing object if we have one
            EnterpriseManifestLayout = serverPersistableDataServices.RetrieveSharedPersistableData<EnterpriseManifestLayout>(LayoutIdentifier);
            if (EnterpriseManifestLayout == null)
            {
                //we need to make our own and save it as a shared object
                EnterpriseManifestLayout = new EnterpriseManifestLayout();
                EnterpriseManifestLayout.SetDefaults();
                EnterpriseManifestLayout.IsShared = true;
                EnterpriseManifestLayout.Identifier = LayoutIdentifier;
            }

            EnterpriseManifestLayout.Layout = xml;

            // Layout was changed on an object the property already holds, so the setter does not
            // raise these notifications.
            OnPropertyChanged("HasEnterpriseLayout");
            OnPropertyChanged("CanRestoreEnterpriseLayout");
            OnPropertyChanged("CanDeleteEnterpriseLayout");

            //make sure we save the item, since we are disposed.
            serverPersistableDataServices.Save(EnterpriseManifestLayout);
        }

      
        public void DeleteEnterpriseLayout()
        {
            var serverPersistableDataServices = _container.Resolve<ServerPersistableDataService>();
            //could technically be freed, but let's reload to be safe...
            EnterpriseManifestLayout = serverPersistableDataServices.RetrieveSharedPersistableData<EnterpriseManifestLayout>(LayoutIdentifier);

            serverPersistableDataServices.RemoveClientSharedPreference(EnterpriseManifestLayout);
            serverPersistableDataServices.Delete(EnterpriseManifestLayout);

            // Clearing through the setter raises the notifications for HasEnterpriseLayout,
            // CanRestoreEnterpriseLayout and CanDeleteEnterpriseLayout.
            EnterpriseManifestLayout = null;
        }
        #endregion Enterprise Layout
        
        protected override void OnDispose()
        {
            // The base clean-up runs before the store is closed.
            base.OnDispose();
            if (DataStore != null)
            {
                DataStore.Close(); //"unsubscribe" so we don't leak memory.
            }
        }

        /// <summary>
        /// Performs the necessary operations when the data store is replaced.
        /// </summary>
        protected virtual void HandleDataStoreChanged(IDataStore oldValue, IDataStore newValue) { }

        /// <summary>
        /// Returns true if Refresh function should be allowed to run. 
        /// e.g.
        /// false when data store has unsaved changes or not initialized yet.
        /// true when data store has no unsaved changes.
        /// </summary>
        protected virtual bool IsRefreshAllowed()
        {
            // Only the store's IsRefreshing flag is checked here. A DataStore must be assigned
            // before this is called.
            return DataStore.IsRefreshing == false;
        }

        /// <summary>
        /// The layout is enabled only if a group of the current user lists its entity key among the
        /// group's client shared preferences. The loop stops at the first match. When no layout
        /// exists, the enabled flag keeps its previous value.
        /// </summary>
        protected void InitializeEnterpriseLayout()
        {
            var serverPersistableDataServices = _container.Resolve<ServerPersistableDataService>();
            //check if we have an enterprise layout
            EnterpriseManifestLayout = serverPersistableDataServices.RetrieveSharedPersistableData<EnterpriseManifestLayout>(LayoutIdentifier);

            if (EnterpriseManifestLayout != null)
            {
                //check if the user has permission to use the layout
                var user = _container.Resolve<UserSession>().User;
                var userGroupCache = _container.Resolve<IEntityCache<UserGroup>>();

                foreach(var groupEntityKey in user.GroupEntityKeys)
                {
                    var group = userGroupCache.GetEntityByKey(groupEntityKey);

                    if (group.ClientSharedPreferenceEntityKeys.Any(k => k == EnterpriseManifestLayout.DomainInstance.EntityKey))
                    {
                        IsEnterpriseManifestLayoutEnabled = true;
                        return;
                    }
                }
            }
        }

        
        private bool RefreshCanExecute()
        {
            return IsRefreshAllowed();
        }

        protected virtual void RefreshExecute()
        {
            // Execute can be called without a fresh CanExecute check, so the condition is tested
            // again here.
            if (IsRefreshAllowed()) // This check is critical to prevent endless infinite loop when events go out.
            {
                // The event goes through this store's own aggregator with a null payload, so only
                // subscribers of this store receive it.
                DataStore.LocalEventAggregator.GetEvent<ManifestRefreshEvent>().Publish(null);
            }
        }

        private void LockViewToggleCommandExecute()
        {
            // Only locking is limited by free slots; unlocking is always allowed.
            if (!IsLocked && !_manifestViewCache.CanAllowNewPinnedManifestViews)
            {
                //Can't lock this view because we are out of slots.  Tell the user.
                var msg = string.Format(ProjectResources.ManifestViewCannotBePinnedMessage, _manifestViewCache.NumberOfAllowedManifestViews - 1);
                _userMessageService.ShowMessage(msg, Presentation.Resources.ProjectResources.ManifestViewOverageMessageCaption, null);
            }
            else
                IsLocked = !IsLocked;
        }
    }
}
