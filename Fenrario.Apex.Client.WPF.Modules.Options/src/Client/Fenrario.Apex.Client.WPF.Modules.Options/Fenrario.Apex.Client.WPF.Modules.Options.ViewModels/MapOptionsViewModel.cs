/*
 * Hosts one map options view inside a dialog. The hosted view's view model edits a deep copy of
 * the map route settings for the chosen view type, and that copy is committed only on save.
 * Populate looks up the settings by the name of the view type's setting-set, hands a clone to the
 * hosted view model and then clears its unsaved flag. SaveOptions is enabled while the hosted view
 * model has unsaved changes and is valid. Executing it runs the child's Save, stores a fresh clone
 * under the same key, publishes a persistence request and a map-options-changed event, and closes
 * the dialog. DynamicUserControlView must be set before Populate or any command runs.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Events;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Enums;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Extensions;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views.MapOptions;
using Fenrario.Apex.Client.WPF.Modules.Options.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Options.ViewModels
{
    /// <summary>
    /// ViewModel that handles all MapOption Views
    /// </summary>
    public class MapOptionsViewModel : BaseDialogViewModel, IMapOptionsViewModel
    {
        #region Private Variables
        private readonly ICustomLogger _customLogger;
        private readonly IEventAggregator _eventAggregator;
        private readonly CorePersistableSettings _corePersistableSettings;
        private IMapOptionsLayoutView _dynamicUserControlView;
        /// <summary>
        /// The stored settings object for the current view type. The dialog edits a clone of it, so
        /// closing without saving leaves it unchanged.
        /// </summary>
        private MapRouteSettings _mapOptionsSettings;
        #endregion

        #region Public Properties
        public MapOptionsViewModel(ITitleViewModel titleInfo, ICustomLogger customLogger, IEventAggregator eventAggregator, CorePersistableSettings corePersistableSettings)
            : base(titleInfo)
        {
            _customLogger = customLogger;
            _eventAggregator = eventAggregator;
            _corePersistableSettings = corePersistableSettings;

            _customLogger.SetLoggerName(GetType());

            TitleInfo.Title = MapOptionsEditView.Title;
            InitializeCommands();
        }

        /// <summary>
        /// Method to populate <see cref="MapOptionsViewModel"/>
        /// </summary>
        /// <param name="type"><see cref="MapOptionsViewType"/></param>
        public void Populate(MapOptionsViewType type)
        {
            ViewType = type;

            // The key is the string form of the view type's setting-set type. SaveOptionsExecute
            // builds the same key, so the two must stay in step.
            _mapOptionsSettings = _corePersistableSettings.GetMapRouteSettings(type.GetSettingSetType().ToString());
            // The clone is set before the child's Populate runs, so the child works on this copy
            // and not on the stored object.
            DynamicUserControlView.ViewModel.MapRouteSettings = _mapOptionsSettings.DeepClone<MapRouteSettings>();
            DynamicUserControlView.ViewModel.Populate(type);

            //As the Children will Populate the individual MapRouteSettings into Constructor, it may set HasUnsavedChanges to True, which doesn't make any sense.
            //Hence, HasUnsavedChanges should be set to false after the Population of MapOptions is done 
            DynamicUserControlView.ViewModel.HasUnsavedChanges = false;
        }

        #region Overrides
        /// <summary>
        /// Returns a valid result in both cases. Only the message differs: it carries the restart
        /// notice when the hosted view model needs a logout.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (DynamicUserControlView.ViewModel.RequiresLogout)
            {
                return new ValidationResult(true, Modules.Options.Resources.ProjectResources.RequiresRestartMessage);
            }

            return new ValidationResult(true, null);
        }
        #endregion
        #endregion

        #region Properties

        /// <summary>
        /// Unlike the option properties in the child view models, this setter raises
        /// PropertyChanged on every assignment, even if the value is the same.
        /// </summary>
        public IMapOptionsLayoutView DynamicUserControlView
        {
            get { return _dynamicUserControlView; }
            set
            {
                _dynamicUserControlView = value;
                OnPropertyChanged("DynamicUserControlView");
            }
        }

        /// <summary>
        /// Set by Populate. SaveOptionsExecute uses it later to rebuild the dictionary key.
        /// </summary>
        public MapOptionsViewType ViewType { get; set; }

        public ICommand SaveOptions { get; private set; }
        #endregion

        #region Private Methods
        private void InitializeCommands()
        {
            SaveOptions = new DelegateCommandEx<object>(SaveOptionsExecute, CanSaveOptionsExecute, _customLogger, true);
        }

        /// <summary>
        /// Save Options Command Callback
        /// </summary>
        /// <param name="o"></param>
        private void SaveOptionsExecute(object o)
        {
            // The child saves first so that its MapRouteSettings hold the final values before they
            // are cloned into the dictionary.
            DynamicUserControlView.ViewModel.Save();
            //Implicitly save the setting & send event that the dictionary changed
            var mapSettingSetTypeName = ViewType.GetSettingSetType().ToString();
            // Replaces an existing entry or adds a new one. Either way the stored value is a new
            // clone, kept separate from the object the hosted view model still holds.
            if (_corePersistableSettings.MapRouteSettingsDictionary.ContainsKey(mapSettingSetTypeName))
                _corePersistableSettings.MapRouteSettingsDictionary[mapSettingSetTypeName] = DynamicUserControlView.ViewModel.MapRouteSettings.DeepClone();
            else 
                _corePersistableSettings.MapRouteSettingsDictionary.Add(mapSettingSetTypeName, DynamicUserControlView.ViewModel.MapRouteSettings.DeepClone());

            // Published after the dictionary is updated, so a listener that persists the data sees
            // the new entry.
            _eventAggregator.GetEvent<SavePersistableDataEvent>().Publish(null);

            // The payload carries only the four show-unassigneds flags taken from the saved
            // settings.
            _eventAggregator.GetEvent<MapOptionsChangedEvent>().Publish(new MapOptionsChangedEventPayload
            {
                ShowUnassigneds = DynamicUserControlView.ViewModel.MapRouteSettings.ShowUnassigneds,
                ShowUnassignedsInRoutePlanning = DynamicUserControlView.ViewModel.MapRouteSettings.ShowUnassignedsinRoutePlanning,
                ShowUnassignedsInStrategicPlanning = DynamicUserControlView.ViewModel.MapRouteSettings.ShowUnassignedsinStrategicPlanning,
                ShowUnassignedsInRouting = DynamicUserControlView.ViewModel.MapRouteSettings.ShowUnassignedsinRouting
            });

            FireRequestClose(o);
        }

        /// <summary>
        ///  Can Save Options Command CanExecute
        /// </summary>
        /// <param name="o">Object</param>
        /// <returns>True / False</returns>
        private bool CanSaveOptionsExecute(object o)
        {
            // Both the unsaved flag and the validity come from the hosted view model, not from
            // this dialog's own state.
            return DynamicUserControlView.ViewModel.HasUnsavedChanges && DynamicUserControlView.ViewModel.IsValid;
        }
        #endregion
    }
}
