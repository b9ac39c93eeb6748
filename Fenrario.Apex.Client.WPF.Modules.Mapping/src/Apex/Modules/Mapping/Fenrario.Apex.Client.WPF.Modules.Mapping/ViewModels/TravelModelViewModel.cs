/*
 * Loads the road network travel model from the map service into a WPF dialog, exposes its settings
 * as bindable properties, checks them and writes them back. The constructor filters the rush hour
 * mode choices by purchased features. It then resolves six daily time period child view models and
 * calls Populate, which copies the stored model into the properties and clears HasUnsavedChanges.
 * The Save command runs only while there are unsaved changes and the base IsValid holds.
 * SaveExecute builds a fresh NetworkTravelModel from the properties, saves it, clears the change
 * flag and closes the dialog. Closing with unsaved changes first asks the user to confirm.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

using Fenrario.Apex.Client.WPF.Modules.Mapping.Models;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;

using MessageBoxResult = System.Windows.MessageBoxResult;
using Length = Fenrario.Base.Measurement.Length;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{ 
  /// <summary>
  /// Relies on members inherited from BaseDialogViewModel: UpdateTitle, AddChild,
  /// HasUnsavedChanges, IsValid, Validate and FireRequestClose.
  /// </summary>
  public class TravelModelViewModel : BaseDialogViewModel
  {
#region FIELDS

    /// <summary>
    /// Source and sink of the travel model: RetrieveTravelModel feeds Populate and SaveTravelModel
    /// receives the model built in SaveExecute.
    /// </summary>
    private readonly IMapService          _mapService;
    /// <summary>
    /// Region context passed to the constructor; its BusinessUnit is formatted into the dialog
    /// title.
    /// </summary>
    private readonly SingleRegionContext  _regionContext;
    /// <summary>
    /// Used only by FireRequestClose to ask before discarding unsaved changes.
    /// </summary>
    private readonly IUserMessageService  _userMessageService;

    /// <summary>
    /// Backing field for SelectedRushHourMode; CustomRushHourEnabled is derived from it.
    /// </summary>
    private RushHourMode _selectedRushHourMode;
    /// <summary>
    /// Set once in the constructor from the map schema version check.
    /// </summary>
    private bool _showHazmatOption;
    /// <summary>
    /// Plain numbers with no unit; the unit shown beside them comes from LocalizedLengthUnit and
    /// LocalizedWeightUnit.
    /// </summary>
    private double _maxEquipmentHeightValue;
    private double _maxEquipmentWeightValue;
    private bool _restrictCommercialVehicles;
    private bool _hazmatRestrictionsEnabled;
    /// <summary>
    /// When false, SaveExecute switches off all three restricted periods and Validate skips their
    /// checks.
    /// </summary>
    private bool _restrictedAreasPathsEnabled;
    private bool _rushHourPeriod1Enabled;
    private bool _rushHourPeriod2Enabled;
    private bool _rushHourPeriod3Enabled;
    private bool _restrictedPeriod1Enabled;
    private bool _restrictedPeriod2Enabled;
    private bool _restrictedPeriod3Enabled;
    /// <summary>
    /// Percentages are ushort, so 0 to 65535; Populate reads a stored 0 as 100.
    /// </summary>
    private ushort _rushHour1SpeedAdjustmentPercentage;
    private bool _rushHour1SpeedAdjustmentPercentageEnabled;
    private ushort _rushHour2SpeedAdjustmentPercentage;
    private bool _rushHour2SpeedAdjustmentPercentageEnabled;
    private ushort _rushHour3SpeedAdjustmentPercentage;
    private bool _rushHour3SpeedAdjustmentPercentageEnabled;
    /// <summary>
    /// Kept so the unit getters can resolve UserSession long after construction.
    /// </summary>
    private IUnityContainer _container;
#endregion FIELDS

#region PROPERTIES

    /// <summary>
    /// The order matters: the mode list is filtered and all six period children exist before
    /// Populate runs, because Populate fills them and Validate dereferences each one.
    /// </summary>
    public TravelModelViewModel(IMapService mapService, SingleRegionContext regionContext, IUserMessageService userMessageService, ICustomLogger logger, IUnityContainer container)
    {
      _container = container;
      // regionContext must be non-null here, since its BusinessUnit is read before any other
      // setup.
      UpdateTitle(string.Format(ProjectResources.TravelModelTitleFormat, regionContext.BusinessUnit));
      _mapService         = mapService;
      _regionContext      = regionContext;
      _userMessageService = userMessageService;
      logger.SetLoggerName(GetType());
      // Keys are localized display strings mapped to enum values, so the removals below must look
      // entries up by the same localized string.
      RushHourModes = EnumeratorTool.GetEnumeratorDictionary<RushHourMode>(false, false, false);

      // Without the custom rush hour feature that choice is dropped from the list; Remove on a
      // missing key just returns false.
      if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.CustomRushHourTimes))
        RushHourModes.Remove(RushHourMode.CustomRushHour.ToLocalizedString());

      if (!UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.HistoricalTravelSpeeds))
        RushHourModes.Remove(RushHourMode.HistoricalTrafficData.ToLocalizedString());

      // Enablement is decided by SaveCanExecute, which combines the unsaved-change flag with
      // validity.
      Save = new DelegateCommandEx<object>(SaveExecute, SaveCanExecute, logger, true);

      // Setup time period controls.
      RushHourPeriod1 = container.Resolve<IDailyTimePeriodViewModel>();
      // Each child is registered with the base through AddChild right after it is resolved.
      AddChild(RushHourPeriod1);
      RushHourPeriod2 = container.Resolve<IDailyTimePeriodViewModel>();
      AddChild(RushHourPeriod2);
      RushHourPeriod3 = container.Resolve<IDailyTimePeriodViewModel>();
      AddChild(RushHourPeriod3);
      RestrictedPeriod1 = container.Resolve<IDailyTimePeriodViewModel>();
      AddChild(RestrictedPeriod1);
      RestrictedPeriod2 = container.Resolve<IDailyTimePeriodViewModel>();
      AddChild(RestrictedPeriod2);
      RestrictedPeriod3 = container.Resolve<IDailyTimePeriodViewModel>();
      AddChild(RestrictedPeriod3);

      // The map schema version decides whether the hazmat option is offered: 12 or above shows it,
      // so 11 hides it and 12 shows it.
      var systemInfo = container.Resolve<SystemInfo>();
      ShowHazmatOption = systemInfo.MapInfo.SchemaVersion >= 12;

      // Runs last so the period children and command already exist when the stored values are
      // copied in.
      Populate();
    }

    /// <summary>
    /// Copies the stored travel model into the properties. A null model leaves everything at
    /// defaults except the three speed percentages, which become 100. The method always ends by
    /// clearing HasUnsavedChanges, because the setters it calls may have marked the dialog as
    /// changed.
    /// </summary>
    private void Populate()
    {
      var model = _mapService.RetrieveTravelModel();
      if (model != null)
      {
        // Historical speeds take priority over active rush periods. Active periods without the
        // custom rush hour feature fall back to None; for example, period 2 active with the
        // feature not purchased selects None.
        if (model.HistoricalTravelSpeedsEnabled)
          SelectedRushHourMode = RushHourMode.HistoricalTrafficData;
        else if (model.RushHourTimePeriod1IsActive || model.RushHourTimePeriod2IsActive || model.RushHourTimePeriod3IsActive)
        {
          if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.CustomRushHourTimes))
            SelectedRushHourMode = RushHourMode.CustomRushHour;
          else
            SelectedRushHourMode = RushHourMode.None;
        }
        else
          SelectedRushHourMode = RushHourMode.None;

        // A missing height or weight leaves the property at its previous value, which is 0 on
        // first load.
        if (model.MaxHeight != null)
          MaxEquipmentHeightValue = model.MaxHeight.Value;

        if (model.MaxWeight != null)
          MaxEquipmentWeightValue = model.MaxWeight.Value;

        RestrictCommercialVehicles = model.CommercialVehicleRestrictionsEnabled;

        HazmatRestrictionsEnabled = model.HazmatRestrictionsEnabled;

        // A period's times are loaded only if it is active, the period object exists and both
        // start and end have values; otherwise the child keeps the times it was resolved with.
        RushHourPeriod1Enabled  = model.RushHourTimePeriod1IsActive;
        if (RushHourPeriod1Enabled)
        {
          if (model.RushHourTimePeriod1 != null)
          {
            if (model.RushHourTimePeriod1.DailyStartTime.HasValue)
            {
              if (model.RushHourTimePeriod1.DailyEndTime.HasValue) 
                RushHourPeriod1.Populate(model.RushHourTimePeriod1.DailyStartTime.Value, model.RushHourTimePeriod1.DailyEndTime.Value);
            }
          }
        }

        RushHourPeriod2Enabled  = model.RushHourTimePeriod2IsActive;
        if (RushHourPeriod2Enabled)
        {
          if (model.RushHourTimePeriod2 != null)
          {
            if (model.RushHourTimePeriod2.DailyStartTime.HasValue)
            {
              if (model.RushHourTimePeriod2.DailyEndTime.HasValue)
                RushHourPeriod2.Populate(model.RushHourTimePeriod2.DailyStartTime.Value, model.RushHourTimePeriod2.DailyEndTime.Value);
            }
          }
        }

        RushHourPeriod3Enabled  = model.RushHourTimePeriod3IsActive;
        if (RushHourPeriod3Enabled)
        {
          if (model.RushHourTimePeriod3 != null)
          {
            if (model.RushHourTimePeriod3.DailyStartTime.HasValue)
            {
              if (model.RushHourTimePeriod3.DailyEndTime.HasValue)
                RushHourPeriod3.Populate(model.RushHourTimePeriod3.DailyStartTime.Value, model.RushHourTimePeriod3.DailyEndTime.Value);
            }
          }
        }

        // Restricted area paths are gated on the same custom rush hour feature as rush periods, so
        // stored restricted periods are ignored in the UI without it.
        if (model.RestrictedTimePeriod1IsActive || model.RestrictedTimePeriod2IsActive || model.RestrictedTimePeriod3IsActive)
        {
          if (UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.CustomRushHourTimes))
            RestrictedAreasPathsEnabled = true;
          else
            RestrictedAreasPathsEnabled = false;
        }
        else
          RestrictedAreasPathsEnabled = false;

        // The individual restricted period flags are copied even when RestrictedAreasPathsEnabled
        // ended up false; SaveExecute clears them in that case.
        RestrictedPeriod1Enabled = model.RestrictedTimePeriod1IsActive;
        if (RestrictedPeriod1Enabled)
        {
          if (model.RestrictedTimePeriod1 != null)
          {
            if (model.RestrictedTimePeriod1.DailyStartTime.HasValue)
            {
              if (model.RestrictedTimePeriod1.DailyEndTime.HasValue) 
                RestrictedPeriod1.Populate(model.RestrictedTimePeriod1.DailyStartTime.Value, model.RestrictedTimePeriod1.DailyEndTime.Value);
            }
          }
        }

        RestrictedPeriod2Enabled = model.RestrictedTimePeriod2IsActive;
        if (RestrictedPeriod2Enabled)
        {
          if (model.RestrictedTimePeriod2 != null)
          {
            if (model.RestrictedTimePeriod2.DailyStartTime.HasValue)
            {
              if (model.RestrictedTimePeriod2.DailyEndTime.HasValue)
                RestrictedPeriod2.Populate(model.RestrictedTimePeriod2.DailyStartTime.Value, model.RestrictedTimePeriod2.DailyEndTime.Value);
            }
          }
        }

        RestrictedPeriod3Enabled = model.RestrictedTimePeriod3IsActive;
        if (RestrictedPeriod3Enabled)
        {
          if (model.RestrictedTimePeriod3 != null)
          {
            if (model.RestrictedTimePeriod3.DailyStartTime.HasValue)
            {
              if (model.RestrictedTimePeriod3.DailyEndTime.HasValue)
                RestrictedPeriod3.Populate(model.RestrictedTimePeriod3.DailyStartTime.Value, model.RestrictedTimePeriod3.DailyEndTime.Value);
            }
          }
        }

        // A stored 0 is read as 100, so a stored 0 shows 100 and a stored 85 shows 85.
        if (model.RushHour1SpeedAdjustmentPercentage != 0)
          RushHour1SpeedAdjustmentPercentage = model.RushHour1SpeedAdjustmentPercentage;
        else
          RushHour1SpeedAdjustmentPercentage = 100;

        if (model.RushHour2SpeedAdjustmentPercentage != 0)
          RushHour2SpeedAdjustmentPercentage = model.RushHour2SpeedAdjustmentPercentage;
        else
          RushHour2SpeedAdjustmentPercentage = 100;

        if (model.RushHour3SpeedAdjustmentPercentage != 0)
          RushHour3SpeedAdjustmentPercentage = model.RushHour3SpeedAdjustmentPercentage;
        else
          RushHour3SpeedAdjustmentPercentage = 100;

        // Enabled flags are copied as stored, independent of the percentage substitution above.
        RushHour1SpeedAdjustmentPercentageEnabled = model.RushHour1SpeedAdjustmentPercentageEnabled;
        RushHour2SpeedAdjustmentPercentageEnabled = model.RushHour2SpeedAdjustmentPercentageEnabled;
        RushHour3SpeedAdjustmentPercentageEnabled = model.RushHour3SpeedAdjustmentPercentageEnabled;
      }
      else
      {
        RushHour1SpeedAdjustmentPercentage = 100;
        RushHour2SpeedAdjustmentPercentage = 100;
        RushHour3SpeedAdjustmentPercentage = 100;
      }

      // Reset after all setters so a freshly opened dialog starts with Save disabled.
      HasUnsavedChanges = false;
    }

    /// <summary>
    /// Created in the constructor; the public setter lets it be replaced.
    /// </summary>
    public ICommand Save
    {
      get;
      set;
    }

    /// <summary>
    /// Raises both notifications because CustomRushHourEnabled is computed from this value and has
    /// no setter of its own.
    /// </summary>
    public RushHourMode SelectedRushHourMode
    {
      get { return _selectedRushHourMode; }
      set
      {
        if (_selectedRushHourMode != value)
        {
          _selectedRushHourMode = value;
          OnPropertyChanged(nameof(SelectedRushHourMode));
          OnPropertyChanged(nameof(CustomRushHourEnabled));
        }
      }
    }

    /// <summary>
    /// True only for CustomRushHour; bindings learn of changes through the SelectedRushHourMode
    /// setter.
    /// </summary>
    public bool CustomRushHourEnabled
    {
      get { return SelectedRushHourMode == RushHourMode.CustomRushHour; }
    }

    /// <summary>
    /// Built in the constructor with entries for unpurchased features removed; the private setter
    /// keeps callers from replacing it.
    /// </summary>
    public Dictionary<string, RushHourMode> RushHourModes
    {
      get; private set;
    }

    /// <summary>
    /// Doubles are compared exactly, so only a value that differs in any bit raises a change
    /// notification.
    /// </summary>
    public double MaxEquipmentHeightValue
    {
      get { return _maxEquipmentHeightValue; }
      set
      {
        if (_maxEquipmentHeightValue != value)
        {
          _maxEquipmentHeightValue = value;
          OnPropertyChanged(nameof(MaxEquipmentHeightValue));
        }
      }
    }

    public double MaxEquipmentWeightValue
    {
      get { return _maxEquipmentWeightValue; }
      set
      {
        if (_maxEquipmentWeightValue != value)
        {
          _maxEquipmentWeightValue = value;
          OnPropertyChanged(nameof(MaxEquipmentWeightValue));
        }
      }
    }

    /// <summary>
    /// Resolves the length unit label. When the current region has a business unit, the user's own
    /// measurement options win and the business unit's options are the fallback. Otherwise the
    /// region's current measurement options are used. This reads the static
    /// SingleRegionContext.Current, not the injected _regionContext.
    /// </summary>
    public string LocalizedLengthUnit
    {
      get
      {
        // The null-conditional chain yields null when Current or BusinessUnit is null. The
        // resulting string is only used as a presence check.
        var businessUnit = SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions.LengthUnit.ToLocalizedString();
        if (businessUnit != null)
        {
          var user = _container.Resolve<UserSession>().User.Settings;
          if (user.MeasurementOptions != null)
          {
            return user.MeasurementOptions.LengthUnit.ToLocalizedString();
          }
          else
          {
            return SingleRegionContext.Current.BusinessUnit.MeasurementOptions.LengthUnit.ToLocalizedString();
          }
        }
        return SingleRegionContext.CurrentMeasurementOptions.LengthUnit.ToLocalizedString();
      }
    }

    /// <summary>
    /// Same order as LocalizedLengthUnit for weight, with one extra step: if the region's current
    /// options give a null label, pounds is used.
    /// </summary>
    public string LocalizedWeightUnit
    {
      get
      {
        // Resolved before the business unit check, so a UserSession is needed on every path
        // through this getter.
        var user = _container.Resolve<UserSession>().User.Settings;
        var businessUnit = SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions.WeightUnit.ToLocalizedString();
        if (businessUnit != null)
        {
          if (user.MeasurementOptions != null)
          {
            return user.MeasurementOptions.WeightUnit.ToLocalizedString();
          }
          else
          {
            return SingleRegionContext.Current.BusinessUnit.MeasurementOptions.WeightUnit.ToLocalizedString();
          }
        }
        var systemWeightUnit = SingleRegionContext.CurrentMeasurementOptions.WeightUnit.ToLocalizedString();
        return systemWeightUnit ?? WeightUnit.Pounds.ToLocalizedString();
      }
    }

    /// <summary>
    /// Drives the restricted period rules in Validate and SaveExecute; Populate sets it from the
    /// stored flags and the purchased feature.
    /// </summary>
    public bool RestrictedAreasPathsEnabled
    {
      get { return _restrictedAreasPathsEnabled; }
      set
      {
        if (_restrictedAreasPathsEnabled != value)
        {
          _restrictedAreasPathsEnabled = value;
          OnPropertyChanged(nameof(RestrictedAreasPathsEnabled));
        }
      }
    }

    /// <summary>
    /// Copied directly to and from CommercialVehicleRestrictionsEnabled on the model.
    /// </summary>
    public bool RestrictCommercialVehicles
    {
      get { return _restrictCommercialVehicles; }
      set
      {
        if (_restrictCommercialVehicles != value)
        {
          _restrictCommercialVehicles = value;
          OnPropertyChanged(nameof(RestrictCommercialVehicles));
        }
      }
    }

    /// <summary>
    /// Loaded and saved whether or not ShowHazmatOption is true.
    /// </summary>
    public bool HazmatRestrictionsEnabled
    {
      get { return _hazmatRestrictionsEnabled; }
      set
      {
        if (_hazmatRestrictionsEnabled != value)
        {
          _hazmatRestrictionsEnabled = value;
          OnPropertyChanged(nameof(HazmatRestrictionsEnabled));
        }
      }
    }

    /// <summary>
    /// Setting this to false here, as SaveExecute does outside custom mode, also changes what is
    /// written as RushHourTimePeriod1IsActive.
    /// </summary>
    public bool RushHourPeriod1Enabled
    {
      get { return _rushHourPeriod1Enabled; }
      set
      {
        if (_rushHourPeriod1Enabled != value)
        {
          _rushHourPeriod1Enabled = value;
          OnPropertyChanged(nameof(RushHourPeriod1Enabled));
        }
      }
    }

    /// <summary>
    /// Controls visibility only; it does not affect what HazmatRestrictionsEnabled loads or saves.
    /// </summary>
    public bool ShowHazmatOption
    {
      get { return _showHazmatOption; }
      set
      {
        if (_showHazmatOption != value)
        {
          _showHazmatOption = value;
          OnPropertyChanged(nameof(ShowHazmatOption));
        }
      }
    }

    /// <summary>
    /// Plain auto property with no change notification; it is assigned once in the constructor.
    /// </summary>
    public IDailyTimePeriodViewModel RushHourPeriod1
    {
      get;
      set;
    }

    public bool RushHourPeriod2Enabled
    {
      get { return _rushHourPeriod2Enabled; }
      set
      {
        if (_rushHourPeriod2Enabled != value)
        {
          _rushHourPeriod2Enabled = value;
          OnPropertyChanged(nameof(RushHourPeriod2Enabled));
        }
      }
    }

    public IDailyTimePeriodViewModel RushHourPeriod2
    {
      get;
      set;
    }

    public bool RushHourPeriod3Enabled
    {
      get { return _rushHourPeriod3Enabled; }
      set
      {
        if (_rushHourPeriod3Enabled != value)
        {
          _rushHourPeriod3Enabled = value;
          OnPropertyChanged(nameof(RushHourPeriod3Enabled));
        }
      }
    }

    public IDailyTimePeriodViewModel RushHourPeriod3
    {
      get;
      set;
    }

    public bool RestrictedPeriod1Enabled
    {
      get { return _restrictedPeriod1Enabled; }
      set
      {
        if (_restrictedPeriod1Enabled != value)
        {
          _restrictedPeriod1Enabled = value;
          OnPropertyChanged(nameof(RestrictedPeriod1Enabled));
        }
      }
    }

    public IDailyTimePeriodViewModel RestrictedPeriod1
    {
      get;
      set;
    }

    public bool RestrictedPeriod2Enabled
    {
      get { return _restrictedPeriod2Enabled; }
      set
      {
        if (_restrictedPeriod2Enabled != value)
        {
          _restrictedPeriod2Enabled = value;
          OnPropertyChanged(nameof(RestrictedPeriod2Enabled));
        }
      }
    }

    public IDailyTimePeriodViewModel RestrictedPeriod2
    {
      get;
      set;
    }

    public bool RestrictedPeriod3Enabled
    {
      get { return _restrictedPeriod3Enabled; }
      set
      {
        if (_restrictedPeriod3Enabled != value)
        {
          _restrictedPeriod3Enabled = value;
          OnPropertyChanged(nameof(RestrictedPeriod3Enabled));
        }
      }
    }

    public IDailyTimePeriodViewModel RestrictedPeriod3
    {
      get;
      set;
    }

    /// <summary>
    /// Written to the model as is, including a 100 that Populate substituted for a stored 0.
    /// </summary>
    public ushort RushHour1SpeedAdjustmentPercentage
    {
      get { return _rushHour1SpeedAdjustmentPercentage; }
      set
      {
        if (_rushHour1SpeedAdjustmentPercentage != value)
        {
          _rushHour1SpeedAdjustmentPercentage = value;
          OnPropertyChanged(nameof(RushHour1SpeedAdjustmentPercentage));
        }
      }
    }

    /// <summary>
    /// Saved independently of the percentage, so a value can be kept while the adjustment is
    /// disabled.
    /// </summary>
    public bool RushHour1SpeedAdjustmentPercentageEnabled
    {
      get { return _rushHour1SpeedAdjustmentPercentageEnabled; }
      set
      {
        if (_rushHour1SpeedAdjustmentPercentageEnabled != value)
        {
          _rushHour1SpeedAdjustmentPercentageEnabled = value;
          OnPropertyChanged(nameof(RushHour1SpeedAdjustmentPercentageEnabled));
        }
      }
    }

    public ushort RushHour2SpeedAdjustmentPercentage
    {
      get { return _rushHour2SpeedAdjustmentPercentage; }
      set
      {
        if (_rushHour2SpeedAdjustmentPercentage != value)
        {
          _rushHour2SpeedAdjustmentPercentage = value;
          OnPropertyChanged(nameof(RushHour2SpeedAdjustmentPercentage));
        }
      }
    }

    public bool RushHour2SpeedAdjustmentPercentageEnabled
    {
      get { return _rushHour2SpeedAdjustmentPercentageEnabled; }
      set
      {
        if (_rushHour2SpeedAdjustmentPercentageEnabled != value)
        {
          _rushHour2SpeedAdjustmentPercentageEnabled = value;
          OnPropertyChanged(nameof(RushHour2SpeedAdjustmentPercentageEnabled));
        }
      }
    }

    public ushort RushHour3SpeedAdjustmentPercentage
    {
      get { return _rushHour3SpeedAdjustmentPercentage; }
      set
      {
        if (_rushHour3SpeedAdjustmentPercentage != value)
        {
          _rushHour3SpeedAdjustmentPercentage = value;
          OnPropertyChanged(nameof(RushHour3SpeedAdjustmentPercentage));
        }
      }
    }

    public bool RushHour3SpeedAdjustmentPercentageEnabled
    {
      get { return _rushHour3SpeedAdjustmentPercentageEnabled; }
      set
      {
        if (_rushHour3SpeedAdjustmentPercentageEnabled != value)
        {
          _rushHour3SpeedAdjustmentPercentageEnabled = value;
          OnPropertyChanged(nameof(RushHour3SpeedAdjustmentPercentageEnabled));
        }
      }
    }

    /// <summary>
    /// Re-reads UserPermissions on every get and raises no change notification.
    /// </summary>
    public bool CustomRushHourOrHistoricalSpeedsPurchased
    {
      get { return UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.CustomRushHourTimes)|| UserPermissions.Current.PurchasedFeaturesEx.HasFlag(PurchasableFeaturesEx.HistoricalTravelSpeeds); }
    }

#endregion PROPERTIES

#region METHODS

    /// <summary>
    /// Builds a new model instead of editing the loaded one, so any field not set below keeps the
    /// new model's default. Historical and None modes switch the three rush period flags off on the
    /// view model itself before they are copied, so their IsActive flags are saved as false.
    /// </summary>
    private void SaveExecute(object view)
    {
      var model = new NetworkTravelModel();
      if (SelectedRushHourMode == RushHourMode.HistoricalTrafficData)
      {
        model.HistoricalTravelSpeedsEnabled = true;
        RushHourPeriod1Enabled = false;
        RushHourPeriod2Enabled = false;
        RushHourPeriod3Enabled = false;
      }
      else if(SelectedRushHourMode == RushHourMode.CustomRushHour)
      {
        model.HistoricalTravelSpeedsEnabled = false;
      }
      else
      {
        model.HistoricalTravelSpeedsEnabled = false;
        RushHourPeriod1Enabled = false;
        RushHourPeriod2Enabled = false;
        RushHourPeriod3Enabled = false;
      }


      // Only Value is set on the new Length and Weight; no unit is assigned here.
      model.MaxHeight                        = new Length { Value = MaxEquipmentHeightValue };
      model.MaxWeight                        = new Weight { Value = MaxEquipmentWeightValue };
      model.CommercialVehicleRestrictionsEnabled = RestrictCommercialVehicles;
      model.HazmatRestrictionsEnabled          = HazmatRestrictionsEnabled;

      // Setup time periods.
      model.RushHourTimePeriod1IsActive = RushHourPeriod1Enabled;
      // An all-day period is saved as a null period while IsActive stays true. A period missing
      // its start or end leaves the model's period unset.
      if (RushHourPeriod1Enabled)
      {
        if (RushHourPeriod1.Start.HasValue)
        {
          if (RushHourPeriod1.End.HasValue)
          {
            if (RushHourPeriod1.DailyTimePeriod.AllDay)
              model.RushHourTimePeriod1 = null;
            else
              model.RushHourTimePeriod1 = new NetworkDateTimePeriod(RushHourPeriod1.Start.Value, RushHourPeriod1.End.Value);
          }
        }
      }

      model.RushHourTimePeriod2IsActive = RushHourPeriod2Enabled;
      if (RushHourPeriod2Enabled)
      {
        if (RushHourPeriod2.Start.HasValue)
        {
          if (RushHourPeriod2.End.HasValue)
          {
            if (RushHourPeriod2.DailyTimePeriod.AllDay)
              model.RushHourTimePeriod2 = null;
            else
              model.RushHourTimePeriod2 = new NetworkDateTimePeriod(RushHourPeriod2.Start.Value, RushHourPeriod2.End.Value);
          }
        }
      }

      model.RushHourTimePeriod3IsActive = RushHourPeriod3Enabled;
      if (RushHourPeriod3Enabled)
      {
        if (RushHourPeriod3.Start.HasValue)
        {
          if (RushHourPeriod3.End.HasValue)
          {
            if (RushHourPeriod3.DailyTimePeriod.AllDay)
              model.RushHourTimePeriod3 = null;
            else
              model.RushHourTimePeriod3 = new NetworkDateTimePeriod(RushHourPeriod3.Start.Value, RushHourPeriod3.End.Value);
          }
        }
      }

      // With restricted area paths off, the three restricted flags are cleared on the view model
      // so they save as inactive.
      if (!RestrictedAreasPathsEnabled)
      {
        RestrictedPeriod1Enabled = false;
        RestrictedPeriod2Enabled = false;
        RestrictedPeriod3Enabled = false;
      }

      // Same rules as the rush periods: an all-day period becomes null and missing times leave it
      // unset.
      model.RestrictedTimePeriod1IsActive = RestrictedPeriod1Enabled;
      if (RestrictedPeriod1Enabled)
      {
        if (RestrictedPeriod1.Start.HasValue)
        {
          if (RestrictedPeriod1.End.HasValue)
          {
            if (RestrictedPeriod1.DailyTimePeriod.AllDay)
              model.RestrictedTimePeriod1 = null;
            else
              model.RestrictedTimePeriod1 = new NetworkDateTimePeriod(RestrictedPeriod1.Start.Value, RestrictedPeriod1.End.Value);
          }
        }
      }

      model.RestrictedTimePeriod2IsActive = RestrictedPeriod2Enabled;
      if (RestrictedPeriod2Enabled)
      {
        if (RestrictedPeriod2.Start.HasValue)
        {
          if (RestrictedPeriod2.End.HasValue)
          {
            if (RestrictedPeriod2.DailyTimePeriod.AllDay)
              model.RestrictedTimePeriod2 = null;
            else
              model.RestrictedTimePeriod2 = new NetworkDateTimePeriod(RestrictedPeriod2.Start.Value, RestrictedPeriod2.End.Value);
          }
        }
      }

      model.RestrictedTimePeriod3IsActive = RestrictedPeriod3Enabled;
      if (RestrictedPeriod3Enabled)
      {
        if (RestrictedPeriod3.Start.HasValue)
        {
          if (RestrictedPeriod3.End.HasValue)
          {
            if (RestrictedPeriod3.DailyTimePeriod.AllDay)
              model.RestrictedTimePeriod3 = null;
            else
              model.RestrictedTimePeriod3 = new NetworkDateTimePeriod(RestrictedPeriod3.Start.Value, RestrictedPeriod3.End.Value);
          }
        }
      }

      model.RushHour1SpeedAdjustmentPercentage                  = RushHour1SpeedAdjustmentPercentage;
      model.RushHour1SpeedAdjustmentPercentageEnabled           = RushHour1SpeedAdjustmentPercentageEnabled;

      model.RushHour2SpeedAdjustmentPercentage                  = RushHour2SpeedAdjustmentPercentage;
      model.RushHour2SpeedAdjustmentPercentageEnabled           = RushHour2SpeedAdjustmentPercentageEnabled;

      model.RushHour3SpeedAdjustmentPercentage                  = RushHour3SpeedAdjustmentPercentage;
      model.RushHour3SpeedAdjustmentPercentageEnabled           = RushHour3SpeedAdjustmentPercentageEnabled;

      // HasUnsavedChanges is cleared before closing so the FireRequestClose override does not ask
      // for confirmation after a successful save.
      _mapService.SaveTravelModel(model);
      HasUnsavedChanges = false;

      FireRequestClose(view);
    }

    /// <summary>
    /// Both the change flag and the base IsValid must hold for Save to run.
    /// </summary>
    private bool SaveCanExecute(object view)
    {
      return HasUnsavedChanges && IsValid;
    }

    /// <summary>
    /// Checks the time periods and returns the first failure. For each group the order is: at least
    /// one period enabled, then no period spans midnight, then no two enabled periods overlap. Rush
    /// periods are checked only in custom mode; restricted periods only when restricted area paths
    /// are on. If nothing fails, the result comes from base.Validate.
    /// </summary>
    public override ValidationResult Validate()
    {
      // Validate time periods.
      if (SelectedRushHourMode == RushHourMode.CustomRushHour)
      {
        if (!RushHourPeriod1Enabled && !RushHourPeriod2Enabled && !RushHourPeriod3Enabled)
          return new ValidationResult(false, ProjectResources.OneRushHourPeriodRequiredError);

        // The midnight check covers all three periods, enabled or not, so a disabled period whose
        // times cross midnight still fails validation.
        if (RushHourPeriod1.DailyTimePeriod.SpansMidnight ||
          RushHourPeriod2.DailyTimePeriod.SpansMidnight ||
          RushHourPeriod3.DailyTimePeriod.SpansMidnight)
        {
          return new ValidationResult(false, ProjectResources.TimePeriodsCannotSpanMidnightError);
        }

        // Overlap is tested only between pairs that are both enabled. For example, with periods 1
        // and 3 enabled and overlapping, this returns the overlap error even if period 2 is
        // disabled.
        if ((RushHourPeriod1Enabled && RushHourPeriod2Enabled && RushHourPeriod1.DailyTimePeriod.OverlapsWith(RushHourPeriod2.DailyTimePeriod)) ||
          (RushHourPeriod1Enabled && RushHourPeriod3Enabled && RushHourPeriod1.DailyTimePeriod.OverlapsWith(RushHourPeriod3.DailyTimePeriod)) ||
          (RushHourPeriod2Enabled && RushHourPeriod3Enabled && RushHourPeriod2.DailyTimePeriod.OverlapsWith(RushHourPeriod3.DailyTimePeriod)))
        {
          return new ValidationResult(false, ProjectResources.TimePeriodsCannotOverlapError);
        }
      }

      // Validate restricted time periods.
      if (RestrictedAreasPathsEnabled)
      {
        if (!RestrictedPeriod1Enabled && !RestrictedPeriod2Enabled && !RestrictedPeriod3Enabled)
          return new ValidationResult(false, ProjectResources.OneRestrictedPeriodRequiredError);

        // As with rush periods, all three restricted periods are tested for spanning midnight
        // regardless of their enabled flags.
        if (RestrictedPeriod1.DailyTimePeriod.SpansMidnight ||
          RestrictedPeriod2.DailyTimePeriod.SpansMidnight ||
          RestrictedPeriod3.DailyTimePeriod.SpansMidnight)
        {
          return new ValidationResult(false, ProjectResources.TimePeriodsCannotSpanMidnightError);
        }

        if ((RestrictedPeriod1Enabled && RestrictedPeriod2Enabled && RestrictedPeriod1.DailyTimePeriod.OverlapsWith(RestrictedPeriod2.DailyTimePeriod)) ||
          (RestrictedPeriod1Enabled && RestrictedPeriod3Enabled && RestrictedPeriod1.DailyTimePeriod.OverlapsWith(RestrictedPeriod3.DailyTimePeriod)) ||
          (RestrictedPeriod2Enabled && RestrictedPeriod3Enabled && RestrictedPeriod2.DailyTimePeriod.OverlapsWith(RestrictedPeriod3.DailyTimePeriod)))
        {
          return new ValidationResult(false, ProjectResources.TimePeriodsCannotOverlapError);
        }
      }

      return base.Validate();
    }

    /// <summary>
    /// With unsaved changes the user is asked before closing; a No answer cancels the close and any
    /// other answer proceeds to the base close.
    /// </summary>
    protected override void FireRequestClose(object dialogView)
    {
      if (HasUnsavedChanges)
      {
        if (_userMessageService.AskQuestion(WPF.Infrastructure.Presentation.Resources.ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage) ==
          MessageBoxResult.No)
        {
          return;
        }
      }

      base.FireRequestClose(dialogView);
    }

#endregion
  }
}
