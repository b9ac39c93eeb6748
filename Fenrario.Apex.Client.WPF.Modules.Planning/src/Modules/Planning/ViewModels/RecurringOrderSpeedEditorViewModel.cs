/*
 * A WPF view model edits how one recurring order is placed in a planning session. It supports
 * three modes: a day-of-week service pattern, a time-period service pattern, or manual load
 * distribution over chosen weekdays and cycle weeks. Assigning RecurringOrder loads the order's
 * locations, cycle quantities, pattern and territory. That assignment cascades through the
 * ServicePatternSet, SelectedServicePattern, StartingWeeks/SelectedStartingWeek and
 * StartingDays/SelectedStartingDay setters. Child view models for weekdays, per-day quantities,
 * cycle, defined, remaining and weekly quantities, and week check boxes raise PropertyChanged, and
 * handlers here recompute the derived quantities. Saving builds a placement object for the current
 * mode, runs the switch on a background thread, then stores the result back into RecurringOrders
 * and moves on.
 */
namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Globalization;
  using System.Linq;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Input;

  using Microsoft.Practices.Prism.Events;
  using Microsoft.Practices.ServiceLocation;
  using Microsoft.Practices.Unity;

  using Fenrario.Apex.Client.Common.Core.Models;
  using static Fenrario.Apex.Client.Common.Core.Models.Quantities;
  using Fenrario.Apex.Client.Common.Core.Tools;
  using Fenrario.Apex.Client.Common.Core.Validation;
  using Fenrario.Apex.Client.Common.Foundation.Interfaces;
  using Fenrario.Apex.Client.WPF.Foundation.Commands;
  using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
  using Fenrario.Apex.Client.WPF.Foundation.Services;
  using Fenrario.Apex.Client.WPF.Foundation.Tools;
  using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
  using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
  using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
  using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
  using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
  using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
  using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
  using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
  using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
  using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;
  using Fenrario.Base.SystemExtensions;
  using Fenrario.Base.Temporal;
  using DayOfWeek = System.DayOfWeek;
  using DayOfWeekFlags = Fenrario.Base.Temporal.DayOfWeekFlags;
  using CoreDayOfWeekFlags = Fenrario.Apex.Client.Common.Core.Models.DayOfWeekFlags;
  using CoreDayOfWeek = Fenrario.Apex.Client.Common.Core.Models.DayOfWeek;

  /// <summary>
  /// Most setters return early when the value is unchanged. That stops the setters that call one
  /// another (pattern set, selected pattern, starting week and starting day) from looping. The
  /// daily quantity rows are indexed Monday-first through ToMondayBasedIndex, while the loops below
  /// walk System.DayOfWeek, which starts at Sunday.
  /// </summary>
  public class RecurringOrderSpeedEditorViewModel : RecurringOrderServicePatternSetEditorBaseViewModel, IExplorerDetailViewModel, IRecurringOrderSpeedEditorViewModel
  {
    #region Public Constructor

    /// <summary>
    /// Builds every child view model and wires its change handler before any order is loaded. The
    /// week lists read PlanningSessionContext.Current.Session.CycleWeeks.Value, so the current
    /// session must have a cycle length or construction throws InvalidOperationException.
    /// </summary>
    public RecurringOrderSpeedEditorViewModel(
      IEventAggregator eventAggregator,
      ICustomLogger logger,
      IUnityContainer container,
      IUserMessageService userMessageService,
      ITerritoryDataStore territoryDataStore,
      CorePersistableSettings coreSettings,
      IEntityActionsService<Territory> territoryActionsService,
      ITerritoryManipulationService territoryManipulationService)
    : base(eventAggregator, logger, container, userMessageService, territoryDataStore, coreSettings, territoryActionsService, territoryManipulationService)
    {
      TitleInfo.Title = RecurringOrderSpeedEditorView.SpeedEditorTitle;

      Logger.SetLoggerName(GetType());

      DaysOfTheWeekViewModel = new DaysOfTheWeekViewModel();
      DaysOfTheWeekViewModel.PropertyChanged += DaysOfTheWeekViewModelPropertyChanged;
      AddChild(DaysOfTheWeekViewModel);
      // One quantities row per weekday. Row 0 is Monday, reached through ToMondayBasedIndex.
      DailyDeliveryQuantityViewModels = new QuantitiesViewModel[7];
      for (int i = 0; i < DailyDeliveryQuantityViewModels.Length; i++)
      {
        var value = new QuantitiesViewModel();
        value.PropertyChanged += DailyDeliveryQuantityViewModelPropertyChanged;
        AddChild(value);
        DailyDeliveryQuantityViewModels[i] = value;
      }

      // The command can run only in manual mode with at least one weekday and one week selected;
      // see AdjustDailyQuantitiesCanExecute.
      AdjustDailyQuantitiesCommand = new DelegateCommandEx(AdjustDailyQuantitiesExecute, AdjustDailyQuantitiesCanExecute);
      CycleQuantities = new QuantitiesViewModel();
      // Only CycleQuantities gets a handler. Defined, Remaining and Weekly quantities are outputs
      // written by the update methods, so listening to them would only re-enter those methods.
      CycleQuantities.PropertyChanged += CycleQuantitiesPropertyChanged;
      AddChild(CycleQuantities);
      DefinedQuantities = new QuantitiesViewModel();
      AddChild(DefinedQuantities);
      RemainingQuantities = new QuantitiesViewModel();
      AddChild(RemainingQuantities);
      WeeklyQuantities = new QuantitiesViewModel();
      AddChild(WeeklyQuantities);
      // With four cycle weeks this creates weeks numbered 1 to 4. WeekViewModels[i - 1] must hold
      // week i, which SelectedStartingWeek and the delivery-week loop rely on.
      WeekViewModels = Enumerable.Range(1, PlanningSessionContext.Current.Session.CycleWeeks.Value).Select(n => new WeekViewModel { WeekNumber = n }).ToList();
      WeekViewModels.ForEach(x =>
      {
        x.PropertyChanged += WeekViewModelPropertyChanged;
        AddChild(x);
      });
      // Choices for SelectedCurrentWeek, used to read a time-period pattern's weekdays for a given
      // cycle week.
      CurrentWeeks = Enumerable.Range(1, PlanningSessionContext.Current.Session.CycleWeeks.Value).ToList();
      AssignCommand = new DelegateCommandEx(AssignExecute, AssignCanExecute);
    }

    #endregion

    #region IExplorerDetailViewModel Members

    /// <summary>
    /// Entry point for loading an order into the editor. The field is assigned first because
    /// IsManualLoadDistribution's setter reads RecurringOrder back when switching manual mode off.
    /// </summary>
    public override RecurringOrder RecurringOrder
    {
      get
      {
        return _recurringOrder;
      }

      set
      {
        if (_recurringOrder == value)
        {
          return;
        }

        _recurringOrder = value;
        var transferOrder = _recurringOrder as TransferRecurringOrder;
        // Must be set before IsManualLoadDistribution, whose setter refuses to turn manual mode on
        // for a transfer order.
        IsTransferOrder = transferOrder != null;
        // Transfer orders never use manual mode. Other orders open in manual mode exactly when
        // they have no current service pattern.
        if (_recurringOrder?.Type == OrderType.Transfer)
        {
          IsManualLoadDistribution = false;
        }
        else
        {
          IsManualLoadDistribution = _recurringOrder.CurrentServicePattern == null;
        }

        // A transfer order shows its pickup and delivery locations, each prefixed with its
        // caption, and clears ServiceLocation. Other orders show the primary task's location and
        // clear the pair.
        if (transferOrder != null)
        {
          PickupLocation = transferOrder.PickupLocation as ServiceLocation;
          DeliveryLocation = transferOrder.DeliveryLocation as ServiceLocation;
          ServiceLocation = null;
          if (PickupLocation != null)
          {
            PickupLocationLookupText = string.Concat(RecurringOrderSpeedEditorView.PickupLocationCaption, " ", PickupLocation.ToString());
          }

          if (DeliveryLocation != null)
          {
            DeliveryLocationLookupText = string.Concat(RecurringOrderSpeedEditorView.DeliveryLocationCaption, " ", DeliveryLocation.ToString());
          }
        }
        else
        {
          ServiceLocation = _recurringOrder.PrimaryTask.Location as ServiceLocation;
          PickupLocation = null;
          DeliveryLocation = null;
        }

        // Assigning the set may already pick a pattern and recompute daily quantities before the
        // cycle quantities below are copied in.
        ServicePatternSet = _recurringOrder.ServicePatternSet;
        foreach (Field @field in Enum.GetValues(typeof(Field)))
        {
          // Each field is rounded to the Size1 validator's precision, so later division starts
          // from the displayed value.
          CycleQuantities[@field] = RecurringOrder.DeliveryQuantities[@field].RoundToPrec(Quantities.Size1Validator.Precision);
        }

        // We don't call CycleQuantitiesPropertyChanged here because there's a chance that the SelectedServicePattern will be null is the RecurringOrder has no
        // ServicePatternSet e.g. Manual Load Distribution.  We do need to calculate the other quantity fields so this the described by the Recurring Order so...
        if (_recurringOrder.CurrentServicePattern == null)
        {
          // set the days of the week based on occupied timeunits
          if (_recurringOrder.DeliveryWeeks.Any())
          {
            // Clears all seven rows first, so weekdays with no route in the first week read zero.
            foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
            {
              DailyDeliveryQuantityViewModels[day.ToMondayBasedIndex()].ZeroFields();
            }

            DayOfWeekFlags dayOfWeekFlags = DayOfWeekFlags.None;

            // Only routes with the lowest territory time unit number are read, taken as the first
            // delivery week. Each of those routes supplies one weekday's quantities.
            int? routeOfFirstWeek = _recurringOrder.Routes.Min(r => r.TerritoryTimeUnitNumber);
            foreach (Route route in _recurringOrder.Routes.Where(r => r.TerritoryTimeUnitNumber == routeOfFirstWeek))
            {
              DayOfWeek routeDay = route.OriginTimeZoneStartTime.DayOfWeek;

              // Sums the quantities of actions on serviceable stops whose task belongs to this
              // order, ignoring other orders on the same route. The empty seed makes a route with
              // no matching actions count as zero.
              Quantities stopQuantity =
                route.Stops.OfType<ServiceableStop>()
                  .SelectMany(s => s.Actions)
                  .Where(a => a.Task.OrderEntityKey == _recurringOrder.EntityKey)
                  .Select(a => a.Quantities)
                  .Aggregate(new Quantities(), (q1, q2) => q1 + q2);
              // XOR toggles the route's weekday bit, so each weekday seen once ends up set.
              dayOfWeekFlags ^= routeDay.ToDayOfWeekFlags();
              DailyDeliveryQuantityViewModels[routeDay.ToMondayBasedIndex()].Populate(stopQuantity);
            }

            // The handler is detached while the flags are written, so loading does not zero
            // unchecked rows or re-select a pattern midway. The same detach and reattach pattern
            // appears wherever code writes DaysOfWeek.
            DaysOfTheWeekViewModel.PropertyChanged -= DaysOfTheWeekViewModelPropertyChanged;
            DaysOfTheWeekViewModel.DaysOfWeek = (CoreDayOfWeekFlags)dayOfWeekFlags;
            DaysOfTheWeekViewModel.PropertyChanged += DaysOfTheWeekViewModelPropertyChanged;

            // Checks the box of every delivery week, and each check triggers the weekly and
            // defined/remaining recompute. First throws if a delivery week lies outside 1 to
            // CycleWeeks.
            foreach (int weekNumber in _recurringOrder.DeliveryWeeks)
            {
              WeekViewModels.First(w => w.WeekNumber == weekNumber).Checked = true;
            }
          }
        }
        else
        {
          // The pattern setter fills the weekday flags, starting lists and daily quantities from
          // the pattern.
          SelectedServicePattern = _recurringOrder.CurrentServicePattern;
        }

        // Territory is chosen in this order: the order's loaded territories, then a lookup of its
        // first territory key in Territories as loaded by Populate, then the first territory
        // available. It is null when Territories is empty.
        if (_recurringOrder.Territories != null && _recurringOrder.Territories.Any())
        {
          Territory = _recurringOrder.Territories.FirstOrDefault();
        }
        else if (_recurringOrder.TerritoryEntityKeys != null && _recurringOrder.TerritoryEntityKeys.Any())
        {
          Territory = Territories.FirstOrDefault(t => t.EntityKey == _recurringOrder.TerritoryEntityKeys.First());
        }
        else
        {
          Territory = Territories.FirstOrDefault();
        }

        // Cleared last because the cascade above can flag changes.
        HasUnsavedChanges = false;
        // Raised even when the value did not change, since the IsTransferOrder setter only
        // notifies on a change.
        this.OnPropertyChanged("IsTransferOrder");
      }
    }

    #endregion

    #region Normal Public Properties

    private RecurringOrder _recurringOrder;
    public bool IsTransferOrder
    {
      get
      {
        return _isTransferOrder;
      }

      set
      {
        if (_isTransferOrder == value)
        {
          return;
        }

        _isTransferOrder = value;
        this.OnPropertyChanged("IsTransferOrder");
      }
    }

    private bool _isTransferOrder;

    /// <summary>
    /// Dependent flags are notified because IsDayOfWeekPattern and IsTimePeriodPattern both read
    /// this value. Turning manual mode on clears the pattern so its lookup text shows the manual
    /// caption. Turning it off restores the order's own set and pattern. The pattern is assigned
    /// separately because the set setter returns early when the set is unchanged.
    /// </summary>
    public bool IsManualLoadDistribution
    {
      get { return _isManualLoadDistribution; }
      set
      {
        if (_isManualLoadDistribution == value)
        {
          return;
        }

        if (IsTransferOrder && value)
        {
          return;
        }

        _isManualLoadDistribution = value;
        this.OnPropertyChanged("IsManualLoadDistribution");
        this.OnPropertyChanged("IsDayOfWeekPattern");
        this.OnPropertyChanged("IsTimePeriodPattern");
        if (_isManualLoadDistribution)
        {
          SelectedServicePattern = null;
        }
        else
        {
          ServicePatternSet = RecurringOrder.ServicePatternSet;
          SelectedServicePattern = RecurringOrder.CurrentServicePattern;
        }
      }
    }

    private bool _isManualLoadDistribution;

    /// <summary>
    /// Stored separately from manual mode so the set's pattern type survives a round trip into
    /// manual mode and back. In manual mode both pattern flags read false.
    /// </summary>
    public bool IsDayOfWeekPattern
    {
      get { return !IsManualLoadDistribution && _isDayOfWeekPattern; }
      set
      {
        if (_isDayOfWeekPattern == value)
        {
          return;
        }

        _isDayOfWeekPattern = value;
        this.OnPropertyChanged("IsDayOfWeekPattern");
        this.OnPropertyChanged("IsTimePeriodPattern");
      }
    }

    private bool _isDayOfWeekPattern;
    /// <summary>
    /// Complement of the stored day-of-week flag outside manual mode. Setting it writes the inverse
    /// through IsDayOfWeekPattern.
    /// </summary>
    public bool IsTimePeriodPattern
    {
      get { return !IsManualLoadDistribution && !_isDayOfWeekPattern; }
      set { IsDayOfWeekPattern = !value; }
    }

    /// <summary>
    /// The old pattern's weekday flags are captured before the set and its pattern list are
    /// replaced. A new set then prefers a pattern on the same days, falling back to its first
    /// pattern. For example, if Mon/Wed/Fri was selected and the new set has a Mon/Wed/Fri pattern,
    /// that pattern is chosen. A null set clears the text, the pattern list and the selection.
    /// </summary>
    public override ServicePatternSet ServicePatternSet
    {
      get
      {
        return _servicePatternSet;
      }

      set
      {
        if (_servicePatternSet == value)
        {
          return;
        }

        // Store the last set value for comparison after being reset
        // by some of the other commands below.
        var previousDaysValue = SelectedServicePattern?.DaysOfWeekProperty;

        _servicePatternSet = value;
        this.OnPropertyChanged("ServicePatternSet");
        if (_servicePatternSet == null)
        {
          ServicePatternSetLookupText = string.Empty;
          ServicePatterns = null;
          SelectedServicePattern = null;
          return;
        }
        else
        {
          ServicePatternSetLookupText = _servicePatternSet.ToString();
          IsDayOfWeekPattern = _servicePatternSet.PatternType == ServicePatternType.DayOfWeek;
          SetAvailableServicePatterns();
          if (ServicePatterns != null)
          {
            ServicePattern matchedByDayFlagServicePattern = ServicePatterns.FirstOrDefault(sp => sp.DaysOfWeekProperty == previousDaysValue);
            SelectedServicePattern = matchedByDayFlagServicePattern ?? ServicePatterns.FirstOrDefault();
          }
          else
          {
            SelectedServicePattern = null;
          }
        }
      }
    }

    public string ServicePatternSetLookupText { get; set; }

    /// <summary>
    /// The lookup text for null is set before the equality check, so it refreshes even when the
    /// selection is already null, as when entering manual mode. A day-of-week pattern copies its
    /// days into the weekday view model outside manual mode and offers starting weeks 1 to
    /// NumberOfWeeksInPatternProperty. A time-period pattern resets the current week and rebuilds
    /// StartingDays. Any other pattern type throws. Every non-null selection ends by recomputing
    /// daily quantities.
    /// </summary>
    public override ServicePattern SelectedServicePattern
    {
      get { return _selectedServicePattern; }
      set
      {
        if (value == null)
        {
          ServicePatternLookupText = _isManualLoadDistribution ? RecurringOrderSpeedEditorView.ManualLoadDistributionCaption : string.Empty;
        }

        if (_selectedServicePattern == value)
        {
          return;
        }

        _selectedServicePattern = value;
        this.OnPropertyChanged("SelectedServicePattern");

        if (_selectedServicePattern != null)
        {
          ServicePatternLookupText = _selectedServicePattern.ToString();
          if (_selectedServicePattern is DayOfWeekServicePattern)
          {
            if (!IsManualLoadDistribution)
            {
              DaysOfTheWeekViewModel.PropertyChanged -= DaysOfTheWeekViewModelPropertyChanged;
              DaysOfTheWeekViewModel.DaysOfWeek = _selectedServicePattern.DaysOfWeekProperty;
              DaysOfTheWeekViewModel.PropertyChanged += DaysOfTheWeekViewModelPropertyChanged;
            }

            int numberOfWeeksInPattern = SelectedServicePattern != null
                                           ? SelectedServicePattern.NumberOfWeeksInPatternProperty
                                           : RecurringOrder.Session.CycleWeeks.Value;
            StartingWeeks = Enumerable.Range(1, numberOfWeeksInPattern).ToList();
          }
          else if (_selectedServicePattern is TimePeriodServicePattern)
          {
            TimePeriodServicePattern timeUnitServicePattern = _selectedServicePattern as TimePeriodServicePattern;
            // Written through the field so the setter's UpdateTimePeriodServicePattern does not
            // run before StartingDays is rebuilt, so the notification is raised by hand.
            _selectedCurrentWeek = 1;
            this.OnPropertyChanged("SelectedCurrentWeek");
            // The day count is capped at the cycle length. With four cycle weeks (28 days) and a
            // 10-unit pattern this gives 10 starting days, and a 35-unit pattern gives 28.
            int daysInCycle = Math.Min(7 * PlanningSessionContext.Current.Session.CycleWeeks.GetValueOrDefault(1), timeUnitServicePattern.NumberOfTimeUnitsInPattern);
            StartingDays = CreateStartingDays(daysInCycle);
          }
          else
          {
            throw new NotImplementedException();
          }

          CycleQuantitiesPropertyChanged();
        }
      }
    }

    private ServicePattern _selectedServicePattern;
    public List<WeekViewModel> WeekViewModels { get; set; }
    /// <summary>
    /// A new list selects the order's first delivery week when the list contains it, otherwise week
    /// 1. For example, a two-week pattern with delivery weeks [2, 4] gives [1, 2] and selects 2,
    /// while delivery weeks [3] select 1.
    /// </summary>
    public List<int> StartingWeeks
    {
      get
      {
        return _startingWeeks;
      }

      set
      {
        if (_startingWeeks == value)
        {
          return;
        }

        _startingWeeks = value;
        this.OnPropertyChanged("StartingWeeks");
        SelectedStartingWeek = RecurringOrder.DeliveryWeeks.Any() && _startingWeeks.Contains(RecurringOrder.DeliveryWeeks[0]) ? RecurringOrder.DeliveryWeeks[0] : 1;
      }
    }

    private List<int> _startingWeeks;
    /// <summary>
    /// Clears every week box, then in pattern mode checks every NumberOfWeeksInPatternProperty-th
    /// week from the start. With four cycle weeks, a two-week pattern and start 2, weeks 2 and 4
    /// are checked. In manual mode the boxes stay cleared, and every box change fires the week
    /// recompute.
    /// </summary>
    public int SelectedStartingWeek
    {
      get
      {
        return _selectedStartingWeek;
      }

      set
      {
        if (_selectedStartingWeek == value)
        {
          return;
        }

        _selectedStartingWeek = value;
        this.OnPropertyChanged("SelectedStartingWeek");

        WeekViewModels.ForEach(x => x.Checked = false);
        if (!IsManualLoadDistribution)
        {
          if (RecurringOrder.Session.CycleWeeks.HasValue)
          {
            int cycleWeeks = RecurringOrder.Session.CycleWeeks.Value;
            // Without a pattern the step is 1, so every week from the start onward is checked.
            int numberOfWeeksInPattern = SelectedServicePattern?.NumberOfWeeksInPatternProperty ?? 1;
            for (int i = _selectedStartingWeek; i <= cycleWeeks; i += numberOfWeeksInPattern)
            {
              WeekViewModels[i - 1].Checked = true;
            }
          }
        }
      }
    }

    private int _selectedStartingWeek;
    public IDictionary<int, string> StartingDays
    {
      get { return _startingDays; }
      set
      {
        if (_startingDays == value)
        {
          return;
        }

        _startingDays = value;
        this.OnPropertyChanged("StartingDays");
        // TimePeriodOffset is zero-based while starting-day keys start at 1. An order with no
        // offset selects day 1.
        SelectedStartingDay = RecurringOrder.TimePeriodOffset.GetValueOrDefault() + 1;
      }
    }

    private IDictionary<int, string> _startingDays;
    /// <summary>
    /// Changing the starting day reshifts the time-period pattern's weekdays and daily quantities.
    /// </summary>
    public int SelectedStartingDay
    {
      get { return _selectedStartingDay; }
      set
      {
        if (_selectedStartingDay == value)
        {
          return;
        }

        _selectedStartingDay = value;
        this.OnPropertyChanged("SelectedStartingDay");
        UpdateTimePeriodServicePattern();
      }
    }

    int _selectedStartingDay;
    public List<int> CurrentWeeks
    {
      get
      {
        return _currentWeeks;
      }

      set
      {
        if (_currentWeeks == value)
        {
          return;
        }

        _currentWeeks = value;
        this.OnPropertyChanged("CurrentWeeks");
      }
    }

    private List<int> _currentWeeks;
    /// <summary>
    /// Changing the cycle week reads the time-period pattern's weekdays for that week and refreshes
    /// the daily quantities.
    /// </summary>
    public int SelectedCurrentWeek
    {
      get { return _selectedCurrentWeek; }
      set
      {
        if (_selectedCurrentWeek == value)
        {
          return;
        }

        _selectedCurrentWeek = value;
        this.OnPropertyChanged("SelectedCurrentWeek");
        UpdateTimePeriodServicePattern();
      }
    }

    private int _selectedCurrentWeek;
    public DaysOfTheWeekViewModel DaysOfTheWeekViewModel { get; set; }
    public QuantitiesViewModel[] DailyDeliveryQuantityViewModels { get; set; }
    public ICommand AdjustDailyQuantitiesCommand { get; set; }
    public QuantitiesViewModel CycleQuantities { get; set; }
    public QuantitiesViewModel DefinedQuantities { get; set; }
    public QuantitiesViewModel RemainingQuantities { get; set; }
    public QuantitiesViewModel WeeklyQuantities { get; set; }
    public ICommand AssignCommand { get; set; }
    #endregion

    #region Public Methods

    /// <summary>
    /// Checks run in order and the first failure is returned: pattern mode needs a pattern; manual
    /// mode needs zero remaining load once days and weeks are chosen; territories must exist; the
    /// territory must pass the order's validator; then the base checks. Manual mode with no day or
    /// no week skips the load check.
    /// </summary>
    public override ValidationResult Validate()
    {
      if (!IsManualLoadDistribution && SelectedServicePattern == null)
      {
        // This would only occur in pathological cases in which the territories did not contain a defined ServicePattern.
        string textToDisplay = string.Format(ProjectResources.InvalidPropertyTitleFormat, ProjectResources.ServicePatternEntityTitleSingular);
        return new ValidationResult(false, textToDisplay);
      }

      DayOfWeekFlags requestedBaseDays = DaysOfTheWeekViewModel.DaysOfWeek.ToBaseDayOfWeekFlags();
      if (IsManualLoadDistribution)
      {
        bool requestedBaseWeeksValid =
          requestedBaseDays != DayOfWeekFlags.None &&
          WeekViewModels.Any(wvm => wvm.Checked);
        if (requestedBaseWeeksValid)
        {
          // Zero remaining in all three sizes means the daily quantities times the checked weeks
          // add up to the whole cycle quantity.
          bool isLoadValid =
            RemainingQuantities.Size1 == 0 &&
            RemainingQuantities.Size2 == 0 &&
            RemainingQuantities.Size3 == 0;
          if (!isLoadValid)
          {
            return new ValidationResult(false, RecurringOrderSpeedEditorView.LoadValidationCaption);
          }
        }
      }

      if (!TerritoriesExist)
      {
        return new ValidationResult(false, RecurringOrderSpeedEditorView.CannotAssignNoTerritoriesCaption);
      }

      ValidationResult territoryValidationResult = RecurringOrder.TerritoryValidator.Validate(Territory, CultureInfo.CurrentUICulture);
      if (!territoryValidationResult.IsValid)
      {
        return territoryValidationResult;
      }

      return base.Validate();
    }

    /// <summary>
    /// Requests territories by publishing an empty list, which is read right after Publish returns,
    /// so only entries added during publishing are seen. TerritoriesExist is set true here but
    /// never reset. Each order gets an unsaved flag, then the order at CurrentItemIndex is loaded.
    /// </summary>
    public override void Populate(List<RecurringOrder> recurringOrders)
    {
      var eventAggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
      List<Territory> territories = new List<Territory>();
      eventAggregator.GetEvent<RequestEntitiesEvent<Territory>>().Publish(territories);
      Territories = territories;
      if (Territories.Count > 0)
      {
        TerritoriesExist = true;
      }

      RecurringOrders = recurringOrders;
      ItemSavedFlags = Enumerable.Repeat(false, RecurringOrders.Count).ToList();
      NavigateToNextItem(true);
    }

    /// <summary>
    /// Manual mode is forced after loading. A true value is still refused for a transfer order by
    /// the setter.
    /// </summary>
    public void Populate(List<RecurringOrder> recurringOrders, bool forceManualLoadDistribution)
    {
      Populate(recurringOrders);
      IsManualLoadDistribution = forceManualLoadDistribution;
    }

    #endregion

    #region Protected Methods/Properties

    /// <summary>
    /// The divisor is the number of cycle weeks sharing the cycle quantity. Manual mode uses the
    /// checked weeks, so three weeks and 300 units give 100 a week. A day-of-week pattern uses
    /// cycle weeks over pattern weeks, so 4 / 2 = 2 gives half the cycle per week. A time-period
    /// pattern or no pattern leaves 0, and every weekly value becomes 0 instead of dividing by
    /// zero.
    /// </summary>
    private void UpdateWeeklyQuantities()
    {
      double cycleWeeksPerPatternWeek = 0;
      if (IsManualLoadDistribution)
      {
        cycleWeeksPerPatternWeek = WeekViewModels.Count(w => w.Checked);
      }
      else if (SelectedServicePattern != null)
      {
        if (IsDayOfWeekPattern)
        {
          int numberOfWeeksInCycle = RecurringOrder.Session.CycleWeeks.Value;
          int numberOfWeeksInPattern = SelectedServicePattern.NumberOfWeeksInPatternProperty;
          cycleWeeksPerPatternWeek = (double)numberOfWeeksInCycle / numberOfWeeksInPattern;
        }
      }

      foreach (Field field in Enum.GetValues(typeof(Field)))
      {
        WeeklyQuantities[field] = cycleWeeksPerPatternWeek > 0 ? CycleQuantities[field] / cycleWeeksPerPatternWeek : 0;
      }
    }

    /// <summary>
    /// Defined equals the sum of the checked days' rows times the checked weeks, and Remaining
    /// equals Cycle minus Defined. For example, Monday and Thursday at 10 each over 2 weeks define
    /// 40, and a cycle of 50 leaves 10. Both are rounded with one less than the Size1 precision
    /// when that precision is positive.
    /// </summary>
    private void UpdateDefinedAndRemainingQuantities()
    {
      int selectedDeliveryWeeks = WeekViewModels.Count(w => w.Checked);
      Quantities singleDayDeliveryQuantities = new Quantities();

      Array daysOfWeek = Enum.GetValues(typeof(DayOfWeek));
      DayOfWeekFlags dayOfWeekFlags = DaysOfTheWeekViewModel.DaysOfWeek.ToBaseDayOfWeekFlags();
      foreach (DayOfWeek day in daysOfWeek)
      {
        if (dayOfWeekFlags.IsSet(day))
        {
          foreach (Field field in Enum.GetValues(typeof(Field)))
          {
            singleDayDeliveryQuantities[field] += DailyDeliveryQuantityViewModels[day.ToMondayBasedIndex()][field];
          }
        }
      }

      foreach (Field field in Enum.GetValues(typeof(Field)))
      {
        DefinedQuantities[field] = singleDayDeliveryQuantities[field] * selectedDeliveryWeeks;
        RemainingQuantities[field] = CycleQuantities[field] - DefinedQuantities[field];
        if (Quantities.Size1Validator.Precision > 0)
        {
          DefinedQuantities[field] = DefinedQuantities[field].RoundToPrec(Quantities.Size1Validator.Precision - 1);
          RemainingQuantities[field] = RemainingQuantities[field].RoundToPrec(Quantities.Size1Validator.Precision - 1);
        }
      }
    }

    /// <summary>
    /// Keys run from 1 to days. AbbreviatedDayNames starts at Sunday, so i % 7 maps key 1 to Monday
    /// and key 7 to Sunday. Past seven days a week number is appended, so key 8 reads as Monday
    /// with "(2)" and key 15 as Monday with "(3)".
    /// </summary>
    private IDictionary<int, string> CreateStartingDays(int days)
    {
      DateTimeFormatInfo formatInfo = DateTimeFormatInfo.CurrentInfo;
      Dictionary<int, string> startingDays = new Dictionary<int, string>();
      for (int i = 1; i <= days; i++)
      {
        string dayOfTheWeekName = formatInfo.AbbreviatedDayNames[i % 7];
        if (days > 7)
        {
          int week = (i - 1) / 7 + 1;
          dayOfTheWeekName += " (" + week + ")";
        }

        startingDays.Add(i, dayOfTheWeekName);
      }

      return startingDays;
    }

    /// <summary>
    /// Builds the placement for the current mode. Manual mode sends one daily distribution per
    /// checked day and checked week, so Monday and Friday in weeks 1 and 3 produce four entries.
    /// Pattern modes send the pattern and set keys with either the starting week or the starting
    /// day. All modes carry the cycle quantity and territory key.
    /// </summary>
    protected override void SaveCurrentEntity(object caller)
    {
      Quantities cycleQuantity = new Quantities();
      CycleQuantities.PrepareItem(ref cycleQuantity);
      RecurringOrderPlacement placement;
      if (IsManualLoadDistribution)
      {
        // calculate the daily distributions the lazy way...
        List<DailyDistribution> dailyDistributions = new List<DailyDistribution>();

        Array daysOfWeek = Enum.GetValues(typeof(DayOfWeek));
        Array sizes = Enum.GetValues(typeof(Field));
        DayOfWeekFlags flags = DaysOfTheWeekViewModel.DaysOfWeek.ToBaseDayOfWeekFlags();
        foreach (DayOfWeek day in daysOfWeek)
        {
          if (flags.IsSet(day))
          {
            Quantities dailyQuantity = new Quantities();
            DailyDeliveryQuantityViewModels[day.ToMondayBasedIndex()].PrepareItem(ref dailyQuantity);
            foreach (Field field in sizes)
            {
              // Each day's quantity is rounded to the Size1 precision before it is copied into
              // every checked week.
              dailyQuantity[field] = dailyQuantity[field].RoundToPrec(Quantities.Size1Validator.Precision);
            }

            foreach (WeekViewModel weekViewModel in WeekViewModels.Where(x => x.Checked))
            {
              dailyDistributions.Add(new DailyDistribution { Day = (CoreDayOfWeek)day, DeliveryQuantities = dailyQuantity, Week = weekViewModel.WeekNumber });
            }
          }
        }

        placement = new OnManualLoadDistributionPlacement { DailyDistributions = dailyDistributions.ToArray(), DeliveryQuantities = cycleQuantity, TerritoryEntityKey = Territory.EntityKey };
      }
      else if (IsDayOfWeekPattern)
      {
        placement = new OnSwitchServicePatternPlacement
          {
            DeliveryQuantities = cycleQuantity,
            ServicePatternEntityKey = SelectedServicePattern.EntityKey,
            ServicePatternSetEntityKey = ServicePatternSet.EntityKey,
            StartingWeek = SelectedStartingWeek,
            TerritoryEntityKey = Territory.EntityKey
          };
      }
      else if (IsTimePeriodPattern)
      {
        placement = new OnSwitchServicePatternPlacement
          {
            DeliveryQuantities = cycleQuantity,
            ServicePatternEntityKey = SelectedServicePattern.EntityKey,
            ServicePatternSetEntityKey = ServicePatternSet.EntityKey,
            StartingDay = SelectedStartingDay,
            TerritoryEntityKey = Territory.EntityKey
          };
      }
      else
      {
        throw new NotImplementedException();
      }

      // Determine planning method.
      RecurringOrderPlacement.PlacementMethod? nullablePlacementMethod =
        Enum.GetValues(typeof(RecurringOrderPlacement.PlacementMethod))
          .OfType<RecurringOrderPlacement.PlacementMethod>()
          .FirstOrDefault(p => StopRecurringOrderRouteInsertMenuItem.Identifier.Contains(p.ToString()));
      // Takes the first PlacementMethod whose name appears in the menu item identifier, or the
      // enum's default value when none matches.
      placement.RoutePlacementMethod = nullablePlacementMethod.GetValueOrDefault();
      // Forcing depends only on whether the identifier contains "Force".
      placement.ShouldForcePlacement = StopRecurringOrderRouteInsertMenuItem.Identifier.Contains("Force");

      List<RecurringOrder> failedOrders = new List<RecurringOrder>();

      IsWaiting = true;
      // The service call runs off the UI thread, and its result is applied on the UI thread
      // through RunOnUIAndWait.
      ThreadHelper.RunInBackground(() =>
      {
        using (new ApplicationWaitService())
        {
          // The service takes a single-order list and adds any orders it cannot place to
          // failedOrders by reference. Only the first returned order is used.
          RecurringOrder orderResult = TerritoryManipulationService.SwitchRecurringOrderServicePattern(new List<RecurringOrder> { RecurringOrder }, placement, ref failedOrders).
            FirstOrDefault();

          ThreadHelper.RunOnUIAndWait(() =>
            {
              if (orderResult != null)
              {
                IsWaiting = false;
                // Swaps the returned object for the data store's instance with the same key and
                // version, so the list holds the store's copy. If no instance matches, the service
                // result is kept.
                foreach (RecurringOrder ro in TerritoryDataStore.GetRecurringOrders())
                {
                  if (ro.EntityKey == orderResult.EntityKey && ro.Version == orderResult.Version)
                  {
                    orderResult = ro;
                    break;
                  }
                }

                // Replaces the current slot, marks it saved and clears the unsaved flag before
                // GotoNextEntity moves on.
                RecurringOrders[CurrentItemIndex] = orderResult;
                ItemSavedFlags[CurrentItemIndex] = true;
                HasUnsavedChanges = false;

                GotoNextEntity(caller);
              }
            },
          false);
        }
      });
    }

    /// <summary>
    /// Loads the order at CurrentItemIndex. If its route keys outnumber its loaded routes, or any
    /// route lacks stops, or any serviceable stop lacks actions, the routes are refetched with
    /// stops, actions and quantities. This matters because the RecurringOrder setter sums action
    /// quantities from those stops.
    /// </summary>
    protected override void NavigateToNextItem(bool forward)
    {
      RecurringOrder recurringOrder = RecurringOrders[CurrentItemIndex];

      if (recurringOrder.RouteEntityKeys.ToList().Count != recurringOrder.Routes.Count || recurringOrder.Routes.Any(x => x.Stops == null) ||
          recurringOrder.Routes.SelectMany(x => x.ServiceableStops).Any(x => x.Actions == null))
      {
        TerritoryDataStore.RetrieveAndUpdateRoutes(recurringOrder.Routes, ManifestPropertyOptionsTool.RoutesWithStopsWithActionsQuantities, false);
      }

      RecurringOrder = recurringOrder;
      FireNavBarPropertiesChanged();
      HasUnsavedChanges = false;
    }

    #endregion

    #region IDataContentsViewModel Implementation

    /// <summary>
    /// A new node reloads the editor through Populate with the node's item cast to RecurringOrder
    /// as a single-entry list.
    /// </summary>
    public IDataTreeNode DisplayedNode
    {
      get
      {
        return _displayedNode;
      }

      set
      {
        if (_displayedNode == value)
        {
          return;
        }

        _displayedNode = value;
        RecurringOrder recurringOrder = _displayedNode.Item as RecurringOrder;
        Populate(new List<RecurringOrder> { recurringOrder });
      }
    }

    private IDataTreeNode _displayedNode;
    /// <summary>
    /// Always returns null and discards assigned values.
    /// </summary>
    public IDataStore DataStore
    {
      get
      {
        return null;
      }

      set
      {
        // Do nothing here.
      }
    }

    public CannedViewConfigurationArgs CannedViewConfigurationArgs { get; set; }
    #endregion

    #region Private Methods

    /// <summary>
    /// Reacts only to the seven weekday check properties. In manual mode it zeroes the rows of
    /// unchecked days and recomputes weekly, defined and remaining quantities. With a day-of-week
    /// pattern it selects the pattern whose days match exactly, or null when none does. Time-period
    /// patterns are left as they are.
    /// </summary>
    private void DaysOfTheWeekViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs)
    {
      if (eventArgs.PropertyName != "MondayChecked" && eventArgs.PropertyName != "TuesdayChecked" && eventArgs.PropertyName != "WednesdayChecked" &&
          eventArgs.PropertyName != "ThursdayChecked" && eventArgs.PropertyName != "FridayChecked" && eventArgs.PropertyName != "SaturdayChecked" &&
          eventArgs.PropertyName != "SundayChecked")
      {
        return;
      }

      if (IsManualLoadDistribution)
      {
        foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
        {
          if (!DaysOfTheWeekViewModel.DaysOfWeek.IsSet(day))
          {
            DailyDeliveryQuantityViewModels[day.ToMondayBasedIndex()].ZeroFields();
          }
        }

        UpdateWeeklyQuantities();
        UpdateDefinedAndRemainingQuantities();
      }
      else if (ServicePatterns != null)
      {
        if (IsDayOfWeekPattern)
        {
          SelectedServicePattern = ServicePatterns.FirstOrDefault(x => x.DaysOfWeekProperty == DaysOfTheWeekViewModel.DaysOfWeek);
        }
      }
    }

    /// <summary>
    /// Any change to a daily row re-totals defined and remaining quantities.
    /// </summary>
    private void DailyDeliveryQuantityViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs)
    {
      UpdateDefinedAndRemainingQuantities();
    }

    /// <summary>
    /// The defaults let the pattern setter call this method directly. Weekly quantities are
    /// recomputed first because the daily rows of day-of-week patterns derive from them. Without a
    /// selected pattern outside manual mode, every daily row is zeroed.
    /// </summary>
    private void CycleQuantitiesPropertyChanged(object sender = null, System.ComponentModel.PropertyChangedEventArgs eventArgs = null)
    {
      UpdateWeeklyQuantities();
      SetAvailableServicePatterns();
      if (IsManualLoadDistribution)
      {
        UpdateDefinedAndRemainingQuantities();
      }
      else if (SelectedServicePattern == null)
      {
        foreach (QuantitiesViewModel quantitiesViewModel in DailyDeliveryQuantityViewModels)
        {
          quantitiesViewModel.ZeroFields();
        }
      }
      else if (SelectedServicePattern is DayOfWeekServicePattern)
      {
        DayOfWeekFlags selectedDays = SelectedServicePattern.DaysOfWeekProperty.ToBaseDayOfWeekFlags();
        int day = 0;
        foreach (DayOfWeek dayOfWeek in Enum.GetValues(typeof(DayOfWeek)))
        {
          QuantitiesViewModel quantitiesViewModel = DailyDeliveryQuantityViewModels[dayOfWeek.ToMondayBasedIndex()];
          if (selectedDays.IsSet(dayOfWeek))
          {
            double percentQuantitiesPerVisit = 1.0;
            if (SelectedServicePattern.PercentQuantitiesPerVisit != null)
            {
              percentQuantitiesPerVisit = SelectedServicePattern.PercentQuantitiesPerVisit[day] / 100.0;
            }

            foreach (Field field in Enum.GetValues(typeof(Field)))
            {
              quantitiesViewModel[field] = percentQuantitiesPerVisit * WeeklyQuantities[field];
            }
          }
          else
          {
            quantitiesViewModel.ZeroFields();
          }
        }
      }
      else if (SelectedServicePattern is TimePeriodServicePattern)
      {
        UpdateTimePeriodServicePattern();
      }
      else
      {
        throw new NotImplementedException();
      }

      // For a day-of-week pattern, each selected day gets the weekly quantity times its
      // percentage. Percentages are matched to selected days in Sunday-first order. For example,
      // Tuesday and Friday with percentages [40, 60] and a weekly 100 give 40 and 60. Without
      // percentages each selected day gets the full weekly quantity.
      if (IsDayOfWeekPattern)
      {
        int index = 0;
        foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
        {
          QuantitiesViewModel quantitiesViewModel = DailyDeliveryQuantityViewModels[day.ToMondayBasedIndex()];
          if (_selectedServicePattern != null && _selectedServicePattern.DaysOfWeekProperty.IsSet(day))
          {
            foreach (Field field in Enum.GetValues(typeof(Field)))
            {
              double percentQuantitiesPerVisit = 1.0;
              if (_selectedServicePattern.PercentQuantitiesPerVisit != null)
              {
                percentQuantitiesPerVisit = _selectedServicePattern.PercentQuantitiesPerVisit[index] / 100.0;
              }

              quantitiesViewModel[field] = percentQuantitiesPerVisit * WeeklyQuantities[field];
            }

            index += 1;
          }
          else
          {
            quantitiesViewModel.ZeroFields();
          }
        }
      }
      else if (IsTimePeriodPattern)
      {
        UpdateTimePeriodServicePattern();
      }
    }

    /// <summary>
    /// Enabled only in manual mode with at least one checked week and one checked weekday.
    /// </summary>
    private bool AdjustDailyQuantitiesCanExecute()
    {
      if (IsManualLoadDistribution)
      {
        if (WeekViewModels.Any(w => w.Checked))
        {
          var dayOfWeekFlags = DaysOfTheWeekViewModel.DaysOfWeek.ToBaseDayOfWeekFlags();
          return dayOfWeekFlags != DayOfWeekFlags.None;
        }
      }

      return false;
    }

    /// <summary>
    /// Splits the cycle quantity evenly across the checked weeks with DistributeEvenly and takes
    /// the first week's share. It then splits that share over the checked weekdays by
    /// DistributeByPercents. Percentages are indexed by (int)DayOfWeek and by (int)field, so Field
    /// values serve as zero-based array positions.
    /// </summary>
    private void AdjustDailyQuantitiesExecute()
    {
      Array daysOfWeek = Enum.GetValues(typeof(DayOfWeek));
      Array fields = Enum.GetValues(typeof(Field));
      DayOfWeekFlags dayOfWeekFlags = DaysOfTheWeekViewModel.DaysOfWeek.ToBaseDayOfWeekFlags();
      double[] quantity = new Quantities
        {
          Size1 = (double)CycleQuantities.Size1,
          Size2 = (double)CycleQuantities.Size2,
          Size3 = (double)CycleQuantities.Size3
        }.ToArray();
      double[][] results = quantity.DistributeEvenly(WeekViewModels.Count(w => w.Checked), Quantities.Size1Validator.Precision);
      // Counts the set bits of the weekday flags, which gives the number of checked weekdays.
      int numberOfSetDayOfWeekFlags = new BitArray(new[] { (int)dayOfWeekFlags }).OfType<bool>().Count(x => x);
      if (WeekViewModels.Any(w => w.Checked))
      {
        var percentages = new double[fields.Length][];
        foreach (Field field in fields)
        {
          int fieldAsInt = (int)field;
          percentages[fieldAsInt] = new double[daysOfWeek.Length];
          foreach (DayOfWeek dayOfWeek in daysOfWeek)
          {
            int dayAsInt = (int)dayOfWeek;
            if (!dayOfWeekFlags.IsSet(dayOfWeek))
            {
              percentages[fieldAsInt][dayAsInt] = 0;
            }
            else
            {
              double allocationByField = results[0][(int)field];
              if (allocationByField != 0.0)
              {
                // For a non-zero field the expression reduces to 1 divided by the number of
                // checked days, so three days get 1/3 each.
                percentages[fieldAsInt][dayAsInt] = allocationByField / numberOfSetDayOfWeekFlags / allocationByField;
              }
              else
              {
                percentages[fieldAsInt][dayAsInt] = 0;
              }
            }
          }
        }

        foreach (Field field in fields)
        {
          double[] percentagesPerField = percentages[(int)field];
          // A field whose fractions are all zero keeps its daily values unchanged.
          bool anyDay = percentagesPerField.All(f => f == 0);
          if (!anyDay)
          {
            double[,] adjustedValues = results[0].DistributeByPercents(percentagesPerField, Quantities.Size1Validator.Precision);
            int index = 0;
            // Rows of adjustedValues are read in order, one for each day with a non-zero fraction,
            // Sunday-first. Each value is written to that day's Monday-based row.
            for (int i = 0; i < percentagesPerField.Length; i++)
            {
              if (percentagesPerField[i] == 0)
              {
                DailyDeliveryQuantityViewModels[((DayOfWeek)i).ToMondayBasedIndex()][field] = 0;
              }
              else
              {
                DailyDeliveryQuantityViewModels[((DayOfWeek)i).ToMondayBasedIndex()][field] = adjustedValues[index, (int)field];
                index += 1;
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Toggling a week changes both the weekly divisor in manual mode and the defined total.
    /// </summary>
    private void WeekViewModelPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs)
    {
      UpdateWeeklyQuantities();
      UpdateDefinedAndRemainingQuantities();
    }

    /// <summary>
    /// Applies only to a time-period pattern. It reads the pattern's weekdays for the zero-based
    /// current week and starting offset, then divides the cycle quantity by the number of pattern
    /// repetitions left in the cycle. For example, 28 days, starting day 3 and a 10-unit pattern
    /// give ceil(26 / 10) = 3, so each active day gets a third of the cycle.
    /// </summary>
    private void UpdateTimePeriodServicePattern()
    {
      TimePeriodServicePattern timeUnitServicePattern = SelectedServicePattern as TimePeriodServicePattern;
      if (timeUnitServicePattern != null)
      {
        // The flags are read twice: this base-type copy drives IsSet below, while the weekday view
        // model gets the core-type value.
        DayOfWeekFlags dayOfWeekFlags = timeUnitServicePattern.GetDayOfWeekFlags((SelectedCurrentWeek - 1), (SelectedStartingDay - 1)).ToBaseDayOfWeekFlags();

        DaysOfTheWeekViewModel.PropertyChanged -= DaysOfTheWeekViewModelPropertyChanged;
        DaysOfTheWeekViewModel.DaysOfWeek = timeUnitServicePattern.GetDayOfWeekFlags((SelectedCurrentWeek - 1), (SelectedStartingDay - 1));
        DaysOfTheWeekViewModel.PropertyChanged += DaysOfTheWeekViewModelPropertyChanged;

        // Uses the current session's cycle length, or one week when it is unset.
        int daysInCycle = 7 * PlanningSessionContext.Current.Session.CycleWeeks.GetValueOrDefault(1);
        double numberOfRepetitionsInCycle = Math.Ceiling((1 + daysInCycle - SelectedStartingDay) / (double)timeUnitServicePattern.NumberOfTimeUnitsInPattern);
        foreach (DayOfWeek day in Enum.GetValues(typeof(DayOfWeek)))
        {
          QuantitiesViewModel quantitiesViewModel = DailyDeliveryQuantityViewModels[day.ToMondayBasedIndex()];
          if (dayOfWeekFlags.IsSet(day))
          {
            foreach (Field field in Enum.GetValues(typeof(Field)))
            {
              quantitiesViewModel[field] = CycleQuantities[field] / numberOfRepetitionsInCycle;
            }
          }
          else
          {
            quantitiesViewModel.ZeroFields();
          }
        }
      }
    }
    #endregion

    /// <summary>
    /// One check box per cycle week. The setters have no equality guard, so assigning the same
    /// value still raises PropertyChanged and triggers the owner's recompute.
    /// </summary>
    public class WeekViewModel : EditableViewModel
    {
      #region Normal Public Properties
      public bool Checked
      {
        get
        {
          return _checked;
        }

        set
        {
          _checked = value;
          OnPropertyChanged("Checked");
        }
      }

      private bool _checked;
      public int WeekNumber
      {
        get
        {
          return _weekNumber;
        }

        set
        {
          _weekNumber = value;
          OnPropertyChanged("WeekNumber");
        }
      }

      private int _weekNumber;
      #endregion
    }
  }
}
