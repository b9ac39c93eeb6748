/*
 * Edits the per-pass attributes for a territory-creation pass, built on the shared strategic pass
 * attributes editor. Populate loads a PassAttributes entity into three mutually exclusive
 * size-consideration flags and a use-all-resources flag. Prepare writes those flags back; both
 * methods let the base class do its part first. The use-all-resources flag is coupled to the
 * routing goals child view model. Turning it off pins the two between-territory balance factors,
 * and turning it on restores them from the values on Item.Goals.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using System.Windows;
using ProjectResources = Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources.ProjectResources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    /// <summary>
    /// A base <see cref="IDialogViewModel" /> for editing <see cref="DomainEntity">DomainEntities</see> that
    /// expose <see cref="PassAttributes"/>.
    /// </summary>
    public class CreateTerritoriesPassAttributesViewModel : StrategicPassAttributesViewModel
    {
        #region Constructor

        /// <summary>
        /// Every dependency passes straight to the base class; this type adds only the four flags
        /// on top.
        /// </summary>
        public CreateTerritoriesPassAttributesViewModel(IUnityContainer container,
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
            MultiDayRoutingOptionsViewModel multiDayRoutingOptionsViewModel) :
            base(container, 
                customLogger,
                userMessageService,
                routingGoalsViewModel, 
                dailyTimeOverridesViewModel,
                dailyLoadOverridesViewModel,
                reloadOptionsViewModel,
                includeFiltersViewModel,
                excludeFiltersViewModel,
                advancedFiltersViewModel,
                breakTemplateDetailListViewModel,
                multiDayRoutingOptionsViewModel)
        {
            // The view model starts disabled, and this class never sets IsEnabled again.
            IsEnabled = false;
        }

        #endregion
        #region Members
        /// <summary>
        /// Backing fields for the size-consideration flags. The setters keep at most one of them
        /// true, but Populate writes these fields directly.
        /// </summary>
        private bool _consider1;

        private bool _consider2;

        private bool _consider3;

        /// <summary>
        /// Gets or sets flag indicating whether all resources will be used for every territory
        /// </summary>
        private bool _shouldUseAllResources;
        #endregion
        #region Properties

        /// <summary>
        /// Setting Consider1 to true clears Consider2 and Consider3 through their setters, so each
        /// of them raises its own change notification. Setting it to false leaves the others alone,
        /// so all three can end up false. Consider2 and Consider3 follow the same rule.
        /// </summary>
        public bool Consider1
        { 
            get 
            { 
                return _consider1; 
            } 
            set 
            {
                if (_consider1 != value)
                {
                    _consider1 = value;
                    // For example, with Consider2 true, setting Consider1 to true sets Consider2
                    // false. That setter's own check then sees false and does not call back into
                    // Consider1, so the calls do not loop.
                    if (_consider1)
                    {
                        Consider2 = false;
                        Consider3 = false;
                    }
                    // Raised after the others are cleared, so bindings get the Consider2 and
                    // Consider3 notifications before the Consider1 one.
                    OnPropertyChanged("Consider1");
                }
            }
        }

        public bool Consider2
        {
            get
            {
                return _consider2;
            }
            set
            {
                if (_consider2 != value)
                {
                    _consider2 = value;
                    if (_consider2)
                    {
                        Consider1 = false;
                        Consider3 = false;
                    }
                    OnPropertyChanged("Consider2");
                }
            }
        }

        public bool Consider3
        {
            get
            {
                return _consider3;
            }
            set
            {
                if (_consider3 != value)
                {
                    _consider3 = value;
                    if (_consider3)
                    {
                        Consider1 = false;
                        Consider2 = false;
                    }
                    OnPropertyChanged("Consider3");
                }
            }
        }

        public bool ShouldUseAllResources
        {
            get
            {
                return _shouldUseAllResources;
            }
            set
            {
                if (_shouldUseAllResources != value)
                {
                    _shouldUseAllResources = value;
                    // The balance factors are adjusted before the notification, so anything
                    // observing ShouldUseAllResources already sees the updated routing goals.
                    SetResourceDependentFactors(_shouldUseAllResources);
                    OnPropertyChanged("ShouldUseAllResources");
                }
            }
        }

        #endregion
        #region Methods
        public override void Populate(PassAttributes item, StrategicPassAttributes strategicPassAttributes, EntityEditState editState)
        {
            base.Populate(item, strategicPassAttributes, editState);
            // New entities always start with all resources in use, while existing ones keep their
            // stored choice. The setter only acts on a change, so it may skip the balance factors
            // here.
            ShouldUseAllResources = editState == EntityEditState.New || item.ShouldUseAllResources;
            // Needed because the setter above skips SetResourceDependentFactors when the loaded
            // value equals the current one.
            InitailizeBalanceFactors(ShouldUseAllResources);
            // Stored flags are copied through the fields as they are, bypassing the exclusivity
            // rule and raising no notifications. When all three stored flags are false, Consider1
            // is set true as the default.
            if (item.ConsiderSize1 || item.ConsiderSize2 || item.ConsiderSize3)
            {
                _consider1 = item.ConsiderSize1;
                _consider2 = item.ConsiderSize2;
                _consider3 = item.ConsiderSize3;
            }
            else
            {
                _consider1 = true;
            }
        }

        /// <summary>
        /// Copies the three flags and the resource flag onto the entity after the base class has
        /// written its own part.
        /// </summary>
        public override void Prepare(PassAttributes item, StrategicPassAttributes passAttributes)
        {
            base.Prepare(item, passAttributes);

            item.ShouldUseAllResources = ShouldUseAllResources;
            item.ConsiderSize1 = this.Consider1;
            item.ConsiderSize2 = this.Consider2;
            item.ConsiderSize3 = this.Consider3;
        }

        /// <summary>
        /// Sets the resource dependent factors.
        /// </summary>
        /// <param name="shouldUseAllResources">if set to <c>true</c> [should use all resources].</param>
        private void SetResourceDependentFactors(bool shouldUseAllResources)
        {
            // When not all resources are used, the capacity factor is forced to 1 and the load
            // factor to 0, overwriting any values edited in the routing goals.
            if (!shouldUseAllResources)
            {
                //Let the production logic cause the resources to be equally distributed
                StrategicRoutingGoalsViewModel.BalanceCapacityUtilizationBetweenTerritoriesFactor = 1;
                //This causes the resources to be constrained to the territory.
                StrategicRoutingGoalsViewModel.BalanceLoadBetweenTerritoriesFactors = 0;
            }
            else
            {
                // Switching back restores both factors from the values stored on Item.Goals, not
                // from edits made while the flag was off.
                StrategicRoutingGoalsViewModel.BalanceCapacityUtilizationBetweenTerritoriesFactor = Item.Goals.BalanceCapacityUtilizationBetweenTerritoriesFactor;
                StrategicRoutingGoalsViewModel.BalanceLoadBetweenTerritoriesFactors = Item.Goals.BalanceLoadBetweenTerritoriesFactors;
            }
        }

        /// <summary>
        /// Initailizes the balance factors.
        /// </summary>
        /// <param name="shouldUseAllResources">if set to <c>true</c> [should use all resources].</param>
        private void InitailizeBalanceFactors(bool shouldUseAllResources)
        {
            // Runs the same factor logic as the setter, whether or not the flag changed. It then
            // resets the routing goals' unsaved-changes flag, so the values written during loading
            // do not count as edits.
            SetResourceDependentFactors(shouldUseAllResources);
            StrategicRoutingGoalsViewModel.HasUnsavedChanges = false;
        }
        #endregion
    }
}
