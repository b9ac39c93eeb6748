/*
 * Holds the weighting factors of the daily routing goals for editing and derives CostImportance
 * from them: one minus the average of the factors that currently apply. Populate copies factors
 * from a DailyRoutingGoals object into the properties, and Prepare copies them back. Each setter
 * raises a change notification only when the value differs. The overridden OnPropertyChanged
 * raises CostImportance alongside every other notification, so bindings to it follow any factor or
 * flag edit. Three flags decide whether the time window, cell and route template factors count
 * toward CostImportance and whether their goals show a disabled tooltip.
 */
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using System.Windows.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class DailyRoutingGoalsViewModel : EditableViewModel, IRoutingGoalsViewModel
    {
        #region Private variables
        /// <summary>
        /// Populate and Prepare copy only the nine factors and UseAdvancedGoals; the three cost
        /// factor flags change only through their own properties.
        /// </summary>
        private double _basicGoalsMissedTimeWindowFactor;
        private double _basicGoalsRunTimeBalanceFactor;
        private double _cellBoundariesFactor;
        private double _missedTimeWindowEarlyFactor;
        private double _missedTimeWindowLateFactor;
        private double _preferredRunTimeFactor;
        private double _quantityBalanceFactor;
        private double _routeClusteringFactor;
        private double _runTimeBalanceFactor;
        private double _routeTemplateFactor;
        private bool _useAdvancedGoals;
        private bool _useTimeWindowInCostFactor;
        private bool _useCellsInCostFactor;
        private bool _useRouteTemplatesInCostFactor;
        #endregion

        #region Public properties

        /// <summary>
        /// Selects which factor list CostImportance averages: the advanced list when true, the
        /// basic list when false.
        /// </summary>
        public bool UseAdvancedGoals
        {
            get
            {
                return _useAdvancedGoals;
            }
            set
            {
                if (_useAdvancedGoals != value)
                {
                    _useAdvancedGoals = value;
                    OnPropertyChanged("UseAdvancedGoals");
                }
            }
        }

        /// <summary>
        /// Null while time windows count in the cost factor, so no tooltip shows; otherwise it
        /// returns the disabled-goal text from the resources. The setter of
        /// UseTimeWindowsInCostFactor raises this property's change.
        /// </summary>
        public string TimeWindowGoalsTooltip
        {
            get
            {
                if (UseTimeWindowsInCostFactor)
                    return null;
                return ProjectResources.TimeWindowGoalDisabledTooltip;
            }
        }

        public string CellGoalsTooltip
        {
            get
            {
                if (UseCellsInCostFactor)
                    return null;
                return ProjectResources.CellsGoalDisabledTooltip;
            }
        }

        public string RouteTemplateGoalsTooltip
        {
            get
            {
                if (UseRouteTemplatesInCostFactor)
                    return null;
                return ProjectResources.RouteTemplateDisabledTooltip;
            }
        }

        /// <summary>
        /// True when the user has purchased advanced routing goals, or when purchasable features
        /// are set to be shown anyway; Validate still rejects advanced goals in the second case.
        /// </summary>
        public bool ShowAdvancedRoutingGoals
        {
            get { return PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.AdvancedRoutingGoals) || PurchasableFeatureSettings.ShowPurchasableFeatures; }
        }

        /// <summary>
        /// Basic-mode factor, counted in CostImportance only when UseAdvancedGoals is false and
        /// time windows count in the cost factor.
        /// </summary>
        public double BasicGoalsMissedTimeWindowFactor
        {
            get
            {
                return _basicGoalsMissedTimeWindowFactor;
            }
            set
            {
                if (_basicGoalsMissedTimeWindowFactor != value)
                {
                    _basicGoalsMissedTimeWindowFactor = value;
                    OnPropertyChanged("BasicGoalsMissedTimeWindowFactor");
                }
            }
        }

        public double BasicGoalsRunTimeBalanceFactor
        {
            get
            {
                return _basicGoalsRunTimeBalanceFactor;
            }
            set
            {
                if (_basicGoalsRunTimeBalanceFactor != value)
                {
                    _basicGoalsRunTimeBalanceFactor = value;
                    OnPropertyChanged("BasicGoalsRunTimeBalanceFactor");
                }
            }
        }

        public double CellBoundariesFactor
        {
            get
            {
                return _cellBoundariesFactor;
            }
            set
            {
                if (_cellBoundariesFactor != value)
                {
                    _cellBoundariesFactor = value;
                    OnPropertyChanged("CellBoundariesFactor");
                }
            }
        }

        public double MissedTimeWindowEarlyFactor
        {
            get
            {
                return _missedTimeWindowEarlyFactor;
            }
            set
            {
                if (_missedTimeWindowEarlyFactor != value)
                {
                    _missedTimeWindowEarlyFactor = value;
                    OnPropertyChanged("MissedTimeWindowEarlyFactor");
                }
            }
        }

        public double MissedTimeWindowLateFactor
        {
            get
            {
                return _missedTimeWindowLateFactor;
            }
            set
            {
                if (_missedTimeWindowLateFactor != value)
                {
                    _missedTimeWindowLateFactor = value;
                    OnPropertyChanged("MissedTimeWindowLateFactor");
                }
            }
        }

        public double PreferredRunTimeFactor
        {
            get
            {
                return _preferredRunTimeFactor;
            }
            set
            {
                if (_preferredRunTimeFactor != value)
                {
                    _preferredRunTimeFactor = value;
                    OnPropertyChanged("PreferredRunTimeFactor");
                }
            }
        }

        public double QuantityBalanceFactor
        {
            get
            {
                return _quantityBalanceFactor;
            }
            set
            {
                if (_quantityBalanceFactor != value)
                {
                    _quantityBalanceFactor = value;
                    OnPropertyChanged("QuantityBalanceFactor");
                }
            }
        }

        public double RouteClusteringFactor
        {
            get
            {
                return _routeClusteringFactor;
            }
            set
            {
                if (_routeClusteringFactor != value)
                {
                    _routeClusteringFactor = value;
                    OnPropertyChanged("RouteClusteringFactor");
                }
            }
        }

        public double RunTimeBalanceFactor
        {
            get
            {
                return _runTimeBalanceFactor;
            }
            set
            {
                if (_runTimeBalanceFactor != value)
                {
                    _runTimeBalanceFactor = value;
                    OnPropertyChanged("RunTimeBalanceFactor");
                }
            }
        }

        public double RouteTemplateFactor
        {
            get
            {
                return _routeTemplateFactor;
            }
            set
            {
                if (_routeTemplateFactor != value)
                {
                    _routeTemplateFactor = value;
                    OnPropertyChanged("RouteTemplateFactor");
                }
            }
        }

        /// <summary>
        /// Also notifies TimeWindowGoalsTooltip, which depends on this flag; the cell and route
        /// template flags below do the same for their tooltips.
        /// </summary>
        public bool UseTimeWindowsInCostFactor
        {
            get
            {
                return _useTimeWindowInCostFactor;
            }
            set
            {
                if (_useTimeWindowInCostFactor != value)
                {
                    _useTimeWindowInCostFactor = value;
                    OnPropertyChanged("UseTimeWindowsInCostFactor");
                    OnPropertyChanged("TimeWindowGoalsTooltip");
                }
            }
        }

        public bool UseCellsInCostFactor
        {
            get
            {
                return _useCellsInCostFactor;
            }
            set
            {
                if (_useCellsInCostFactor != value)
                {
                    _useCellsInCostFactor = value;
                    OnPropertyChanged("UseCellsInCostFactor");
                    OnPropertyChanged("CellGoalsTooltip");
                }
            }
        }

        public bool UseRouteTemplatesInCostFactor
        {
            get
            {
                return _useRouteTemplatesInCostFactor;
            }
            set
            {
                if (_useRouteTemplatesInCostFactor != value)
                {
                    _useRouteTemplatesInCostFactor = value;
                    OnPropertyChanged("UseRouteTemplatesInCostFactor");
                    OnPropertyChanged("RouteTemplateGoalsTooltip");
                }
            }
        }

        /// <summary>
        /// Picks the advanced or basic factor list by UseAdvancedGoals and returns one minus their
        /// mean. For example, advanced goals with preferred run time 0.2, quantity balance 0.4,
        /// route clustering 0.6, run time balance 0.8 and no flags set give a sum of 2.0 over 4
        /// factors, so 1 - 0.5 = 0.5. Both lists hold at least one factor, so the count is never
        /// zero. The result drops below zero when the mean factor exceeds 1.
        /// </summary>
        public double CostImportance
        {
            get
            {
                var factors = _useAdvancedGoals ? advancedFactors : basicFactors;
                double factorSum = 0;
                foreach (var factor in factors)
                {
                    factorSum += factor;
                }
                return 1 - (factorSum / factors.Count);
            }
        }
        #endregion

        #region Protected overrides

        /// <summary>
        /// Raises CostImportance before the named property for every notification. The name check
        /// matters because the CostImportance notification comes back through this override and
        /// would otherwise recurse without end.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName)
        {
            if (propertyName != "CostImportance")
                OnPropertyChanged("CostImportance");
            base.OnPropertyChanged(propertyName);
        }

        #endregion

        #region Private properties
        /// <summary>
        /// Always holds the preferred run time, quantity balance, route clustering and run time
        /// balance factors. It adds both the early and late time window factors, the cell
        /// boundaries factor and the route template factor when the matching flag is on, so the
        /// count ranges from 4 to 8.
        /// </summary>
        private List<double> advancedFactors
        {
            get
            {
                var result = new List<double>()
                {
                    PreferredRunTimeFactor,
                    QuantityBalanceFactor,
                    RouteClusteringFactor,
                    RunTimeBalanceFactor,
                };
                if (UseTimeWindowsInCostFactor)
                {
                    result.Add(MissedTimeWindowEarlyFactor);
                    result.Add(MissedTimeWindowLateFactor);
                }
                if (UseCellsInCostFactor)
                {
                    result.Add(CellBoundariesFactor);
                }
                if (UseRouteTemplatesInCostFactor)
                {
                    result.Add(RouteTemplateFactor);
                }
                return result;
            }
        }

        /// <summary>
        /// Holds run time balance alone, plus the basic missed time window factor when time windows
        /// count; with values 0.3 and 0.5, CostImportance is 1 - 0.8 / 2 = 0.6.
        /// </summary>
        private List<double> basicFactors
        {
            get
            {
                var result = new List<double>()
                {
                    BasicGoalsRunTimeBalanceFactor
                };
                if (UseTimeWindowsInCostFactor)
                    result.Add(BasicGoalsMissedTimeWindowFactor);
                return result;
            }
        }
        #endregion

        #region Public members

        /// <summary>
        /// A null item leaves every property unchanged but still clears HasUnsavedChanges. Values
        /// are assigned one at a time, so each one that differs raises its own notification plus a
        /// CostImportance notification.
        /// </summary>
        public void Populate(DailyRoutingGoals item)
        {
            if (item != null)
            {
                BasicGoalsMissedTimeWindowFactor = item.BasicGoalsMissedTimeWindowFactor;
                BasicGoalsRunTimeBalanceFactor = item.BasicGoalsRunTimeBalanceFactor;
                CellBoundariesFactor = item.CellBoundariesFactor;
                MissedTimeWindowEarlyFactor = item.MissedTimeWindowEarlyFactor;
                MissedTimeWindowLateFactor = item.MissedTimeWindowLateFactor;
                PreferredRunTimeFactor = item.PreferredRunTimeFactor;
                QuantityBalanceFactor = item.QuantityBalanceFactor;
                RouteClusteringFactor = item.RouteClusteringFactor;
                RunTimeBalanceFactor = item.RunTimeBalanceFactor;
                UseAdvancedGoals = item.UseAdvancedGoals;
                RouteTemplateFactor = item.RouteTemplateFactor;
            }
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Writes the edited values onto an existing item, which must not be null, then clears
        /// HasUnsavedChanges.
        /// </summary>
        public void Prepare(DailyRoutingGoals item)
        {
            item.BasicGoalsMissedTimeWindowFactor = BasicGoalsMissedTimeWindowFactor;
            item.BasicGoalsRunTimeBalanceFactor = BasicGoalsRunTimeBalanceFactor;
            item.CellBoundariesFactor = CellBoundariesFactor;
            item.MissedTimeWindowEarlyFactor = MissedTimeWindowEarlyFactor;
            item.MissedTimeWindowLateFactor = MissedTimeWindowLateFactor;
            item.PreferredRunTimeFactor = PreferredRunTimeFactor;
            item.QuantityBalanceFactor = QuantityBalanceFactor;
            item.RouteClusteringFactor = RouteClusteringFactor;
            item.RunTimeBalanceFactor = RunTimeBalanceFactor;
            item.UseAdvancedGoals = UseAdvancedGoals;
            item.RouteTemplateFactor = RouteTemplateFactor;
            HasUnsavedChanges = false;
        }

        #endregion

        #region IValidatable Members

        /// <summary>
        /// Rejects advanced goals unless the user has purchased them, even when
        /// ShowAdvancedRoutingGoals displayed them because purchasable features are shown;
        /// otherwise the base validation decides.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (UseAdvancedGoals && !PurchasableFeaturesExExtensions.HasFlag(UserPermissions.Current.PurchasedFeaturesEx, PurchasableFeaturesEx.AdvancedRoutingGoals))
                return new ValidationResult(false, ProjectResources.AdvancedRoutingGoalsNotPurchasedMessage);

            return base.Validate();
        }

        #endregion
    }
}
