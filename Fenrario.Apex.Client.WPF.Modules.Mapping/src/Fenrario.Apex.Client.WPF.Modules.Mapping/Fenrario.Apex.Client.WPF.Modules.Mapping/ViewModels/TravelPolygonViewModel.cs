/*
 * Holds the dialog state for creating or editing one travel polygon, either a rush-hour or a
 * restricted area, with up to three rules, one per time period. Populate copies the model polygon
 * into the description, the map polygon editor and the three TravelPolygonRuleViewModel slots. It
 * marks only the periods the travel model has active as available, and enables a slot when a
 * stored rule exists for that period. The Save command is usable only with unsaved changes and a
 * passing Validate; it rebuilds a NetworkTravelPolygon from the enabled slots, sends it to the map
 * service as an add or update, and closes the dialog on a non-null result. Polygon edits on the
 * map mark the dialog dirty and trigger revalidation.
 */
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpf.Core.ServerMode;
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Unity;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    public class TravelPolygonViewModel : BaseDialogViewModel
    {
        private string _description;
        private IMapService _mapService;
        private IUnityContainer _container;
        private IUserMessageService _userMessageService;
        /// <summary>
        /// Per-slot switches: only enabled slots are validated and saved, and Populate turns one on
        /// when a stored rule exists for that period.
        /// </summary>
        private bool _isRule1Enabled;
        private bool _isRule2Enabled;
        private bool _isRule3Enabled;
        /// <summary>
        /// Null means a new polygon; SaveExecute uses it to choose Add or Update.
        /// </summary>
        private NetworkInstanceID _instanceID;

        /// <summary>
        /// Slot indices into RuleViewModels, IsTimePeriodAvailableArray and TimePeriodLabels;
        /// TimePeriodFromIndex maps them to TimePeriod1 through TimePeriod3.
        /// </summary>
        private const int Rule1Index = 0;
        private const int Rule2Index = 1;
        private const int Rule3Index = 2;

        public TravelPolygonViewModel(MapPolygonEditViewModel mapPolygonEditViewModel,
            TravelPolygonRuleViewModel travelPolygonRuleViewModel1, 
            TravelPolygonRuleViewModel travelPolygonRuleViewModel2,
            TravelPolygonRuleViewModel travelPolygonRuleViewModel3,
            IMapService mapService, IUserMessageService userMessageService,
            IUnityContainer container, ICustomLogger logger)
        {
            _mapService = mapService;
            _container = container;
            _userMessageService = userMessageService;

            // The array order fixes which injected rule editor serves which time period, matching
            // the Rule index constants.
            RuleViewModels = new[] { travelPolygonRuleViewModel1, travelPolygonRuleViewModel2, travelPolygonRuleViewModel3 };
            AddChild(travelPolygonRuleViewModel1);
            AddChild(travelPolygonRuleViewModel2);
            AddChild(travelPolygonRuleViewModel3);

            // One entry per slot. Entries for periods the travel model has inactive stay false and
            // null, because Populate fills only the active ones.
            IsTimePeriodAvailableArray = new bool[3];
            TimePeriodLabels = new string[3];

            MapPolygonEditViewModel = mapPolygonEditViewModel;
            // Every shape change in the map editor marks the dialog dirty and revalidates it,
            // which is what enables Save after an edit that touches only the polygon.
            MapPolygonEditViewModel.PolygonChanged += PolygonViewModel_PolygonChanged;
            this.AddChild(MapPolygonEditViewModel);
            
            // Save is gated by SaveCanExecute, so it needs both unsaved changes and a passing
            // validation.
            Save = new DelegateCommandEx<object>(SaveExecute, SaveCanExecute, logger, true);
        }

        /// <summary>
        /// Loads one polygon for display. isNew drops the instance ID so the later save becomes an
        /// Add. isRushHourPolygon picks the title, which travel-model periods are used, and the
        /// model type given to empty slots.
        /// </summary>
        public void Populate(NetworkTravelPolygon travelPolygon, NetworkTravelModel travelModel, bool isNew, bool isRushHourPolygon)
        {
            TitleInfo.Title = GetTitle(isNew, isRushHourPolygon);
            MapPolygonEditViewModel.ShowRushHourAreasPaths = isRushHourPolygon;
            MapPolygonEditViewModel.ShowRestrictedAreasPaths = !isRushHourPolygon;
            if (isNew)
            {
                _instanceID = null;
            }
            else
            {
                _instanceID = travelPolygon.InstanceID;
            }

            Description = travelPolygon.Description;

            // The map editor is populated only when the stored polygon has points; otherwise it
            // keeps its current state.
            if (travelPolygon.Polygon != null && travelPolygon.Polygon.Points != null)
                MapPolygonEditViewModel.Populate(travelPolygon.Polygon.ToSpatial());

            // Copied into a local list so PopulateTimePeriodRule can search it with Find. A null
            // Rules array gives an empty list, and every active slot then gets a blank rule.
            List<NetworkTravelPolygonRule> rules = new List<NetworkTravelPolygonRule>();
            if (travelPolygon.Rules != null)
            {
                rules.AddRange(travelPolygon.Rules);
            }

            // Only periods flagged active are populated. An inactive period leaves its slot
            // unavailable, unlabelled and disabled.
            if (isRushHourPolygon)
            {
                if (travelModel.RushHourTimePeriod1IsActive)
                {
                    PopulateTimePeriodRule(Rule1Index, travelModel.RushHourTimePeriod1, rules, NetworkTravelModelType.RushHour);
                }
                if (travelModel.RushHourTimePeriod2IsActive)
                {
                    PopulateTimePeriodRule(Rule2Index, travelModel.RushHourTimePeriod2, rules, NetworkTravelModelType.RushHour);
                }
                if (travelModel.RushHourTimePeriod3IsActive)
                {
                    PopulateTimePeriodRule(Rule3Index, travelModel.RushHourTimePeriod3, rules, NetworkTravelModelType.RushHour);
                }
            }
            else
            {
                if (travelModel.RestrictedTimePeriod1IsActive)
                {
                    PopulateTimePeriodRule(Rule1Index, travelModel.RestrictedTimePeriod1, rules, NetworkTravelModelType.Restricted);
                }
                if (travelModel.RestrictedTimePeriod2IsActive)
                {
                    PopulateTimePeriodRule(Rule2Index, travelModel.RestrictedTimePeriod2, rules, NetworkTravelModelType.Restricted);
                }
                if (travelModel.RestrictedTimePeriod3IsActive)
                {
                    PopulateTimePeriodRule(Rule3Index, travelModel.RestrictedTimePeriod3, rules, NetworkTravelModelType.Restricted);
                }
            }
            // Writing into the arrays raises no notification, so the array properties are
            // announced once, after all slots are filled.
            OnPropertyChanged(nameof(IsTimePeriodAvailableArray));
            OnPropertyChanged(nameof(TimePeriodLabels));

            // Cleared after loading and then validated, so IsValid reflects the loaded state
            // before the user edits anything.
            HasUnsavedChanges = false;
            CheckValidity();
        }

        public ICommand Save { get; set; }

        public string Description
        {
            get { return _description; }
            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged(nameof(Description));
                }
            }
        }

        public bool[] IsTimePeriodAvailableArray { get; set; }

        public string[] TimePeriodLabels { get; set; }

        public bool IsRule1Enabled
        {
            get { return _isRule1Enabled; }
            set
            {
                if (_isRule1Enabled != value)
                {
                    _isRule1Enabled = value;
                    OnPropertyChanged(nameof(IsRule1Enabled));
                }
            }
        }

        public bool IsRule2Enabled
        {
            get { return _isRule2Enabled; }
            set
            {
                if (_isRule2Enabled != value)
                {
                    _isRule2Enabled = value;
                    OnPropertyChanged(nameof(IsRule2Enabled));
                }
            }
        }

        public bool IsRule3Enabled
        {
            get { return _isRule3Enabled; }
            set
            {
                if (_isRule3Enabled != value)
                {
                    _isRule3Enabled = value;
                    OnPropertyChanged(nameof(IsRule3Enabled));
                }
            }
        }

        public TravelPolygonRuleViewModel[] RuleViewModels { get; set; }

        /// <summary>
        /// Set to true only after the map service returns a saved polygon, so the caller can read
        /// it once the dialog closes.
        /// </summary>
        public bool PolygonSaved { get; set; }

        public MapPolygonEditViewModel MapPolygonEditViewModel { get; set; }

        /// <summary>
        /// Builds the dialog title by inserting the polygon type into the new or edit format
        /// string. For example, an existing restricted polygon gets the edit format filled with the
        /// restricted-polygon title.
        /// </summary>
        private string GetTitle(bool isNew, bool isRushHourPolygon)
        {
            string titleFormat;
            if (isNew)
            {
                titleFormat = ProjectResources.NewFormatString;
            }
            else
            {
                titleFormat = ProjectResources.EditFormatString;
            }
            
            string travelPolygonType;
            if (isRushHourPolygon)
            {
                travelPolygonType = ProjectResources.RushHourPolygonTitle;
            }
            else
            {
                travelPolygonType = ProjectResources.RestrictedPolygonTitle;
            }
            return string.Format(titleFormat, travelPolygonType);
        }

        /// <summary>
        /// Sets up one slot. It marks the slot available and builds its label from a one-based
        /// period number and the period text, using the all-day caption when the period is null. It
        /// then loads the stored rule for that period, if there is one.
        /// </summary>
        private void PopulateTimePeriodRule(int timePeriodIndex, NetworkDateTimePeriod timePeriod,
            List<NetworkTravelPolygonRule> rules, NetworkTravelModelType modelType)
        {
            IsTimePeriodAvailableArray[timePeriodIndex] = true;
            string period;
            if (timePeriod != null)
                period = timePeriod.ToString();
            else
                period = ProjectResources.AllDayCaption;
            TimePeriodLabels[timePeriodIndex] = string.Format(ProjectResources.TimePeriodFormatString, timePeriodIndex + 1, period);

            // Rules are matched by time period, not by position: for index 1 the search looks for
            // TimePeriod2. If several rules share a period, Find returns the first match.
            NetworkTravelPolygonRule rule = rules.Find(r => r.TravelModelTimePeriod == TimePeriodFromIndex(timePeriodIndex));
            if (rule != null)
            {
                // A stored rule enables the slot, so it will be validated and saved again unless
                // the user switches it off.
                RuleViewModels[timePeriodIndex].Populate(rule);
                if (timePeriodIndex == Rule1Index)
                {
                    IsRule1Enabled = true;
                }
                else if (timePeriodIndex == Rule2Index)
                {
                    IsRule2Enabled = true;
                }
                else
                {
                    IsRule3Enabled = true;
                }
            }
            else
            {
                // Without a stored rule, the slot gets a blank rule that carries only the model
                // type. The editor's IsRushHourRule then matches the polygon type while the slot
                // stays disabled.
                RuleViewModels[timePeriodIndex].Populate(new NetworkTravelPolygonRule() { TravelModelType = modelType });
            }
        }

        /// <summary>
        /// Builds a fresh polygon instead of updating the loaded one. The instance ID selects Add
        /// or Update, and each enabled slot contributes a rule prepared into a new object.
        /// </summary>
        private void SaveExecute(object view)
        {
            NetworkTravelPolygon travelPolygon = new NetworkTravelPolygon();
            if (_instanceID == null)
            {
                travelPolygon.Action = ActionType.Add;
            }
            else
            {
                travelPolygon.InstanceID = _instanceID;
                travelPolygon.Action = ActionType.Update;
            }
            travelPolygon.Description = Description;
            travelPolygon.Polygon = new Common.Core.Models.Polygon(MapPolygonEditViewModel.Polygon);
            List<NetworkTravelPolygonRule> rules = new List<NetworkTravelPolygonRule>();
            if (IsRule1Enabled)
            {
                NetworkTravelPolygonRule rule = new NetworkTravelPolygonRule();
                RuleViewModels[Rule1Index].PrepareItem(ref rule);
                // The time period is set after PrepareItem, which writes only model type, speed
                // and rendering codes, so the slot position alone decides the period.
                rule.TravelModelTimePeriod = NetworkTravelModelTimePeriodType.TimePeriod1;
                rules.Add(rule);
            }
            if (IsRule2Enabled)
            {
                NetworkTravelPolygonRule rule = new NetworkTravelPolygonRule();
                RuleViewModels[Rule2Index].PrepareItem(ref rule);
                rule.TravelModelTimePeriod = NetworkTravelModelTimePeriodType.TimePeriod2;
                rules.Add(rule);
            }
            if (IsRule3Enabled)
            {
                NetworkTravelPolygonRule rule = new NetworkTravelPolygonRule();
                RuleViewModels[Rule3Index].PrepareItem(ref rule);
                rule.TravelModelTimePeriod = NetworkTravelModelTimePeriodType.TimePeriod3;
                rules.Add(rule);
            }

            // Rules stays unset when no slot is enabled. Validate rejects that case, so Save is
            // normally unavailable then.
            if (rules.Count > 0)
            {
                travelPolygon.Rules = rules.ToArray();
            }
            // A null result leaves the dialog open with PolygonSaved false. On success the base
            // close is called directly, skipping this class's unsaved-changes prompt.
            travelPolygon = _mapService.SaveTravelPolygon(travelPolygon);
            if (travelPolygon != null)
            {
                PolygonSaved = true;
                base.FireRequestClose(view);
            }
        }

        private bool SaveCanExecute(object view)
        {
            return HasUnsavedChanges && IsValid;
        }

        /// <summary>
        /// Only the three slot indices are passed in; any other index would map to AllDay.
        /// </summary>
        private NetworkTravelModelTimePeriodType TimePeriodFromIndex(int index)
        {
            switch (index)
            {
                case Rule1Index:
                    return NetworkTravelModelTimePeriodType.TimePeriod1;
                case Rule2Index:
                    return NetworkTravelModelTimePeriodType.TimePeriod2;
                case Rule3Index:
                    return NetworkTravelModelTimePeriodType.TimePeriod3;
                default:
                    return NetworkTravelModelTimePeriodType.AllDay;
            }
        }

        private void PolygonViewModel_PolygonChanged()
        {
            NeedsValidation = true;
            this.HasUnsavedChanges = true;
            CheckValidity();
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure is returned: description, at least one
        /// enabled slot, each enabled slot's rule, the polygon, then the base validation. Disabled
        /// slots are never checked, so invalid values in them do not block saving.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult result = NetworkTravelPolygon.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            if (!IsRule1Enabled && !IsRule2Enabled && !IsRule3Enabled)
            {
                return new ValidationResult(false, ProjectResources.NoTimePeriodRuleEnabledError);
            }

            if (IsRule1Enabled)
            {
                result = RuleViewModels[Rule1Index].Validate();
                if (!result.IsValid)
                {
                    return result;
                }
            }

            if (IsRule2Enabled)
            {
                result = RuleViewModels[Rule2Index].Validate();
                if (!result.IsValid)
                {
                    return result;
                }
            }

            if (IsRule3Enabled)
            {
                result = RuleViewModels[Rule3Index].Validate();
                if (!result.IsValid)
                {
                    return result;
                }
            }

            // The polygon must exist and pass IsSimple; a missing shape and a non-simple shape
            // both report the no-polygon error.
            if (MapPolygonEditViewModel.Polygon == null || !MapPolygonEditViewModel.Polygon.IsSimple())
            {
                return new ValidationResult(false, ProjectResources.NoPolygonCreatedError);
            }

            return base.Validate();
        }

        /// <summary>
        /// Closing with unsaved changes asks the user first. Answering No cancels the close, while
        /// any other answer lets it proceed.
        /// </summary>
        protected override void FireRequestClose(object dialogView)
        {
            if (this.HasUnsavedChanges)
            {
                if (_userMessageService.AskQuestion(Infrastructure.Presentation.Resources.ProjectResources.AreYouSureYouWantToCloseWithoutSavingMessage) == System.Windows.MessageBoxResult.No)
                {
                    return;
                }
            }
            base.FireRequestClose(dialogView);
        }
    }
}
