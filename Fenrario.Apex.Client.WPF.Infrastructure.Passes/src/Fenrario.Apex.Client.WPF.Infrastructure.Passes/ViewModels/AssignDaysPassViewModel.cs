/*
 * Edits an AssignDaysPass through a pass view model that owns a StrategicPassAttributesViewModel
 * child for all attribute editing. Populate loads the pass and its template, then hands the pass's
 * common and strategic attribute objects to the child. PrepareItem writes the template, the update
 * flag and the child's edited values back onto the pass, including break templates taken from the
 * child's break list. Both methods first create empty PassAttributes and StrategicPassAttributes
 * objects when the pass lacks them, so the child never receives null, and both clear
 * HasUnsavedChanges last. Validate runs the base checks, then a fixed sequence of child and
 * attribute checks, and returns the first failure.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Commands;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class AssignDaysPassViewModel : PassViewModel<AssignDaysPass>
    {
        /// <summary>
        /// Backing field for <see cref="StrategicPassTemplate"/> property.
        /// </summary>
        private AssignDaysPassTemplate _passTemplate;

        /// <summary>
        /// Initializes a new instance of the <see cref="AssignDaysPassViewModel"/> class.
        /// </summary>
        /// <param name="userMessageService">The user message service.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="passAttributesViewModel">The passAttributesViewModel.</param>
        public AssignDaysPassViewModel(IUserMessageService userMessageService, ICustomLogger logger, StrategicPassAttributesViewModel passAttributesViewModel)
            : base(userMessageService, logger)
        {
            // The child is kept in a public property so that Validate and PrepareItem can reach
            // its nested view models and values.
            StrategicPassAttributesViewModel = passAttributesViewModel;
            AddChild(passAttributesViewModel);
        }

        public StrategicPassAttributesViewModel StrategicPassAttributesViewModel { get; set; }

        /// <summary>
        /// Gets or sets the strategic pass template.
        /// </summary>
        /// <value>
        /// The strategic pass template.
        /// </value>
        public AssignDaysPassTemplate StrategicPassTemplate
        {
            get
            {
                return _passTemplate;
            }

            set
            {
                // Reference comparison: assigning the template the field already holds raises no
                // notifications.
                if (_passTemplate != value)
                {
                    _passTemplate = value;
                    OnPropertyChanged("StrategicPassTemplate");
                    // StrategicPassTemplateIsNull is computed from the template and has no setter
                    // of its own, so its change notification has to be raised here.
                    OnPropertyChanged("StrategicPassTemplateIsNull");
                }
            }
        }

        /// <summary>
        /// Backing field for <see cref="UpdatePassTemplate"/> property.
        /// </summary>
        private bool _updatePassTemplate;

        /// <summary>
        /// Gets or sets if the pass template details should be
        /// updated from the pass details when the pass is saved.
        /// </summary>
        /// <value>
        /// <c>true</c> if [update pass template]; otherwise, <c>false</c>.
        /// </value>
        public bool UpdatePassTemplate
        {
            get { return _updatePassTemplate; }
            set
            {
                // Notifies only on a real change, so setting the same value again stays silent.
                if (_updatePassTemplate != value)
                {
                    _updatePassTemplate = value;

                    OnPropertyChanged("UpdatePassTemplate");
                }
            }
        }

        /// <summary>
        /// Returns true if <see cref="StrategicPassTemplate"/> is null.
        /// </summary>
        public bool StrategicPassTemplateIsNull
        {
            get
            {
                // Has no backing field and is read fresh on every access; bindings learn of
                // changes only through the template setter.
                return StrategicPassTemplate == null;
            }
        }

        public override void Populate(AssignDaysPass item, Presentation.Interfaces.EntityEditState editState, Collection<AssignDaysPass> existingEntities)
        {
            // Base population runs first; the rest of the method fills in what is specific to this
            // pass type.
            base.Populate(item, editState, existingEntities);

            // populate extra info
            StrategicPassTemplate = item.PassTemplate as AssignDaysPassTemplate;
            // Missing attribute objects are created on the entity itself, so populating can change
            // the item that was passed in.
            if (item.CommonAttributes == null)
            {
                item.CommonAttributes = new Common.Core.Models.PassAttributes();
            }

            if (item.StrategicAttributes == null)
            {
                item.StrategicAttributes = new StrategicPassAttributes();
            }

            // The edit state is passed on so the child can fill its own values in the same mode.
            StrategicPassAttributesViewModel.Populate(item.CommonAttributes, item.StrategicAttributes, editState);

            // Reset after everything is loaded, so a freshly populated pass starts out as
            // unchanged.
            HasUnsavedChanges = false;
        }

        public override void PrepareItem(ref AssignDaysPass item)
        {
            // The base preparation runs before the pass-specific fields are written onto the item.
            base.PrepareItem(ref item);

            // attach pass template
            item.PassTemplate = StrategicPassTemplate;

            // copy pass template details into pass details if user wishes
            item.UpdatePassTemplate = UpdatePassTemplate;

            // prepare extra info
            if (item.CommonAttributes == null)
            {
                // Repeats the null guard from Populate, because the item prepared here may not be
                // the one that was populated.
                item.CommonAttributes = new Common.Core.Models.PassAttributes();
            }

            if (item.StrategicAttributes == null)
            {
                item.StrategicAttributes = new StrategicPassAttributes();
            }

            // Prepare runs first; the assignment below then sets BreakTemplates from the child's
            // break list, replacing whatever that property held. For example, three rows in the
            // list give an array of three pass break templates, and an empty list gives an empty
            // array rather than null.
            StrategicPassAttributesViewModel.Prepare(item.CommonAttributes, item.StrategicAttributes);
            item.CommonAttributes.BreakTemplates = StrategicPassAttributesViewModel.BreakTemplateDetailListViewModel.Items
                                                         .Select(b => b.ToPassBreakTemplate()).ToArray();
            // Once the item holds the current values, the view model again counts as unchanged.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Validates this instance.
        /// </summary>
        /// <returns></returns>
        public override ValidationResult Validate()
        {
            // Each check returns as soon as it fails, so only the first error reaches the user.
            // For example, if the routing goals are invalid, none of the later checks run.
            ValidationResult result = base.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            // The strategic child view models validate themselves before any single attribute
            // value is checked.
            result = StrategicPassAttributesViewModel.StrategicRoutingGoalsViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            result = StrategicPassAttributesViewModel.StrategicDailyTimeOverridesViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            result = StrategicPassAttributesViewModel.StrategicDailyLoadOverridesViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            // Each static attribute validator receives the child's current value and the UI
            // culture.
            result = PassAttributes.CommonAttributesAdjustStartEarlyValidator.Validate(
                StrategicPassAttributesViewModel.AdjustStartEarly, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesAdjustStartLateValidator.Validate(
                StrategicPassAttributesViewModel.AdjustStartLate, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result =
                PassAttributes.CommonAttributesMaxWaitTimePerStopValidator.Validate(
                    StrategicPassAttributesViewModel.MaxWaitTimePerStop, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result =
                PassAttributes.CommonAttributesMaximumRunTimeValidator.Validate(
                    StrategicPassAttributesViewModel.MaximumRunTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result =
                PassAttributes.CommonAttributesMaximumTravelTimeValidator.Validate(
                    StrategicPassAttributesViewModel.MaximumTravelTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result =
                PassAttributes.CommonAttributesPostRouteTimeValidator.Validate(
                    StrategicPassAttributesViewModel.PostRouteTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result =
                PassAttributes.CommonAttributesPreRouteTimeValidator.Validate(
                    StrategicPassAttributesViewModel.PreRouteTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result =
                PassAttributes.CommonAttributesPreferredRunTimeValidator.Validate(
                    StrategicPassAttributesViewModel.PreferredRunTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // A cross-field rule checked only after both run times have passed their own
            // validators. For example, a preferred run time greater than the maximum run time
            // fails here.
            if (StrategicPassAttributesViewModel.PreferredRunTime > StrategicPassAttributesViewModel.MaximumRunTime)
            {
                return new ValidationResult(false, ProjectResources.PreferredTimeCannotBeGreaterThanMaxTimeError);
            }

            result =
                PassAttributes.CommonAttributesMaxServiceStopsValidator.Validate(
                    StrategicPassAttributesViewModel.MaxServiceStops, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result =
                PassAttributes.CommonAttributesMinimumPercentOfPreferredTimeValidator.Validate(
                    StrategicPassAttributesViewModel.MinimumPercentOfPreferredTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result =
                PassAttributes.CommonAttributesRouteMinimumPercentOfCapacityValidator.Validate(
                    StrategicPassAttributesViewModel.RouteMinimumPercentOfCapacity, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result =
                PassAttributes.CommonAttributesRouteIdentifierSeedValidator.Validate(
                    StrategicPassAttributesViewModel.RouteIdentifierSeed, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // When waiting to make time windows, a maximum wait per stop must be present. Even a
            // value the validator accepts is rejected here if MaxWaitTimePerStop has no value.
            if (StrategicPassAttributesViewModel.WaitToMakeTimeWindows)
            {
                result =
                    PassAttributes.CommonAttributesMaxWaitTimePerStopValidator.Validate(
                        StrategicPassAttributesViewModel.MaxWaitTimePerStop, CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }

                if (!StrategicPassAttributesViewModel.MaxWaitTimePerStop.HasValue)
                {
                    return new ValidationResult(false, ProjectResources.WaitToMakeTimeWindowMaxError);
                }
            }

            // Reload options, multi-day options and then the three filter view models are
            // validated in that order.
            result = StrategicPassAttributesViewModel.ReloadOptionsViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            result = StrategicPassAttributesViewModel.MultiDayRoutingOptionsViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }


            result = StrategicPassAttributesViewModel.IncludeFiltersViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            result = StrategicPassAttributesViewModel.ExcludeFiltersViewModel.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            result = StrategicPassAttributesViewModel.AdvancedFiltersViewModel.ExpressionsViewModel.Validate();
            if (!result.IsValid)                                                 
            {                                                                    
                return result;                                                   
            }
            
            // Lookup text with no resolved CellSet means the typed text matched no cell set. Empty
            // text together with a null CellSet passes, so the cell set stays optional.
            if (StrategicPassAttributesViewModel.CellSet == null && !string.IsNullOrEmpty(StrategicPassAttributesViewModel.CellSetLookupText))
            {
                return new ValidationResult(false, string.Format(CoreResources.InvalidPropertyTitleFormat,
                                              CoreResources.CellSetEntityTitleSingular));
            }

            // Reached only when every check passed; this returns the result of the last successful
            // check.
            return result;
        }
    }
}
