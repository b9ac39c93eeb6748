/*
 * Edits the strategic-only part of a pass template on top of the common pass attributes handled by
 * the base class. Three child view models cover routing goals, per-day time overrides and per-day
 * load overrides. Populate and Prepare call the base class first and then each child, and Validate
 * runs the children first and the base last. A PropertyChanged subscription keeps each base
 * single-value time field disabled while its per-day override is on. Populate sets the same state
 * directly, because the child loads its flags without notifying.
 */
using System.ComponentModel;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class StrategicPassAttributesViewModel : PassAttributesViewModel,
                                                    IDropViewModel
    {
        #region Private Fields

        private const string _includeFilterExpressionID = "IncludeFilterExpression";
        private const string _excludeFilterExpressionID = "ExcludeFilterExpression";
        private const string _advancedFilterExpressionID = "AdvancedFilterExpression";
        #endregion
        #region Overrides

        /// <summary>
        /// Returns the planning wording of the message in place of the base version.
        /// </summary>
        public override string UsingMakeAllTimeWindowsMessage
        {
            get { return PassAttributesEditView.UsingMakeAllTimeWindowsPlanningMessage; }
        }

        #endregion
        #region Fields

        private string _cellSetLookupText = string.Empty;

        #endregion  
        #region Properties

        public StrategicRoutingGoalsViewModel StrategicRoutingGoalsViewModel { get; private set; }

        public StrategicDailyTimeOverridesViewModel StrategicDailyTimeOverridesViewModel { get; private set; }

        public StrategicDailyLoadOverridesViewModel StrategicDailyLoadOverridesViewModel { get; private set; }

        protected StrategicPassAttributes Item { get; set; }

        private EntityEditState _editState { get; set; }

        #endregion
        #region Constructor

        /// <summary>
        /// The same routing goals instance goes to the base constructor and to
        /// StrategicRoutingGoalsViewModel, so both work on one object.
        /// </summary>
        public StrategicPassAttributesViewModel(
            IUnityContainer container,
            ICustomLogger customLogger,
            IUserMessageService userMessageService,
            StrategicRoutingGoalsViewModel routingGoalsViewModel,
            StrategicDailyTimeOverridesViewModel dailyTimeOverridesViewModel,
            StrategicDailyLoadOverridesViewModel dailyLoadOverridesViewModel,
            ReloadOptionsViewModel reloadOptionsViewModel,
            PassAttributesFiltersViewModel includeFiltersViewModel,
            PassAttributesFiltersViewModel excludeFiltersViewModel,
            PassAttributesAdvancedFiltersViewModel advancedFiltersViewModel,
            IEntityDetailListViewModel<BreakTemplate> breakTemplateDetailListViewModel,
            MultiDayRoutingOptionsViewModel multiDayRoutingOptionsViewModel)
            : base(
                container,
                customLogger,
                userMessageService,
                routingGoalsViewModel,
                reloadOptionsViewModel,
                includeFiltersViewModel,
                excludeFiltersViewModel,
                advancedFiltersViewModel,
                breakTemplateDetailListViewModel,
                multiDayRoutingOptionsViewModel)
        {
            Size1Label = BusinessUnitAliasTool.StrategicSize1Alias;
            Size2Label = BusinessUnitAliasTool.StrategicSize2Alias;
            Size3Label = BusinessUnitAliasTool.StrategicSize3Alias;

            StrategicRoutingGoalsViewModel = routingGoalsViewModel;
            AddChild(StrategicRoutingGoalsViewModel);

            StrategicDailyTimeOverridesViewModel = dailyTimeOverridesViewModel;
            // The handler is attached before any Populate, so later toggles of the per-day flags
            // disable or re-enable the matching base fields.
            StrategicDailyTimeOverridesViewModel.PropertyChanged += StrategicDailyTimeOverridesViewModelPropertyChanged;

            StrategicDailyLoadOverridesViewModel = dailyLoadOverridesViewModel;
            
            AddChild(StrategicDailyTimeOverridesViewModel);
            AddChild(StrategicDailyLoadOverridesViewModel);

            // Turns off pickup and hides trip options on the shared reload options view model for
            // strategic passes.
            reloadOptionsViewModel.IsPickupEnabled = false;
            reloadOptionsViewModel.IsTripOptionsVisible = false;

            IsEnabled = false;
        }

        #endregion
        #region Methods

        /// <summary>
        /// item goes to the base Populate and to the time-overrides child. When
        /// strategicPassAttributes is null, only the base part is loaded and the strategic children
        /// keep their previous contents.
        /// </summary>
        public virtual void Populate(PassAttributes item, StrategicPassAttributes strategicPassAttributes, 
            EntityEditState editState)
        {
            Populate(item, editState);
            Item = strategicPassAttributes;

            if (strategicPassAttributes != null)
            {
                IsAssignDaysPass = true;

                if (strategicPassAttributes.Goals == null)
                {
                    // A missing Goals object is created on the model itself, so Populate changes
                    // the passed StrategicPassAttributes.
                    strategicPassAttributes.Goals = new StrategicRoutingGoals();
                }

                StrategicRoutingGoalsViewModel.Populate(strategicPassAttributes.Goals);

                StrategicDailyTimeOverridesViewModel.Populate(item, strategicPassAttributes);
                // This is needed because the child's Populate writes its flags without raising
                // PropertyChanged, so the handler does not run. When a flag is off, the matching
                // base field is left as the base Populate set it.
                if (StrategicDailyTimeOverridesViewModel.DailyStartTimeOverridesEnabled)
                {
                    StartTimeEnabled = false;
                }
                if (StrategicDailyTimeOverridesViewModel.DailyPreferredTimeOverridesEnabled)
                {
                    PreferredRunTimeEnabled = false;
                } 
                if (StrategicDailyTimeOverridesViewModel.DailyMaxRunTimeOverridesEnabled)
                {
                    MaximumRunTimeEnabled = false;
                }
                if (StrategicDailyTimeOverridesViewModel.DailyMaxTravelTimeOverridesEnabled)
                {
                    MaximumTravelTimeEnabled = false;
                }

                StrategicDailyLoadOverridesViewModel.Populate(strategicPassAttributes);
                
                RouteCreationMethod = strategicPassAttributes.RouteCreationMethod;
                IgnoreDayAnchoring = strategicPassAttributes.IgnoreDayAnchoring;
                IgnoreWeekAnchoring = strategicPassAttributes.IgnoreWeekAnchoring;
            }
        }

        /// <summary>
        /// passAttributes is dereferenced without a null check. The base Prepare writes the common
        /// item first, then each child writes its own part into passAttributes.
        /// </summary>
        public virtual void Prepare(PassAttributes item, StrategicPassAttributes passAttributes)
        {
            Prepare(item);
            if (passAttributes.Goals == null)
            {
                passAttributes.Goals = new StrategicRoutingGoals();
            }
            StrategicRoutingGoalsViewModel.Prepare(passAttributes.Goals);

            StrategicDailyTimeOverridesViewModel.Prepare(passAttributes);
            StrategicDailyLoadOverridesViewModel.Prepare(passAttributes);

            passAttributes.RouteCreationMethod = RouteCreationMethod;
            passAttributes.IgnoreDayAnchoring = IgnoreDayAnchoring;
            passAttributes.IgnoreWeekAnchoring = IgnoreWeekAnchoring;
        }

        /// <summary>
        /// Runs the checks in the order goals, daily times, daily loads, then base, and returns the
        /// first invalid result unchanged.
        /// </summary>
        public override ValidationResult Validate()
        {
            ValidationResult result = StrategicRoutingGoalsViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            result = StrategicDailyTimeOverridesViewModel.Validate();
            if(!result.IsValid)
            {
                return result;
            }

            result = StrategicDailyLoadOverridesViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            return base.Validate();
        }

        private void StrategicDailyTimeOverridesViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Property names are compared as literal strings, so they must match those passed to
            // OnPropertyChanged in StrategicDailyTimeOverridesViewModel. Turning a per-day
            // override on disables the single value, and turning it off enables it again.
            if (e.PropertyName == "DailyStartTimeOverridesEnabled")
            {
                StartTimeEnabled = !StrategicDailyTimeOverridesViewModel.DailyStartTimeOverridesEnabled;
            }
            else if (e.PropertyName == "DailyPreferredTimeOverridesEnabled")
            {
                PreferredRunTimeEnabled = !StrategicDailyTimeOverridesViewModel.DailyPreferredTimeOverridesEnabled;
            }
            else if (e.PropertyName == "DailyMaxRunTimeOverridesEnabled")
            {
                MaximumRunTimeEnabled = !StrategicDailyTimeOverridesViewModel.DailyMaxRunTimeOverridesEnabled;
            }
            else if (e.PropertyName == "DailyMaxTravelTimeOverridesEnabled")
            {
                MaximumTravelTimeEnabled = !StrategicDailyTimeOverridesViewModel.DailyMaxTravelTimeOverridesEnabled;
            }
        }

        /// <summary>
        /// Asks the current user's permissions whether a StrategicPassTemplate may be saved.
        /// </summary>
        private static bool GetSavePermission()
        {
            return UserPermissions.Current.CanSave(typeof (StrategicPassTemplate));
        }
        #endregion
    }
}
