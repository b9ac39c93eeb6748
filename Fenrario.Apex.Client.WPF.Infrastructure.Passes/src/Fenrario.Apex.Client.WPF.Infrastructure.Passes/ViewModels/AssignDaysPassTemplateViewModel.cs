/*
 * Edits an assign-days pass template by handing its common and strategic pass attributes to a
 * child StrategicPassAttributesViewModel. Populate loads the template into the child, and
 * PrepareItem writes the child's values back into the template. Both methods first create any
 * missing attribute objects on the template, and both end by clearing HasUnsavedChanges, so
 * loading or saving is not itself reported as an edit. Validate runs a fixed sequence of checks
 * against the child and its nested view models and returns the first failing result.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows.Controls;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using CoreResources = Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    /// <summary>
    /// Representation of a <see cref="AssignDaysPassTemplate"/> for use as input to <see cref="Controls.PassTemplateEditView" />.
    /// </summary>
    public class AssignDaysPassTemplateViewModel : PassTemplateViewModel<AssignDaysPassTemplate>
    {
        /// <summary>
        /// Populate, PrepareItem and Validate all read this property. Only the instance given to
        /// the constructor is passed to AddChild, so assigning a different instance later skips
        /// that registration.
        /// </summary>
        public StrategicPassAttributesViewModel StrategicPassAttributesViewModel { get; set; }

        public AssignDaysPassTemplateViewModel(IUserMessageService userMessageService, ICustomLogger logger, StrategicPassAttributesViewModel passAttributesViewModel)
            : base(userMessageService, logger)
        {
            StrategicPassAttributesViewModel = passAttributesViewModel;

            AddChild(passAttributesViewModel);
        }

        /// <summary>
        /// Calls the base first, then fills in null CommonAttributes or StrategicAttributes on the
        /// passed item itself. The child therefore always receives non-null attribute objects, and
        /// a template loaded without attributes leaves here holding empty ones.
        /// </summary>
        public override void Populate(AssignDaysPassTemplate item, EntityEditState editState, Collection<AssignDaysPassTemplate> existingEntities)
        {
            base.Populate(item, editState, existingEntities);

            if (item.CommonAttributes == null)
            {
                item.CommonAttributes = new PassAttributes();
            }

            if (item.StrategicAttributes == null)
            {
                item.StrategicAttributes = new StrategicPassAttributes();
            }

            StrategicPassAttributesViewModel.Populate(item.CommonAttributes, item.StrategicAttributes, editState);

            // Cleared after the child has been populated, so the freshly loaded state reads as
            // unchanged whatever the earlier calls set the flag to.
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Writes the edited values back into the item. It repeats the null guards from Populate
        /// because the item reaching here may not be the one that was populated.
        /// </summary>
        public override void PrepareItem(ref AssignDaysPassTemplate item)
        {
            base.PrepareItem(ref item);

            if (item.CommonAttributes == null)
            {
                item.CommonAttributes = new PassAttributes();
            }

            if (item.StrategicAttributes == null)
            {
                item.StrategicAttributes = new StrategicPassAttributes();
            }

            StrategicPassAttributesViewModel.Prepare(item.CommonAttributes, item.StrategicAttributes);

            // Rebuilds BreakTemplates as a new array from the child's break list, replacing any
            // earlier value, including one set by Prepare. An empty list gives an empty array, not
            // null.
            item.CommonAttributes.BreakTemplates = StrategicPassAttributesViewModel.BreakTemplateDetailListViewModel.Items.Select(b => b.ToPassTemplateBreakTemplate()).ToArray();

            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Checks run in this order and the first failure is returned. Reordering them changes
        /// which message the user sees when several fields are invalid at once.
        /// </summary>
        public override ValidationResult Validate()
        {
            var result = base.Validate();
            if (!result.IsValid)
            {
                return result;
            }

            // The nested daily goal, time and load override view models are checked before the
            // cross-check below compares their entries with the base run times.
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

            // Runs only when exactly one kind of daily time override is enabled; with both or
            // neither enabled there is no cross-check here. For example, with MaximumRunTime 480
            // and a preferred override of 500, this check fails.
            if (StrategicPassAttributesViewModel.StrategicDailyTimeOverridesViewModel.DailyPreferredTimeOverridesEnabled && !StrategicPassAttributesViewModel.StrategicDailyTimeOverridesViewModel.DailyMaxRunTimeOverridesEnabled)
            {
                if (StrategicPassAttributesViewModel.StrategicDailyTimeOverridesViewModel.DailyPreferredTimeOverrideViewModels.Any(vm => (vm.DurationOverride != null) && vm.DurationOverride > StrategicPassAttributesViewModel.MaximumRunTime))
                {
                    return new ValidationResult(false, string.Format(ProjectResources.DailyTimeOverridesValidationCaption, ProjectResources.PreferredTimeCannotBeGreaterThanMaxTimeError));
                }
            }
            else if (!StrategicPassAttributesViewModel.StrategicDailyTimeOverridesViewModel.DailyPreferredTimeOverridesEnabled && StrategicPassAttributesViewModel.StrategicDailyTimeOverridesViewModel.DailyMaxRunTimeOverridesEnabled)
            {
                // Mirror case: a daily maximum override may not fall below the base preferred
                // time. For example, with PreferredRunTime 300 and a maximum override of 240, this
                // check fails. It uses the same message and caption as the branch above.
                if (StrategicPassAttributesViewModel.StrategicDailyTimeOverridesViewModel.DailyMaxRunTimeOverrideViewModels.Any(vm => (vm.DurationOverride != null) && vm.DurationOverride < StrategicPassAttributesViewModel.PreferredRunTime))
                {
                    return new ValidationResult(false, string.Format(ProjectResources.DailyTimeOverridesValidationCaption, ProjectResources.PreferredTimeCannotBeGreaterThanMaxTimeError));
                }
            }

            // Each common attribute is checked by a static validator on PassAttributes, using the
            // current UI culture.
            result = PassAttributes.CommonAttributesAdjustStartEarlyValidator.Validate(StrategicPassAttributesViewModel.AdjustStartEarly, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesAdjustStartLateValidator.Validate(StrategicPassAttributesViewModel.AdjustStartLate, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesMaxWaitTimePerStopValidator.Validate(StrategicPassAttributesViewModel.MaxWaitTimePerStop, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesMaximumRunTimeValidator.Validate(StrategicPassAttributesViewModel.MaximumRunTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesMaximumTravelTimeValidator.Validate(StrategicPassAttributesViewModel.MaximumTravelTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesPostRouteTimeValidator.Validate(StrategicPassAttributesViewModel.PostRouteTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesPreRouteTimeValidator.Validate(StrategicPassAttributesViewModel.PreRouteTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesPreferredRunTimeValidator.Validate(StrategicPassAttributesViewModel.PreferredRunTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // Compares the base values only after both run times have passed their own validators,
            // so a malformed value reports its own error first.
            if (StrategicPassAttributesViewModel.PreferredRunTime > StrategicPassAttributesViewModel.MaximumRunTime)
            {
                return new ValidationResult(false, ProjectResources.PreferredTimeCannotBeGreaterThanMaxTimeError);
            }

            result = PassAttributes.CommonAttributesMaxServiceStopsValidator.Validate(StrategicPassAttributesViewModel.MaxServiceStops, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesMinimumPercentOfPreferredTimeValidator.Validate(StrategicPassAttributesViewModel.MinimumPercentOfPreferredTime, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesRouteMinimumPercentOfCapacityValidator.Validate(StrategicPassAttributesViewModel.RouteMinimumPercentOfCapacity, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = PassAttributes.CommonAttributesRouteIdentifierSeedValidator.Validate(StrategicPassAttributesViewModel.RouteIdentifierSeed, CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // When waiting for time windows is on, a maximum wait per stop becomes required, so a
            // null value fails here even though the earlier check accepted it.
            if (StrategicPassAttributesViewModel.WaitToMakeTimeWindows)
            {
                result = PassAttributes.CommonAttributesMaxWaitTimePerStopValidator.Validate(StrategicPassAttributesViewModel.MaxWaitTimePerStop, CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }

                if (StrategicPassAttributesViewModel.MaxWaitTimePerStop == null)
                {
                    return new ValidationResult(false, ProjectResources.WaitToMakeTimeWindowMaxError);
                }
            }

            // Checks the remaining nested option and filter view models last, in this order.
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

            // Fails when lookup text was entered but no cell set was resolved from it. A null
            // CellSet with empty lookup text passes, so the cell set stays optional.
            if ((StrategicPassAttributesViewModel.CellSet == null) && (!string.IsNullOrEmpty(StrategicPassAttributesViewModel.CellSetLookupText)))
            {
                return new ValidationResult(false, string.Format(CoreResources.ProjectResources.InvalidPropertyTitleFormat, CoreResources.ProjectResources.CellSetEntityTitleSingular));
            }

            // Reaching here means every check passed, so this returns the valid result of the
            // expressions check.
            return result;
        }
    }
}
