/*
 * Backs a dialog that creates cells from either a list of routes or a list of territories. It
 * holds one flag per Set option, plus a choice between adding the new cells to a new cell set or
 * to an existing one. The constructor builds the command and loads the flags from the persisted
 * manifest settings, and a caller then supplies the input through one of the Populate overloads.
 * Running the command copies the current state into a CreateCellsFromRoutesOptions object and
 * passes it to the territory service or the route service, depending on ProcessTerritories. The
 * dialog then closes, and closing writes the flags back to the settings object that was read at
 * construction.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
    public class CreateCellsFromRoutesViewModel : BaseDialogViewModel
    {
        #region Fields

        /// <summary>
        /// Used when ProcessTerritories is false.
        /// </summary>
        private readonly IRouteManipulationService _routeManipulationService;
        /// <summary>
        /// Used when ProcessTerritories is true.
        /// </summary>
        private readonly ITerritoryManipulationService _territoryManipulationService;
        private readonly ICustomLogger _logger;

        /// <summary>
        /// Together with _createNewCellSet, this decides whether NewCellSetID or ExistingCellSet
        /// must be filled in before the command is enabled.
        /// </summary>
        private bool _addCellsToCellSet;
        private bool _createNewCellSet;
        private string _newCellSetID;
        private CellSet _existingCellSet;

        private bool _setColor;
        private bool _setDescription; 
        private bool _setWorker;
        private bool _setEquipment;
        private bool _setWorkerEquipment;
        private bool _setMaxTime; 
        private bool _setMaxTravelTime;
        private bool _setPreferredTime;
        private bool _setStartTime; 
        private bool _setDeliveryDays; 

        /// <summary>
        /// The persisted settings object; it is read once in the constructor and written back on
        /// close.
        /// </summary>
        private CreateCellsFromRoutesViewSettings _viewSettings;
        /// <summary>
        /// Not persisted, so it is false unless a caller sets it, and the route path is the
        /// default.
        /// </summary>
        private bool _processTerritories;
        #endregion

        #region Constructor

        public CreateCellsFromRoutesViewModel(IRouteManipulationService routeManipulationService, ITerritoryManipulationService territoryManipulationService, ManifestPersistableSettings manifestSettings, ICustomLogger logger)
        {
            _routeManipulationService = routeManipulationService;
            _territoryManipulationService = territoryManipulationService;
            _logger = logger;

            // Logger output is named after the runtime type, so a subclass logs under its own
            // name.
            _logger.SetLoggerName(GetType());

            TitleInfo.Title = ProjectResources.CreateCellsFromRoutesCaption;

            InitializeCommands();
            InitializeViewSettings(manifestSettings);
        }

        #endregion

        #region Properties.

        /// <summary>
        /// Set by Populate(List&lt;Route&gt;) and null until then.
        /// </summary>
        public List<Route> Routes
        {
            get;
            private set;
        }

        /// <summary>
        /// Set by Populate(List&lt;Territory&gt;) and null until then.
        /// </summary>
        public List<Territory> Territories
        {
            get;
            private set;
        }

        /// <summary>
        /// Enabled according to CanCreateCellsFromRoutesExecute; running it performs the creation
        /// and closes the dialog.
        /// </summary>
        public ICommand CreateCellsFromRoutesCommand
        {
            get;
            private set;
        }

        public bool AddCellsToCellSet
        {
            get
            {
                return _addCellsToCellSet;
            }
            set
            {
                // Like the other flag setters, this raises PropertyChanged only when the value
                // actually changes.
                if (_addCellsToCellSet != value)
                {
                    _addCellsToCellSet = value;
                    OnPropertyChanged("AddCellsToCellSet");
                }
            }
        }

        public bool CreateNewCellSet
        {
            get
            {
                return _createNewCellSet;
            }
            set
            {
                if (_createNewCellSet != value)
                {
                    _createNewCellSet = value;
                    OnPropertyChanged("CreateNewCellSet");
                }
            }
        }

        public string NewCellSetID
        {
            get
            {
                return _newCellSetID;
            }
            set
            {
                if (_newCellSetID != value)
                {
                    _newCellSetID = value;
                    OnPropertyChanged("NewCellSetID");
                }
            }
        }

        public CellSet ExistingCellSet
        {
            get
            {
                return _existingCellSet;
            }
            set
            {
                if (_existingCellSet != value)
                {
                    _existingCellSet = value;
                    OnPropertyChanged("ExistingCellSet");
                }

                // The lookup text follows any non-null selection, even when the same set is
                // assigned again; assigning null leaves the old text in place.
                if (value != null)
                    ExistingCellSetLookupText = value.ToString();
            }
        }

        /// <summary>
        /// An auto-property, so updates made from the ExistingCellSet setter raise no
        /// PropertyChanged for it.
        /// </summary>
        public string ExistingCellSetLookupText
        {
            get;
            set;
        }

        public bool SetColor
        {
            get
            {
                return _setColor;
            }
            set
            {
                if (_setColor != value)
                {
                    _setColor = value;
                    OnPropertyChanged("SetColor");
                }
            }
        }

        public bool SetWorker
        {
            get
            {
                return _setWorker;
            }
            set
            {
                if (_setWorker != value)
                {
                    _setWorker = value;
                    // Turning SetWorker off also turns SetWorkerEquipment off, so worker equipment
                    // is not left selected without a worker; turning SetWorker on leaves
                    // SetWorkerEquipment as it was.
                    if (!_setWorker)
                    {
                        SetWorkerEquipment = false;
                    }
                    OnPropertyChanged("SetWorker");
                }
            }
        }

        public bool SetEquipment
        {
            get
            {
                return _setEquipment;
            }
            set
            {
                if (_setEquipment != value)
                {
                    _setEquipment = value;
                    OnPropertyChanged("SetEquipment");
                }
            }
        }

        public bool SetWorkerEquipment
        {
            get
            {
                return _setWorkerEquipment;
            }
            set
            {
                if (_setWorkerEquipment != value)
                {
                    _setWorkerEquipment = value;
                    OnPropertyChanged("SetWorkerEquipment");
                }
            }
        }

        public bool SetDescription
        {
            get
            {
                return _setDescription;
            }
            set
            {
                if (_setDescription != value)
                {
                    _setDescription = value;
                    OnPropertyChanged("SetDescription");
                }
            }
        }

        public bool SetMaxTime
        {
            get
            {
                return _setMaxTime;
            }
            set
            {
                if (_setMaxTime != value)
                {
                    _setMaxTime = value;
                    OnPropertyChanged("SetMaxTime");
                }
            }
        }

        public bool SetMaxTravelTime
        {
            get
            {
                return _setMaxTravelTime;
            }
            set
            {
                if (_setMaxTravelTime != value)
                {
                    _setMaxTravelTime = value;
                    OnPropertyChanged("SetMaxTravelTime");
                }
            }
        }

        public bool SetPreferredTime
        {
            get
            {
                return _setPreferredTime;
            }
            set
            {
                if (_setPreferredTime != value)
                {
                    _setPreferredTime = value;
                    OnPropertyChanged("SetPreferredTime");
                }
            }
        }

        public bool SetStartTime
        {
            get
            {
                return _setStartTime;
            }
            set
            {
                if (_setStartTime != value)
                {
                    _setStartTime = value;
                    OnPropertyChanged("SetStartTime");
                }
            }
        }

        public bool SetDeliveryDays
        {
            get
            {
                return _setDeliveryDays;
            }
            set
            {
                if (_setDeliveryDays != value)
                {
                    _setDeliveryDays = value;
                    OnPropertyChanged("SetDeliveryDays");
                }
            }
        }

        /// <summary>
        /// Chooses both the service and the input list that the command uses.
        /// </summary>
        public bool ProcessTerritories
        {
            get
            {
                return _processTerritories;
            }
            set
            {
                if (_processTerritories != value)
                {
                    _processTerritories = value;
                    OnPropertyChanged("ProcessTerritories");
                }
            }
        }

        #endregion

        #region Exposed Methods

        /// <summary>
        /// Each overload fills only its own list, and the command reads Routes or Territories
        /// according to ProcessTerritories, so the matching overload must be called before the
        /// command runs.
        /// </summary>
        public void Populate(List<Route> routes)
        {
            Routes = routes;
        }

        public void Populate(List<Territory> territories)
        {
            Territories = territories;
        }

        #endregion

        #region Command Execute and CanExecute Methods

        private void InitializeCommands()
        {
            // CanCreateCellsFromRoutesExecute decides whether the command is enabled.
            CreateCellsFromRoutesCommand = new DelegateCommandEx(CreateCellsFromRoutesExecute,
                                         CanCreateCellsFromRoutesExecute, _logger, true);
        }

        /// <summary>
        /// The command parameter o is passed on unchanged to FireRequestClose.
        /// </summary>
        private void CreateCellsFromRoutesExecute(object o)
        {
            // Snapshots the dialog's current state into the options handed to the service.
            CreateCellsFromRoutesOptions options = new CreateCellsFromRoutesOptions();
            options.AddCellsToCellSet = AddCellsToCellSet;
            options.CreateNewCellSet = CreateNewCellSet;
            options.NewCellSetID = NewCellSetID;
            // Zero stands for no existing cell set being selected.
            options.ExistingCellSetEntityKey = ExistingCellSet == null ? 0 : ExistingCellSet.EntityKey;
            options.SetColor = SetColor;
            options.SetDescription = SetDescription;
            options.SetWorker = SetWorker;
            options.SetEquipment = SetEquipment;
            options.SetWorkerEquipment = SetWorkerEquipment;
            options.SetMaxTime = SetMaxTime;
            options.SetMaxTravelTime = SetMaxTravelTime;
            options.SetPreferredTime = SetPreferredTime;
            options.SetStartTime = SetStartTime;
            options.SetDeliveryDays = true;

            // The wait scope lasts for the whole service call and is disposed whether the call
            // returns or throws.
            using (new ApplicationWaitService())
            {
                if (ProcessTerritories)
                {
                    _territoryManipulationService.CreateCellsFromTerritories(Territories, options);
                }
                else
                {
                    _routeManipulationService.CreateCellsFromRoutes(Routes, options);
                }
            }
            
            // Reached only after the service call returns; if the call throws, the dialog stays
            // open and the settings are not saved.
            FireRequestClose(o);
        }

        private bool CanCreateCellsFromRoutesExecute(object o)
        {
            // Example: with AddCellsToCellSet true, CreateNewCellSet true and NewCellSetID empty,
            // the command is disabled, and typing an ID enables it. With CreateNewCellSet false, a
            // selected ExistingCellSet is required instead. With AddCellsToCellSet false, the
            // other two values are ignored and the command is always enabled.
            if (AddCellsToCellSet)
            {
                if (CreateNewCellSet)
                {
                    return !string.IsNullOrEmpty(NewCellSetID);
                }
                else
                {
                    return ExistingCellSet != null;
                }
            }

            return true;
        }

        #endregion

        #region Overridden Methods

        protected override void FireRequestClose(object o)
        {
            // Settings are saved before the base class handles the close, on every path that goes
            // through this override.
            UpdateViewSettings();
            base.FireRequestClose(o);
        }

        #endregion

        #region Private Methods

        private void InitializeViewSettings(ManifestPersistableSettings manifestSettings)
        {
            // Keeps a reference to this object, so UpdateViewSettings writes to the same object
            // that is read here.
            _viewSettings = manifestSettings.CreateCellsFromRoutesViewSettings;

            // Assigning through the properties raises change notifications for any persisted value
            // that differs from the false default.
            AddCellsToCellSet = _viewSettings.AddCellsToCellSet;
            CreateNewCellSet = _viewSettings.CreateNewCellSet;
            SetColor = _viewSettings.SetColor;
            SetDescription = _viewSettings.SetDescription;
            SetEquipment = _viewSettings.SetEquipment;
            SetWorker = _viewSettings.SetWorker;
            SetWorkerEquipment = _viewSettings.SetWorkerEquipment;
            SetMaxTime = _viewSettings.SetMaxTime;
            SetMaxTravelTime = _viewSettings.SetMaxTravelTime;
            SetPreferredTime = _viewSettings.SetPreferredTime;
            SetStartTime = _viewSettings.SetStartTime;
            SetDeliveryDays = true;
        }

        private void UpdateViewSettings()
        {
            // Guards against a missing settings object. NewCellSetID, ExistingCellSet and
            // ProcessTerritories are not stored and start fresh each time the dialog opens.
            if (_viewSettings != null)
            {
                _viewSettings.AddCellsToCellSet = AddCellsToCellSet;
                _viewSettings.CreateNewCellSet = CreateNewCellSet;
                _viewSettings.SetColor = SetColor;
                _viewSettings.SetDescription = SetDescription;
                _viewSettings.SetEquipment = SetEquipment;
                _viewSettings.SetWorker = SetWorker;
                _viewSettings.SetWorkerEquipment = SetWorkerEquipment;
                _viewSettings.SetMaxTime = SetMaxTime;
                _viewSettings.SetMaxTravelTime = SetMaxTravelTime;
                _viewSettings.SetPreferredTime = SetPreferredTime;
                _viewSettings.SetStartTime = SetStartTime;
                _viewSettings.SetDeliveryDays = SetDeliveryDays;
            }
        }

        #endregion
    }
}
