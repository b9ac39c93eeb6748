/*
 * Drives a dialog for creating or editing a rush-hour or restricted travel path. Populate copies
 * an existing NetworkRestrictedPath and the travel model's active time periods into three rule
 * child viewmodels and a shortest-path editor, and SaveExecute builds a new NetworkRestrictedPath
 * from them and hands it to the map service. The three rule slots are addressed by fixed indices 0
 * to 2, which map to TimePeriod1 to TimePeriod3, and a slot takes part in validation and saving
 * only while its IsRuleNEnabled flag is set. Populate has to run before the dialog is used,
 * because it sets the title, the instance ID that decides between add and update, and the clean
 * state that gates the Save command.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    /// <summary>
    ///     Presents a travel path edit dialog.
    /// </summary>
    public class TravelPathViewModel : BaseDialogViewModel
    {
        #region Fields
        string _description;
        readonly IMapService _mapService;
        readonly IUserMessageService _userMessageService;
        bool _isRule1Enabled;
        bool _isRule2Enabled;
        bool _isRule3Enabled;
        /// <summary>
        /// A null ID means the dialog adds a new path; otherwise SaveExecute sends an update
        /// carrying this ID. Only Populate sets it.
        /// </summary>
        NetworkInstanceID _instanceID = null;

        /// <summary>
        /// Slot indices shared by RuleViewModels, IsTimePeriodAvailableArray and TimePeriodLabels;
        /// TimePeriodFromIndex maps 0, 1 and 2 to TimePeriod1, TimePeriod2 and TimePeriod3.
        /// </summary>
        const int Rule1Index = 0;
        const int Rule2Index = 1;
        const int Rule3Index = 2;
        #endregion

        #region Constructors
        /// <summary>
        ///     Constructs an instance of the TravelPathViewModel based on the specified shortest path edit viewmodel, travel path rule viewmodels, map service, user message service, and logger.
        /// </summary>
        public TravelPathViewModel(ShortestPathEditViewModel shortestPathEditViewModel,
                                   TravelPathRuleViewModel travelPathRuleViewModel1, 
                                   TravelPathRuleViewModel travelPathRuleViewModel2,
                                   TravelPathRuleViewModel travelPathRuleViewModel3,
                                   IMapService mapService, IUserMessageService userMessageService,
                                   ICustomLogger logger)
        {
            _mapService = mapService;
            _userMessageService = userMessageService;

            // Order matters: the position of each rule viewmodel in this array is the slot index
            // used by every lookup in the class.
            RuleViewModels = new[] { travelPathRuleViewModel1, travelPathRuleViewModel2, travelPathRuleViewModel3};

            AddChild(travelPathRuleViewModel1);
            AddChild(travelPathRuleViewModel2);
            AddChild(travelPathRuleViewModel3);

            // One entry per rule slot; only PopulateTimePeriodRule writes them, so the entries for
            // periods the travel model doesn't mark active stay false or null.
            IsTimePeriodAvailableArray = new bool[3];
            TimePeriodLabels = new string[3];

            ShortestPathEditViewModel = shortestPathEditViewModel;
            AddChild(ShortestPathEditViewModel);

            // SaveCanExecute gates the command, so Save becomes available only once the dialog has
            // unsaved changes and is valid.
            Save = new DelegateCommandEx<object>(SaveExecute, SaveCanExecute, logger, true);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Populates the dialog fields with the givin parameters.
        /// </summary>
        /// <param name="travelPath">Pre defined path segment to show on the dialog.</param>
        /// <param name="travelModel">Travel model of the given path.</param>
        /// <param name="isNew">Dialog is creating a new path or editing an existing one.</param>
        /// <param name="isRushHourPath">Dialog shows a rush hour or restricted path.</param>
        public void Populate(NetworkRestrictedPath travelPath, NetworkTravelModel travelModel, bool isNew, bool isRushHourPath)
        {
            // For example, a new rush-hour path fills NewFormatString with RushHourPathTitle.
            TitleInfo.Title = GetTitle(isNew, isRushHourPath);

            // The map editor shows only the areas that match this path's type.
            ShortestPathEditViewModel.ShowRushHourAreasPaths = isRushHourPath;
            ShortestPathEditViewModel.ShowRestrictedAreasPaths = !isRushHourPath;

            if (isNew)
            {
                // For a new path the ID is dropped even if travelPath carries one, so SaveExecute
                // sends ActionType.Add.
                _instanceID = null;
            }
            else
            {
                _instanceID = travelPath.InstanceID;
            }
            Description = travelPath.Description;
            // The geometry goes to the editor only when the points, their inner list and the arc
            // endpoint IDs are all non-null; otherwise the editor's Populate is not called at all.
            if (travelPath.Points != null && travelPath.Points.Points != null && travelPath.ArcEndpointIDs != null)
            {
                var points = new List<Fenrario.Base.Spatial.Coordinate>(travelPath.Points.Points.Select((p => p.ToSpatial())));
                var arcEndpointIDs = new List<NetworkArcEndpointID>(travelPath.ArcEndpointIDs);
                ShortestPathEditViewModel.Populate(points, arcEndpointIDs);
            }

            // Working copy of the stored rules, with a null Rules array treated as empty so that
            // Find in PopulateTimePeriodRule never runs on a null list.
            var travelPathRules = new List<NetworkRestrictedPathRule>();
            if (travelPath.Rules != null)
            {
                travelPathRules.AddRange(travelPath.Rules);
            }

            //fill in rules without defined values
            if (isRushHourPath)
            {
                // Only periods the travel model marks active get a slot filled in; an inactive
                // period leaves its slot unavailable and unlabeled.
                if (travelModel.RushHourTimePeriod1IsActive)
                {
                    PopulateTimePeriodRule(Rule1Index, travelModel.RushHourTimePeriod1, travelPathRules, NetworkTravelModelType.RushHour);
                }
                if (travelModel.RushHourTimePeriod2IsActive)
                {
                    PopulateTimePeriodRule(Rule2Index, travelModel.RushHourTimePeriod2, travelPathRules, NetworkTravelModelType.RushHour);
                }
                if (travelModel.RushHourTimePeriod3IsActive)
                {
                    PopulateTimePeriodRule(Rule3Index, travelModel.RushHourTimePeriod3, travelPathRules, NetworkTravelModelType.RushHour);
                }
            }
            else
            {
                if (travelModel.RestrictedTimePeriod1IsActive)
                {
                    PopulateTimePeriodRule(Rule1Index, travelModel.RestrictedTimePeriod1, travelPathRules, NetworkTravelModelType.Restricted);
                }
                if (travelModel.RestrictedTimePeriod2IsActive)
                {
                    PopulateTimePeriodRule(Rule2Index, travelModel.RestrictedTimePeriod2, travelPathRules, NetworkTravelModelType.Restricted);
                }
                if (travelModel.RestrictedTimePeriod3IsActive)
                {
                    PopulateTimePeriodRule(Rule3Index, travelModel.RestrictedTimePeriod3, travelPathRules, NetworkTravelModelType.Restricted);
                }
            }

            // The array elements were changed in place, which raises no notification, so the
            // bindings are told to reread both arrays as a whole.
            OnPropertyChanged("IsTimePeriodAvailableArray");
            OnPropertyChanged("TimePeriodLabels");

            // Clearing the flag after every field is filled means loading doesn't count as an
            // edit, so Save stays disabled until the user changes something; validity is then
            // checked against the loaded values.
            HasUnsavedChanges = false;
            CheckValidity();
        }

        /// <summary>
        /// Fills the single placeholder of the new or edit format string with the rush-hour or
        /// restricted path title.
        /// </summary>
        string GetTitle(bool isNew, bool isRushHourPath)
        {
            var titleFormatString = isNew ? ProjectResources.NewFormatString : ProjectResources.EditFormatString;
            var pathTypeTitle = isRushHourPath ? ProjectResources.RushHourPathTitle : ProjectResources.RestrictedPathTitle;
            return string.Format(titleFormatString, pathTypeTitle);
        }

        /// <summary>
        /// Populates time period rule entry with the given parameters if there is a rule for that period in the defined rule set.
        /// </summary>
        /// <param name="timePeriodIndex">Incerement value for input components.</param>
        /// <param name="timePeriod">Time period for populating the time period rule.</param>
        /// <param name="rules">Defined path restriction rules.</param>
        /// <param name="modelType">NetworkTravelModelType for rule if one is not found in given rules parameter.</param>
        void PopulateTimePeriodRule(int timePeriodIndex, NetworkDateTimePeriod timePeriod, List<NetworkRestrictedPathRule> rules, NetworkTravelModelType modelType)
        {
            // Example: index 1 with an active period yields TimePeriodFormatString filled with 2
            // and that period's ToString text; a null period is labeled with AllDayCaption
            // instead.
            IsTimePeriodAvailableArray[timePeriodIndex] = true;
            var timePeriodRangeString = timePeriod != null ? timePeriod.ToString() : ProjectResources.AllDayCaption;
            TimePeriodLabels[timePeriodIndex] = string.Format(ProjectResources.TimePeriodFormatString, timePeriodIndex + 1, timePeriodRangeString);

            // Stored rules are matched to the slot by time period, not by travel model type; if
            // several rules share a period, the first one found is used.
            var rule = rules.Find((r) => r.TravelModelTimePeriod == TimePeriodFromIndex(timePeriodIndex));
            if (rule != null)
            {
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
                // With no stored rule, the slot gets a blank rule tagged with the model type so
                // the user can fill it in; the slot's enabled flag is not changed here.
                RuleViewModels[timePeriodIndex].Populate(new NetworkRestrictedPathRule() { TravelModelType = modelType });
            }
        }

        /// <summary>
        /// Builds a fresh path instead of editing the loaded one, so disabled slots are left out
        /// entirely and the stored rules are replaced by whatever the enabled slots hold.
        /// </summary>
        void SaveExecute(object view)
        {
            var path = new NetworkRestrictedPath();
            if (_instanceID == null)
            {
                path.Action = ActionType.Add;
            }
            else
            {
                path.InstanceID = _instanceID;
                path.Action = ActionType.Update;
            }
            path.Description = Description;
            // Validate requires the editor to be in the HasPath state, so a path is selected
            // whenever Save is allowed to run.
            path.ArcEndpointIDs = ShortestPathEditViewModel.Path.ArcEndpointIDs.ToArray();

            var ruleList = new List<NetworkRestrictedPathRule>();
            
            if (IsRule1Enabled)
            {
                var rule1 = new NetworkRestrictedPathRule();
                RuleViewModels[Rule1Index].PrepareItem(ref rule1);
                // The period is set after PrepareItem, so the slot decides the period whatever the
                // rule viewmodel wrote.
                rule1.TravelModelTimePeriod = NetworkTravelModelTimePeriodType.TimePeriod1;
                ruleList.Add(rule1);
            }
            if (IsRule2Enabled)
            {
                var rule2 = new NetworkRestrictedPathRule();
                RuleViewModels[Rule2Index].PrepareItem(ref rule2);
                rule2.TravelModelTimePeriod = NetworkTravelModelTimePeriodType.TimePeriod2;
                ruleList.Add(rule2);
            }
            if (IsRule3Enabled)
            {
                var rule3 = new NetworkRestrictedPathRule();
                RuleViewModels[Rule3Index].PrepareItem(ref rule3);
                rule3.TravelModelTimePeriod = NetworkTravelModelTimePeriodType.TimePeriod3;
                ruleList.Add(rule3);
            }

            // With no enabled slots, Rules is left unset; Validate rejects that case, so the
            // command normally never reaches this point with an empty list.
            if (ruleList.Count > 0)
            {
                path.Rules = ruleList.ToArray();
            }

            // A null result from SaveTravelPath is treated as failure: the dialog stays open and
            // PathSaved keeps its value. On success it closes through the base method directly,
            // which skips the unsaved-changes prompt in the override below.
            if (_mapService.SaveTravelPath(path) != null)
            {
                PathSaved = true;
                base.FireRequestClose(view);
            }
        }

        /// <summary>
        /// Both conditions must hold, so an unchanged but valid dialog can't be saved and neither
        /// can an edited but invalid one.
        /// </summary>
        bool SaveCanExecute(object view)
        {
            return HasUnsavedChanges && IsValid;
        }

        /// <summary>
        /// Any index outside 0 to 2 maps to Default; PopulateTimePeriodRule only passes the three
        /// slot constants.
        /// </summary>
        NetworkTravelModelTimePeriodType TimePeriodFromIndex(int index)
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
                    return NetworkTravelModelTimePeriodType.Default;
            }
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure: description, at least one
        /// enabled rule, each enabled rule in slot order, a selected path, then the base checks.
        /// Example: with rules 1 and 3 enabled, rule 3 invalid and no path selected, rule 3's error
        /// is returned and the path error appears only once rule 3 is fixed.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = NetworkRestrictedPath.DescriptionValidator.Validate(Description, CultureInfo.CurrentUICulture);
            if (result.IsValid == false)
            {
                return result;
            }

            if (IsRule1Enabled == false && IsRule2Enabled == false && IsRule3Enabled == false)
            {
                return new ValidationResult(false, ProjectResources.NoTimePeriodRuleEnabledError);
            }

            if (IsRule1Enabled)
            {
                result = RuleViewModels[Rule1Index].Validate();
                if (result.IsValid == false)
                {
                    return result;
                }
            }
            
            if (IsRule2Enabled)
            {
                result = RuleViewModels[Rule2Index].Validate();
                if (result.IsValid == false)
                {
                    return result;
                }
            }

            if (IsRule3Enabled)
            {
                result = RuleViewModels[Rule3Index].Validate();
                if (result.IsValid == false)
                {
                    return result;
                }
            }

            // Any editor state other than HasPath counts as no path being selected.
            if (ShortestPathEditViewModel.PathState != ShortestPathEditViewModel.State.HasPath)
            {
                return new ValidationResult(false, ProjectResources.NoPathSelectedError);
            }

            return base.Validate();
        }


        /// <summary>
        /// Answering No keeps the dialog open; answering Yes, or having no unsaved changes, closes
        /// it through the base method.
        /// </summary>
        protected override void FireRequestClose(object dialogView)
        {
            if (HasUnsavedChanges)
            {
                if (
                    _userMessageService.AskQuestion(
                        WPF.Infrastructure.Presentation.Resources.ProjectResources
                            .AreYouSureYouWantToCloseWithoutSavingMessage,
                        string.Empty,
                        System.Windows.MessageBoxButton.YesNo,
                        null,
                        null,
                        System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.No)
                {
                    return;
                }
            }

            base.FireRequestClose(dialogView);
        }
        #endregion

        #region Properties

        /// <summary>
        ///     Gets or sets the name of the path.
        /// </summary>
        public string Description
        {
            get { return _description; }
            set
            {
                // Notification is raised only when the value actually changes, so setting the same
                // text again raises nothing.
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }

        /// <summary>
        ///     Gets or sets a command to save path changes.
        /// </summary>
        public ICommand Save { get; set; }

        /// <summary>
        /// Indexed by slot; an entry is true when the travel model has that period active for this
        /// path type.
        /// </summary>
        public bool[] IsTimePeriodAvailableArray { get; set; }

        public string[] TimePeriodLabels { get; set; }

        /// <summary>
        /// Whether slot 0 takes part in validation and is written out by SaveExecute; Populate only
        /// ever sets it to true, when a stored rule exists for that period.
        /// </summary>
        public bool IsRule1Enabled 
        {
            get { return _isRule1Enabled; } 
            set 
            {
                if (_isRule1Enabled != value)
                {
                    _isRule1Enabled = value;
                    OnPropertyChanged("IsRule1Enabled");
                }
            }
        }
        /// <summary>
        /// Same role as IsRule1Enabled, for slot 1 and TimePeriod2.
        /// </summary>
        public bool IsRule2Enabled 
        {
            get { return _isRule2Enabled; } 
            set 
            {
                if (_isRule2Enabled != value)
                {
                    _isRule2Enabled = value;
                    OnPropertyChanged("IsRule2Enabled");
                }
            }
        }
        /// <summary>
        /// Same role as IsRule1Enabled, for slot 2 and TimePeriod3.
        /// </summary>
        public bool IsRule3Enabled 
        {
            get { return _isRule3Enabled; } 
            set 
            {
                if (_isRule3Enabled != value)
                {
                    _isRule3Enabled = value;
                    OnPropertyChanged("IsRule3Enabled");
                }
            }
        }

        /// <summary>
        /// Set to true only after the map service returns a non-null result, so callers can read it
        /// after the dialog closes to tell a save from a cancel.
        /// </summary>
        public bool PathSaved { get; set; }

        /// <summary>
        /// Viewmodels related to the path restriction rules in the view
        /// </summary>
        public TravelPathRuleViewModel[] RuleViewModels { get; set; }

        /// <summary>
        /// Viewmodel for the map display in the view.
        /// </summary>
        public ShortestPathEditViewModel ShortestPathEditViewModel { get; set; }
        #endregion
    }
}
