/*
 * Collects how the fixed and variable service times should change, turns those choices into option
 * objects, and passes them to the route manipulation service for either a list of routes or a list
 * of serviceable stops. The constructor loads the initial choices from the view settings in the
 * manifest settings. Closing the dialog writes the current choices back into those settings. One
 * of the Populate overloads must be called before the command runs. The command is enabled only
 * while the base class reports HasUnsavedChanges.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels
{
  public class AdjustServiceTimeViewModel : BaseDialogViewModel
  {
    #region Fields
    private readonly IRouteManipulationService _routeManipulationService;
    private readonly IUserMessageService _userMessageService;
    private readonly ICustomLogger _logger;
    private bool _adjustFixedTime;
    private bool _adjustVariableTime;
    private bool _adjustFixedTimeByPercentage;
    private bool _adjustVariableTimeByPercentage;
    private TimeSpan _fixedTimeAdjustmentConstantValue;
    private double _fixedTimeAdjustmentPercentageValue;
    private TimeSpan _variableTimeAdjustmentConstantValue;
    private double _variableTimeAdjustmentPercentageValue;
    private bool _decreaseVariableTimePercentage;
    private bool _decreaseFixedTimePercentage;
    /// <summary>
    /// Settings object taken from the manifest settings in the constructor; UpdateViewSettings
    /// writes the dialog's current choices back into it on close.
    /// </summary>
    private AdjustServiceTimeViewSettings _viewSettings;
    #endregion

    #region Constructors

    public AdjustServiceTimeViewModel(IRouteManipulationService routeManipulationService, ManifestPersistableSettings manifestSettings, IUserMessageService userMessageService, ICustomLogger logger)
    {
      _routeManipulationService = routeManipulationService;
      _userMessageService = userMessageService;
      _logger = logger;

      // GetType() returns the runtime type, so a subclass would be logged under its own name.
      _logger.SetLoggerName(GetType());
      TitleInfo.Title = ProjectResources.AdjustServiceTimeTitle;
      InitializeCommands();
      // Percentages are entered as magnitudes from 0 to 100; the direction comes from the separate
      // Decrease flags, so the validator needs no negative range.
      PercentValidator = new DoubleValidationRule() { MinValue = 0, MaxValue = 100.0, Precision = 0 };
      InitializeViewSettings(manifestSettings);
    }
    #endregion Constructors

    #region Bindable Properties
    public TimeSpan FixedTimeAdjustmentConstantValue
    {
      get
      {
        return _fixedTimeAdjustmentConstantValue;
      }
      set
      {
        // Like every bindable setter here, a change notification is raised only when the value
        // actually differs, so assigning the same value again does not notify the view.
        if (FixedTimeAdjustmentConstantValue != value)
        {
          _fixedTimeAdjustmentConstantValue = value;
          OnPropertyChanged("FixedTimeAdjustmentConstantValue");
        }
      }
    }

    public double FixedTimeAdjustmentPercentageValue
    {
      get
      {
        return _fixedTimeAdjustmentPercentageValue;
      }
      set
      {
        if (FixedTimeAdjustmentPercentageValue != value)
        {
          _fixedTimeAdjustmentPercentageValue = value;
          OnPropertyChanged("FixedTimeAdjustmentPercentageValue");
        }
      }
    }

    public bool DecreaseFixedTimePercentage
    {
      get
      {
        return _decreaseFixedTimePercentage;
      }
      set
      {
        if (DecreaseFixedTimePercentage != value)
        {
          _decreaseFixedTimePercentage = value;
          OnPropertyChanged("DecreaseFixedTimePercentage");
        }
      }
    }

    public TimeSpan VariableTimeAdjustmentConstantValue
    {
      get
      {
        return _variableTimeAdjustmentConstantValue;
      }
      set
      {
        if (VariableTimeAdjustmentConstantValue != value)
        {
          _variableTimeAdjustmentConstantValue = value;
          OnPropertyChanged("VariableTimeAdjustmentConstantValue");
        }
      }
    }

    public double VariableTimeAdjustmentPercentageValue
    {
      get
      {
        return _variableTimeAdjustmentPercentageValue;
      }
      set
      {
        if (VariableTimeAdjustmentPercentageValue != value)
        {
          _variableTimeAdjustmentPercentageValue = value;
          OnPropertyChanged("VariableTimeAdjustmentPercentageValue");
        }
      }
    }

    public bool DecreaseVariableTimePercentage
    {
      get
      {
        return _decreaseVariableTimePercentage;
      }
      set
      {
        if (DecreaseVariableTimePercentage != value)
        {
          _decreaseVariableTimePercentage = value;
          OnPropertyChanged("DecreaseVariableTimePercentage");
        }
      }
    }

    #endregion Bindable Properties

    #region Public Properties
    /// <summary>
    /// Routes and ServiceableStops are only set through Populate; if both are set,
    /// AdjustServiceTimeExecute uses Routes and ignores the stops.
    /// </summary>
    public List<Route> Routes { get; private set; }

    public List<ServiceableStop> ServiceableStops { get; private set; }

    public bool AdjustFixedTimeByPercentage
    {
      get
      {
        return _adjustFixedTimeByPercentage;
      }
      set
      {
        if (AdjustFixedTimeByPercentage != value)
        {
          _adjustFixedTimeByPercentage = value;
          OnPropertyChanged("AdjustFixedTimeByPercentage");
        }
      }
    }

    public bool AdjustFixedTime
    {
      get { return _adjustFixedTime; }
      set
      {
        if (AdjustFixedTime != value)
        {
          _adjustFixedTime = value;
          OnPropertyChanged("AdjustFixedTime");
        }
      }
    }

    public bool AdjustVariableTime
    {
      get { return _adjustVariableTime; }
      set
      {
        if (AdjustVariableTime != value)
        {
          _adjustVariableTime = value;
          OnPropertyChanged("AdjustVariableTime");
        }
      }
    }

    public bool AdjustVariableTimeByPercentage
    {
      get
      {
        return _adjustVariableTimeByPercentage;
      }
      set
      {
        if (AdjustVariableTimeByPercentage != value)
        {
          _adjustVariableTimeByPercentage = value;
          OnPropertyChanged("AdjustVariableTimeByPercentage");
        }
      }
    }

    public DoubleValidationRule PercentValidator { get; private set; }

    public ICommand AdjustServiceTimeCommand { get; private set; }
    #endregion

    #region Public

    /// <summary>
    /// Callers pick the target by calling one overload; the other list stays null unless it is also
    /// populated.
    /// </summary>
    public void Populate(List<Route> routes)
    {
      Routes = routes;
    }

    public void Populate(List<ServiceableStop> serviceableStops)
    {
      ServiceableStops = serviceableStops;
    }

    #endregion

    #region Private Methods

    private void InitializeCommands()
    {
      AdjustServiceTimeCommand = new DelegateCommandEx(AdjustServiceTimeExecute, CanAdjustServiceTimeExecute, _logger, true);
    }

    private void AdjustServiceTimeExecute(object o)
    {
      // The fixed options are always computed, because their absence or removal depends on the
      // variable flag, while the variable options are built only when variable time is being
      // adjusted.
      var fixedTimeOptions = GetFixedServiceTimeAdjustmentOptions();
      var variableTimeOptions = AdjustVariableTime ? GetVariableServiceTimeAdjustmentOptions() : null;

      // The wait service stays in scope until the using block is disposed, which also happens on
      // the early return below.
      using (new ApplicationWaitService())
      {
        if (Routes != null)
        {
          // Adjusting routes requires confirmation; answering No returns without closing the
          // dialog, so FireRequestClose and the settings write-back are skipped.
          if (_userMessageService.AskQuestion(ProjectResources.AdjustServiceTimeRoutesQuestion, ProjectResources.AdjustServiceTimeCaption, MessageBoxButton.YesNo, null, null, MessageBoxImage.Question) == MessageBoxResult.Yes)
          {
            _routeManipulationService.AdjustServiceTimesForRoutes(Routes, fixedTimeOptions, variableTimeOptions);
          }
          else
          {
            return;
          }
        }
        else if (ServiceableStops != null)
        {
          // If neither list was populated, nothing is adjusted, but the dialog still closes below.
          _routeManipulationService.AdjustServiceTimesForServiceableStops(ServiceableStops, fixedTimeOptions, variableTimeOptions);
        }
      }

      // Runs after the wait scope has ended, so the wait indication is cleared before the dialog
      // closes.
      FireRequestClose(o);
    }

    private bool CanAdjustServiceTimeExecute(object o)
    {
      // Availability depends only on the base class's HasUnsavedChanges flag, not on which options
      // are chosen.
      return HasUnsavedChanges;
    }

    /// <summary>
    /// Decision table: fixed on with percentage gives a percentage option; fixed on without
    /// percentage gives a constant option; fixed off with variable on gives null; both off gives a
    /// remove-adjustment option.
    /// </summary>
    private ServiceTimeAdjustmentOptions GetFixedServiceTimeAdjustmentOptions()
    {
      if (AdjustFixedTime)
      {
        if (AdjustFixedTimeByPercentage)
        {
          // Math.Abs followed by * -1 forces a negative value whatever the stored sign. For
          // example, 15 or -15 with Decrease set both give -15, and 15 without Decrease passes
          // through as 15.
          return new ServiceTimeAdjustByPercentageOptions()
          {
            AdjustByPercentage = DecreaseFixedTimePercentage ? Math.Abs(FixedTimeAdjustmentPercentageValue) * -1 : FixedTimeAdjustmentPercentageValue
          };
        }
        return new ServiceTimeAdjustToConstantOptions()
        {
          AdjustToConstantValue = FixedTimeAdjustmentConstantValue
        };
      }

      // When both flags are off, the variable options are also null, so the service receives a
      // remove option for fixed time and null for variable time.
      return AdjustVariableTime ? (ServiceTimeAdjustmentOptions)null : new ServiceTimeRemoveAdjustmentOptions();
    }

    /// <summary>
    /// Only called when AdjustVariableTime is true. It applies the same sign rule as the fixed
    /// options, so 20 with DecreaseVariableTimePercentage set becomes -20.
    /// </summary>
    private ServiceTimeAdjustmentOptions GetVariableServiceTimeAdjustmentOptions()
    {
      if (AdjustVariableTimeByPercentage)
      {
        return new ServiceTimeAdjustByPercentageOptions()
        {
          AdjustByPercentage = DecreaseVariableTimePercentage ? Math.Abs(VariableTimeAdjustmentPercentageValue) * -1 : VariableTimeAdjustmentPercentageValue
        };
      }

      return new ServiceTimeAdjustToConstantOptions()
      {
        AdjustToConstantValue = VariableTimeAdjustmentConstantValue
      };
    }

    /// <summary>
    /// The settings are saved before the base class closes the dialog, so every close routed
    /// through this method persists the current choices.
    /// </summary>
    protected override void FireRequestClose(object o)
    {
      UpdateViewSettings();
      base.FireRequestClose(o);
    }

    /// <summary>
    /// The manifest settings and their AdjustServiceTimeViewSettings must be non-null, because
    /// _viewSettings is dereferenced right away. Each assignment goes through its property setter,
    /// which raises a notification when the value differs from the default.
    /// </summary>
    private void InitializeViewSettings(ManifestPersistableSettings manifestSettings)
    {
      _viewSettings = manifestSettings.AdjustServiceTimeViewSettings;
      AdjustFixedTime = _viewSettings.AdjustFixedTime;
      AdjustVariableTime = _viewSettings.AdjustVariableTime;
      AdjustFixedTimeByPercentage = _viewSettings.AdjustFixedTimeByPercentage;
      FixedTimeAdjustmentConstantValue = _viewSettings.FixedTimeAdjustmentConstantValue;
      FixedTimeAdjustmentPercentageValue = _viewSettings.FixedTimeAdjustmentPercentageValue;
      DecreaseFixedTimePercentage = _viewSettings.DecreaseFixedTimePercentage;
      AdjustVariableTimeByPercentage = _viewSettings.AdjustVariableTimeByPercentage;
      VariableTimeAdjustmentConstantValue = _viewSettings.VariableTimeAdjustmentConstantValue;
      VariableTimeAdjustmentPercentageValue = _viewSettings.VariableTimeAdjustmentPercentageValue;
      DecreaseVariableTimePercentage = _viewSettings.DecreaseVariableTimePercentage;
    }

    private void UpdateViewSettings()
    {
      // Guards the write-back in case no settings object was ever attached.
      if (_viewSettings == null)
        return;

      _viewSettings.AdjustFixedTime = AdjustFixedTime;
      _viewSettings.AdjustVariableTime = AdjustVariableTime;
      _viewSettings.AdjustFixedTimeByPercentage = AdjustFixedTimeByPercentage;
      _viewSettings.FixedTimeAdjustmentConstantValue = FixedTimeAdjustmentConstantValue;
      _viewSettings.FixedTimeAdjustmentPercentageValue = FixedTimeAdjustmentPercentageValue;
      _viewSettings.DecreaseFixedTimePercentage = DecreaseFixedTimePercentage;
      _viewSettings.AdjustVariableTimeByPercentage = AdjustVariableTimeByPercentage;
      _viewSettings.VariableTimeAdjustmentConstantValue = VariableTimeAdjustmentConstantValue;
      _viewSettings.VariableTimeAdjustmentPercentageValue = VariableTimeAdjustmentPercentageValue;
      _viewSettings.DecreaseVariableTimePercentage = DecreaseVariableTimePercentage;
    }
    #endregion
  }
}
