/*
 * Edits several recurring orders at once. It uses one descriptor list, resolved from the service
 * locator, for the custom properties, and bounds two integer fields by the session's cycle length.
 * Validate first resets the upper limits of both validators from the copy's session, so the limits
 * follow whichever session the current copy belongs to. Populate only swaps the item in as the
 * model copy.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Microsoft.Practices.ServiceLocation;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Globalization;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class RecurringOrderMassEditViewModel : EntityMassEditViewModel<RecurringOrder>
    {
        #region Private Static Fields

        /// <summary>
        /// Resolved once in the static constructor and shared by every instance; the as cast leaves
        /// it null if the registered list is of another type.
        /// </summary>
        private static RecurringOrderPropertyDescriptorList _recurringOrderPropertyDescriptorList;

        #endregion

        #region Protected Fields

        protected IntegerValidationRule AnchorWeeksRangeValidator;

        /// <summary>
        /// Because this is static, the MaxValue written in Validate is shared by all instances and
        /// keeps the last session's value until the next Validate.
        /// </summary>
        public static IntegerValidationRule PreviousWeekValidator;

        #endregion

        #region Protected Methods

        protected override void InitializeCustomPropertiesViewModel(EntityPropertyDescriptorList<RecurringOrder> descriptor)
        {
            // Gives the base the shared static list, not the descriptor passed in.
            base.InitializeCustomPropertiesViewModel(_recurringOrderPropertyDescriptorList);
        }

        #endregion

        #region Entity ViewModel Overrides

        /// <summary>
        /// Validates the anchor weeks range and the previous week against the session's cycle length.
        /// </summary>
        /// <returns>The first failing validation result, or the base result.</returns>
        public override ValidationResult Validate()
        {
            // Example: a session with 4 time units allows an anchor range up to 3 and a previous
            // week up to 4, with a minimum of 0 on both.
            var cycleWeeksLast = ModelCopy.Session.NumberOfTimeUnits;
            AnchorWeeksRangeValidator.MaxValue = cycleWeeksLast - 1;
            PreviousWeekValidator.MaxValue = cycleWeeksLast;

            // The anchor range is checked only when anchor weeks are in use, and its first failure
            // is returned before the previous week or base checks run.
            if (ModelCopy.ShouldUseAnchorWeeks)
            {
                ValidationResult validationResult = AnchorWeeksRangeValidator.Validate(
                    ModelCopy.AnchorWeeksRange, CultureInfo.CurrentUICulture);

                if (!validationResult.IsValid)
                {
                    return validationResult;
                }
            }

            // A previous week of 0 skips this check, so only non-zero values are bounded by the
            // cycle.
            if (ModelCopy.PreviousWeek != 0)
            {
                ValidationResult validationResult = PreviousWeekValidator.Validate(
                    ModelCopy.PreviousWeek, CultureInfo.CurrentUICulture);

                if (!validationResult.IsValid)
                {
                    return validationResult;
                }
            }

            return base.Validate();
        }

        public override void Populate(RecurringOrder item, EntityEditState editState, Collection<RecurringOrder> existingEntities = null)
        {
            // Assigns the item itself as the model copy without calling the base, so the edit
            // state and existing entities are not used.
            ModelCopy = item;
        }

        #endregion

        #region Constructor

        public RecurringOrderMassEditViewModel(RecurringOrderPropertyDescriptorList descriptorList)
            : base(descriptorList)
        {
            // Only the minimum is fixed here; the maximum is set on each Validate call from the
            // session's cycle length.
            AnchorWeeksRangeValidator = new IntegerValidationRule { ValidatedProperty = ProjectResources.AnchorWeeksRangeTitle, MinValue = 0 };
        }

        static RecurringOrderMassEditViewModel()
        {
            _recurringOrderPropertyDescriptorList
                = ServiceLocator.Current.GetInstance<EntityPropertyDescriptorList<RecurringOrder>>()
                    as RecurringOrderPropertyDescriptorList;

            // Its first upper limit is the global cycle-weeks maximum, until a Validate call
            // replaces it with a session's limit.
            PreviousWeekValidator = new IntegerValidationRule
            {
                ValidatedProperty = ProjectResources.PreviousWeekTitle,
                MinValue = 0,
                MaxValue = StrategicRoutingSession.CycleWeeksMaximum
            };
        }

        #endregion
    }
}
