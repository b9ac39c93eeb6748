using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  /// <summary>
  /// View Model for Update Cells From Routes Dialog
  /// </summary>
  public class UpdateCellsFromRoutesViewModel : BaseDialogViewModel
  {
    private readonly IRouteManipulationService _routeManipulationService;
    private readonly ICustomLogger _logger;

    private bool _setColor = false;
    private bool _setDescription = false;
    private bool _setWorker = false;
    private bool _setEquipment = false;
    private bool _setWorkerEquipment = false;
    private bool _setMaxTime = false;
    private bool _setMaxTravelTime = false;
    private bool _setPreferredTime = false;
    private bool _setStartTime = false;
    private bool _setArea = false;

    private UpdateCellsFromRoutesViewSettings _viewSettings;

    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateCellsFromRoutesViewModel"/> class.
    /// </summary>
    public UpdateCellsFromRoutesViewModel(IRouteManipulationService routeManipulationService, ManifestPersistableSettings manifestSettings, ICustomLogger logger)
    {
      _routeManipulationService = routeManipulationService;
      _logger = logger;
      // The logger is named after the runtime type, so a subclass logs under its own name.
      _logger.SetLoggerName(GetType());
      TitleInfo.Title = ProjectResources.UpdateCellsFromRoutesCaption;

      InitializeCommands();
      InitializeViewSettings(manifestSettings);
    }

    /// <summary>
    /// List of routes to update
    /// </summary>
    public List<Route> Routes { get; private set; }

    /// <summary>
    /// Command to update cells and close window
    /// </summary>
    public ICommand UpdateCellsFromRoutesCommand { get; private set; }

    /// <summary>
    /// Indicates whether to update cell color from route color
    /// </summary>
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

    /// <summary>
    /// Indicates whether to update worker
    /// </summary>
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
          // Clearing SetWorker also clears SetWorkerEquipment, so worker equipment can never
          // remain selected without worker. Turning SetWorker on does not turn SetWorkerEquipment
          // back on.
          if (!_setWorker)
          {
            SetWorkerEquipment = false;
          }
          OnPropertyChanged("SetWorker");          
        }
      }
    }

    /// <summary>
    /// Indicates whether to update equipment
    /// </summary>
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

    /// <summary>
    /// Indicates whether to update worker equipment
    /// </summary>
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

    /// <summary>
    /// Indicates whether to update cell description from route letter
    /// </summary>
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

    /// <summary>
    /// Indicates whether to update cell Max Time from route Max Time
    /// </summary>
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

    /// <summary>
    /// Indicates whether to update cell Max Travel Time from route Max Travel Time
    /// </summary>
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

    /// <summary>
    /// Indicates whether to update cell Preferred (Target) Time from route target time
    /// </summary>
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

    /// <summary>
    /// Indicates whether to update cell Start Time from route start time
    /// </summary>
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

    /// <summary>
    /// Indicates whether to update cell's geographic area from the geographic areas of the route's orders
    /// </summary>
    /// <remarks>This property is checked for validity by the ViewModel and warns the user</remarks>
    public bool SetArea 
    { 
      get
      {
        return _setArea;
      }
      set
      {
        if (_setArea != value)
        {
          _setArea = value;
          OnPropertyChanged("SetArea");
          // Any change to SetArea re-runs validation, so the area warning appears or disappears as
          // soon as the box changes.
          CheckValidity();
        }
      }
    }

    /// <summary>
    /// Populate routes
    /// </summary>
    /// <param name="routes">The routes whose cells may be updated.</param>
    public void Populate(List<Route> routes)
    {
      // This keeps only routes that have a cell whose MaxRoutes is exactly 1. A null MaxRoutes
      // counts as 0 and is excluded. A null routes list throws here, and Routes stays null until
      // this is called.
      Routes = routes.FindAll( r => r.Cell != null && r.Cell.MaxRoutes.GetValueOrDefault() == 1);
    }

    /// <summary>
    /// Validation override
    /// </summary>
    public override ValidationResult Validate()
    {
      if (SetArea)
      {
        // The result is valid but carries the warning text, so the user is warned without being
        // blocked. Base validation is skipped while SetArea is selected.
        return new ValidationResult(true, ProjectResources.UpdateCellAreaWarning);
      }
      return base.Validate();
    }

    /// <summary>
    /// Initializes window commands.
    /// </summary>
    private void InitializeCommands()
    {
      UpdateCellsFromRoutesCommand = new DelegateCommandEx(UpdateCellsFromRoutesExecute, CanUpdateCellsFromRoutesExecute, _logger, true);               
    }

    /// <summary>
    /// Updates cells from routes, then closes dialog
    /// </summary>
    private void UpdateCellsFromRoutesExecute(object o)
    {
      // The options are a snapshot of the check boxes taken when the command runs.
      UpdateCellsFromRoutesOptions options = new UpdateCellsFromRoutesOptions();
      options.SetColor = SetColor;
      options.SetDescription = SetDescription;
      options.SetWorker = SetWorker;
      options.SetEquipment = SetEquipment;
      options.SetWorkerEquipment = SetWorkerEquipment;
      options.SetMaxTime = SetMaxTime;
      options.SetMaxTravelTime = SetMaxTravelTime;
      options.SetPreferredTime = SetPreferredTime;
      options.SetStartTime = SetStartTime;
      options.SetArea = SetArea;

      // The using block disposes the wait service even if the update throws. In that case
      // FireRequestClose is not reached and the dialog stays open.
      using (var waitService = new ApplicationWaitService())
      {
        // Update the cells
        _routeManipulationService.UpdateCellsFromRoutes(Routes, options);
      }

      // The dialog closes only after the update call has returned.
      FireRequestClose(o);
    }

    /// <summary>
    /// Determines whether UpdateCellsFromRoutes is valid to be executed based on current view state.
    /// </summary>
    private bool CanUpdateCellsFromRoutesExecute(object o)
    {
      // The command is enabled only when at least one route survived the Populate filter and at
      // least one update option is selected. Before Populate, Routes is null and the command stays
      // disabled.
      return Routes != null && Routes.Any() && (SetArea || SetColor || SetDescription || SetEquipment || SetMaxTime || SetMaxTravelTime || SetPreferredTime || SetStartTime || SetWorker || SetWorkerEquipment);      
    }

    /// <summary>
    /// Overriden to update the view settings with controls' current values
    /// </summary>
    /// <param name="o">The sender of the command</param>
    protected override void FireRequestClose(object o)
    {
      // Every close routed through FireRequestClose writes the current selections back into the
      // settings, so they are restored the next time the dialog opens.
      UpdateViewSettings();

      base.FireRequestClose(o);
    }

    /// <summary>
    /// Initializes the view settings from the manifest settings.
    /// </summary>
    /// <param name="manifestSettings">The manifest settings.</param>
    private void InitializeViewSettings(ManifestPersistableSettings manifestSettings)
    {
      // Both restoring and saving go through this settings object from manifestSettings. Restoring
      // through the property setters raises change notifications, and the SetArea setter also runs
      // the validity check.
      _viewSettings = manifestSettings.UpdateCellsFromRoutesViewSettings;

      SetColor = _viewSettings.SetColor;
      SetDescription = _viewSettings.SetDescription;
      SetEquipment = _viewSettings.SetEquipment;
      SetWorker = _viewSettings.SetWorker;
      SetWorkerEquipment = _viewSettings.SetWorkerEquipment;
      SetMaxTime = _viewSettings.SetMaxTime;
      SetMaxTravelTime = _viewSettings.SetMaxTravelTime;
      SetPreferredTime = _viewSettings.SetPreferredTime;
      SetStartTime = _viewSettings.SetStartTime;
      SetArea = _viewSettings.SetArea;
    }

    /// <summary>
    /// Updates view settings properties from current control values
    /// </summary>
    private void UpdateViewSettings()
    {
      if (_viewSettings != null)
      {
        _viewSettings.SetColor = SetColor;
        _viewSettings.SetDescription = SetDescription;
        _viewSettings.SetEquipment = SetEquipment;
        _viewSettings.SetWorker = SetWorker;
        _viewSettings.SetWorkerEquipment = SetWorkerEquipment;
        _viewSettings.SetMaxTime = SetMaxTime;
        _viewSettings.SetMaxTravelTime = SetMaxTravelTime;
        _viewSettings.SetPreferredTime = SetPreferredTime;
        _viewSettings.SetStartTime = SetStartTime;
        _viewSettings.SetArea = SetArea;
      }
    }
  }
}
