/*
 * Holds the strategic routing goal weights for editing as two groups of double factors: one for
 * route-level goals and one for territory-level goals. Each factor is a property that raises a
 * change notification. Populate copies the factors from a StrategicRoutingGoals model and Prepare
 * copies them back, each ending by clearing HasUnsavedChanges. From each group the view model
 * derives an importance value, one minus the mean of that group's factors. Every factor setter
 * raises a change for its own group's importance only. UseTimeWindowsInCostFactor decides whether
 * the two missed-time-window factors join the route group and whether the time-window tooltip text
 * is shown.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources;
using System.Collections.Generic;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
  public class StrategicRoutingGoalsViewModel : EditableViewModel, IRoutingGoalsViewModel
  {
    /// <summary>
    /// Backing field for UseTimeWindowsInCostFactor.
    /// </summary>
    private bool _useTimeWindowInCostFactor;

    public string TimeWindowGoalsTooltip
    {
      get
      {
        // Returns null, so no tooltip, while time windows count toward the cost; otherwise it
        // returns the resource text for disabled time-window goals. UseTimeWindowsInCostFactor
        // raises this property's change whenever it flips.
        return UseTimeWindowsInCostFactor ? null : ProjectResources.TimeWindowGoalDisabledTooltip;
      }
    }

    public double RouteBasedCostImportance
    {
      get
      {
        // The list is built fresh on each read, so it reflects the current factors and the current
        // time-window flag.
        var routeBasedFactors = RouteBasedFactors;
        double sum = 0;
        foreach (var value in routeBasedFactors)
        {
          sum += value;
        }

        // The route list has seven factors, or nine with time windows on, so Count is never zero.
        // Example: seven factors of 0.5 with time windows off sum to 3.5, giving a mean of 0.5 and
        // an importance of 0.5. Turning time windows on with both missed-window factors at 1.0
        // gives 5.5 over 9, so the importance is about 0.39.
        return 1 - (sum / routeBasedFactors.Count);
      }
    }

    public double TerritoryBasedCostImportance
    {
      get
      {
        var territoryBasedFactors = TerritoryBasedFactors;
        double sum = 0;
        foreach (var value in territoryBasedFactors)
        {
          sum += value;
        }

        // Same formula over the seven territory factors: all at 0.2 sum to 1.4, the mean is 0.2
        // and the importance is 0.8. Nothing here limits the factor range, so a mean above 1
        // yields a negative importance.
        return 1 - (sum / territoryBasedFactors.Count);
      }
    }
    #region Factors

    #region Missed Time Windows

    private double _missedTimeWindowEarlyFactor;

    /// <summary>
    /// The setters in this region raise RouteBasedCostImportance even while
    /// UseTimeWindowsInCostFactor is false and these factors are left out of the mean. The
    /// importance value is then unchanged, but the notification is still raised.
    /// </summary>
    public double MissedTimeWindowEarlyFactor
    {
      get
      {
        return _missedTimeWindowEarlyFactor;
      }

      set
      {
        // This is an exact double comparison. Only a different value is stored and notified, so
        // reassigning the same value, as Populate may do, raises nothing.
        if (_missedTimeWindowEarlyFactor != value)
        {
          _missedTimeWindowEarlyFactor = value;
          OnPropertyChanged("MissedTimeWindowEarlyFactor");
          RouteBasedCostImportancePropertyChanged();
        }
      }
    }

    private double _missedTimeWindowLateFactor;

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
          RouteBasedCostImportancePropertyChanged();
        }
      }
    }

    #endregion

    #region Route Clustering
    private double _routeClusteringFactor;

    /// <summary>
    /// Always part of the route group, whatever the time-window flag is.
    /// </summary>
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
          RouteBasedCostImportancePropertyChanged();
        }
      }
    }
    #endregion

    #region Run Time
    private double _preferredRunTimeFactor;

    /// <summary>
    /// Counts toward route importance in the same way as the clustering factor above.
    /// </summary>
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
          RouteBasedCostImportancePropertyChanged();
        }
      }
    }
    #endregion

    #region Within Territory Anchor Factors

    /// <summary>
    /// The within-territory balance factors feed RouteBasedCostImportance, not the territory
    /// importance, matching where RouteBasedFactors lists them.
    /// </summary>
    private double _balanceLoadWithinTerritoriesFactor;

    public double BalanceLoadWithinTerritoriesFactor
    {
      get
      {
        return _balanceLoadWithinTerritoriesFactor;
      }

      set
      {
        if (_balanceLoadWithinTerritoriesFactor != value)
        {
          _balanceLoadWithinTerritoriesFactor = value;
          OnPropertyChanged("BalanceLoadWithinTerritoriesFactor");
          RouteBasedCostImportancePropertyChanged();
        }
      }
    }

    private double _balanceCapacityUtilizationWithinTerritoriesFactor;

    public double BalanceCapacityUtilizationWithinTerritoriesFactor
    {
      get
      {
        return _balanceCapacityUtilizationWithinTerritoriesFactor;
      }

      set
      {
        if (_balanceCapacityUtilizationWithinTerritoriesFactor != value)
        {
          _balanceCapacityUtilizationWithinTerritoriesFactor = value;
          OnPropertyChanged("BalanceCapacityUtilizationWithinTerritoriesFactor");
          RouteBasedCostImportancePropertyChanged();
        }
      }
    }

    private double _balanceServiceTimeWithinTerritoriesFactor;

    public double BalanceServiceTimeWithinTerritoriesFactor
    {
      get
      {
        return _balanceServiceTimeWithinTerritoriesFactor;
      }

      set
      {
        if (_balanceServiceTimeWithinTerritoriesFactor != value)
        {
          _balanceServiceTimeWithinTerritoriesFactor = value;
          OnPropertyChanged("BalanceServiceTimeWithinTerritoriesFactor");
          RouteBasedCostImportancePropertyChanged();
        }
      }
    }

    private double _balanceNumberOfStopsWithinTerritoriesFactor;

    public double BalanceNumberOfStopsWithinTerritoriesFactor
    {
      get
      {
        return _balanceNumberOfStopsWithinTerritoriesFactor;
      }

      set
      {
        if (_balanceNumberOfStopsWithinTerritoriesFactor != value)
        {
          _balanceNumberOfStopsWithinTerritoriesFactor = value;
          OnPropertyChanged("BalanceNumberOfStopsWithinTerritoriesFactor");
          RouteBasedCostImportancePropertyChanged();
        }
      }
    }

    private double _balanceRunTimeWithinTerritoriesFactor;

    public double BalanceRunTimeWithinTerritoriesFactor
    {
      get
      {
        return _balanceRunTimeWithinTerritoriesFactor;
      }

      set
      {
        if (_balanceRunTimeWithinTerritoriesFactor != value)
        {
          _balanceRunTimeWithinTerritoriesFactor = value;
          OnPropertyChanged("BalanceRunTimeWithinTerritoriesFactor");
          RouteBasedCostImportancePropertyChanged();
        }
      }
    }
    #endregion

    #region Territory Clustering
    /// <summary>
    /// Territory clustering and the between-territory factors below feed
    /// TerritoryBasedCostImportance only.
    /// </summary>
    private double _clusteredTerritoriesFactor;

    public double ClusteredTerritoriesFactor
    {
      get
      {
        return _clusteredTerritoriesFactor;
      }

      set
      {
        if (_clusteredTerritoriesFactor != value)
        {
          _clusteredTerritoriesFactor = value;
          OnPropertyChanged("ClusteredTerritoriesFactor");
          TerritoryBasedCostImportancePropertyChanged();
        }
      }
    }
    #endregion

    #region Between Territory Anchor Factors

    private double _balanceLoadBetweenTerritoriesFactors;

    public double BalanceLoadBetweenTerritoriesFactors
    {
      get
      {
        return _balanceLoadBetweenTerritoriesFactors;
      }

      set
      {
        if (_balanceLoadBetweenTerritoriesFactors != value)
        {
          _balanceLoadBetweenTerritoriesFactors = value;
          OnPropertyChanged("BalanceLoadBetweenTerritoriesFactors");
          TerritoryBasedCostImportancePropertyChanged();
        }
      }
    }

    private double _balanceCapacityUtilizationBetweenTerritoriesFactor;

    public double BalanceCapacityUtilizationBetweenTerritoriesFactor
    {
      get
      {
        return _balanceCapacityUtilizationBetweenTerritoriesFactor;
      }

      set
      {
        if (_balanceCapacityUtilizationBetweenTerritoriesFactor != value)
        {
          _balanceCapacityUtilizationBetweenTerritoriesFactor = value;
          OnPropertyChanged("BalanceCapacityUtilizationBetweenTerritoriesFactor");
          TerritoryBasedCostImportancePropertyChanged();
        }
      }
    }

    private double _balanceServiceTimeBetweenTerritoriesFactor;

    public double BalanceServiceTimeBetweenTerritoriesFactor
    {
      get
      {
        return _balanceServiceTimeBetweenTerritoriesFactor;
      }

      set
      {
        if (_balanceServiceTimeBetweenTerritoriesFactor != value)
        {
          _balanceServiceTimeBetweenTerritoriesFactor = value;
          OnPropertyChanged("BalanceServiceTimeBetweenTerritoriesFactor");
          TerritoryBasedCostImportancePropertyChanged();
        }
      }
    }

    private double _balanceNumberOfStopBetweenTerritoriesFactor;

    public double BalanceNumberOfStopBetweenTerritoriesFactor
    {
      get
      {
        return _balanceNumberOfStopBetweenTerritoriesFactor;
      }

      set
      {
        if (_balanceNumberOfStopBetweenTerritoriesFactor != value)
        {
          _balanceNumberOfStopBetweenTerritoriesFactor = value;
          OnPropertyChanged("BalanceNumberOfStopBetweenTerritoriesFactor");
          TerritoryBasedCostImportancePropertyChanged();
        }
      }
    }

    private double _balanceRunTimeBetweenTerritoriesFactor;

    public double BalanceRunTimeBetweenTerritoriesFactor
    {
      get
      {
        return _balanceRunTimeBetweenTerritoriesFactor;
      }

      set
      {
        if (_balanceRunTimeBetweenTerritoriesFactor != value)
        {
          _balanceRunTimeBetweenTerritoriesFactor = value;
          OnPropertyChanged("BalanceRunTimeBetweenTerritoriesFactor");
          TerritoryBasedCostImportancePropertyChanged();
        }
      }
    }

    private double _balanceNumberOfOrderGroupsBetweenTerritoriesFactor;

    public double BalanceNumberOfOrderGroupsBetweenTerritoriesFactor
    {
      get
      {
        return _balanceNumberOfOrderGroupsBetweenTerritoriesFactor;
      }

      set
      {
        if (_balanceNumberOfOrderGroupsBetweenTerritoriesFactor != value)
        {
          _balanceNumberOfOrderGroupsBetweenTerritoriesFactor = value;
          OnPropertyChanged("BalanceNumberOfOrderGroupsBetweenTerritoriesFactor");
          TerritoryBasedCostImportancePropertyChanged();
        }
      }
    }
    #endregion
    #endregion

    //These notifications need to be broken out so that we don't recalc route/territory cost factors unnecessarily.
    private void RouteBasedCostImportancePropertyChanged()
    {
      OnPropertyChanged("RouteBasedCostImportance");
    }

    private void TerritoryBasedCostImportancePropertyChanged()
    {
      OnPropertyChanged("TerritoryBasedCostImportance");
    }

    /// <summary>
    /// The order of entries does not affect the mean. The two missed-time-window factors are
    /// appended only when UseTimeWindowsInCostFactor is true, which is why toggling that flag
    /// shifts the route importance.
    /// </summary>
    private List<double> RouteBasedFactors
    {
      get
      {
        List<double> factors = new List<double>
        {
          RouteClusteringFactor,
          PreferredRunTimeFactor,

          BalanceLoadWithinTerritoriesFactor,

          BalanceCapacityUtilizationWithinTerritoriesFactor,

          BalanceServiceTimeWithinTerritoriesFactor,

          BalanceNumberOfStopsWithinTerritoriesFactor,

          BalanceRunTimeWithinTerritoriesFactor,
        };
        if (UseTimeWindowsInCostFactor)
        {
          factors.Add(MissedTimeWindowEarlyFactor);
          factors.Add(MissedTimeWindowLateFactor);
        }

        return factors;
      }
    }

    /// <summary>
    /// Always exactly seven entries; no flag changes this group.
    /// </summary>
    private List<double> TerritoryBasedFactors
    {
      get
      {
        List<double> factors = new List<double>
        {
          ClusteredTerritoriesFactor,

          BalanceLoadBetweenTerritoriesFactors,

          BalanceCapacityUtilizationBetweenTerritoriesFactor,

          BalanceServiceTimeBetweenTerritoriesFactor,

          BalanceNumberOfStopBetweenTerritoriesFactor,

          BalanceRunTimeBetweenTerritoriesFactor,

          BalanceNumberOfOrderGroupsBetweenTerritoriesFactor
        };

        return factors;
      }
    }

    public bool UseTimeWindowsInCostFactor
    {
      get { return _useTimeWindowInCostFactor; }
      set
      {
        if (_useTimeWindowInCostFactor != value)
        {
          _useTimeWindowInCostFactor = value;
          // Flipping the flag changes the length of the route list and the tooltip text, so both
          // dependent properties are notified along with the flag itself.
          OnPropertyChanged("UseTimeWindowsInCostFactor");
          OnPropertyChanged("TimeWindowGoalsTooltip");
          RouteBasedCostImportancePropertyChanged();
        }
      }
    }

    /// <summary>
    /// Always reports false; any value assigned to it is discarded.
    /// </summary>
    public bool UseCellsInCostFactor
    {
      get { return false; }
      set { }
    }
    #region Populate/Save
    /// <summary>
    /// A null item leaves every factor at its current value, yet HasUnsavedChanges is still
    /// cleared. Each assignment goes through its setter, so changed values raise their own
    /// notification and their group's importance notification. UseTimeWindowsInCostFactor is not
    /// read from item here and keeps the value it already had.
    /// </summary>
    public void Populate(StrategicRoutingGoals item)
    {
      if (item != null)
      {
        // The missed-time-window factors are loaded whatever the flag is, so they already hold
        // their values if time windows are turned on later.
        MissedTimeWindowEarlyFactor = item.MissedTimeWindowEarlyFactor;
        MissedTimeWindowLateFactor = item.MissedTimeWindowLateFactor;

        RouteClusteringFactor = item.RouteClusteringFactor;
        PreferredRunTimeFactor = item.PreferredRunTimeFactor;

        ClusteredTerritoriesFactor = item.ClusteredTerritoriesFactor;

        BalanceLoadBetweenTerritoriesFactors = item.BalanceLoadBetweenTerritoriesFactors;

        BalanceCapacityUtilizationBetweenTerritoriesFactor = item.BalanceCapacityUtilizationBetweenTerritoriesFactor;

        BalanceServiceTimeBetweenTerritoriesFactor = item.BalanceServiceTimeBetweenTerritoriesFactor;

        BalanceNumberOfStopBetweenTerritoriesFactor = item.BalanceNumberOfStopBetweenTerritoriesFactor;

        BalanceRunTimeBetweenTerritoriesFactor = item.BalanceRunTimeBetweenTerritoriesFactor;

        BalanceNumberOfOrderGroupsBetweenTerritoriesFactor =
            item.BalanceNumberOfOrderGroupsBetweenTerritoriesFactor;

        BalanceLoadWithinTerritoriesFactor = item.BalanceLoadWithinTerritoriesFactor;

        BalanceCapacityUtilizationWithinTerritoriesFactor =
            item.BalanceCapacityUtilizationWithinTerritoriesFactor;

        BalanceServiceTimeWithinTerritoriesFactor = item.BalanceServiceTimeWithinTerritoriesFactor;

        BalanceNumberOfStopsWithinTerritoriesFactor = item.BalanceNumberOfStopsWithinTerritoriesFactor;

        BalanceRunTimeWithinTerritoriesFactor = item.BalanceRunTimeWithinTerritoriesFactor;
      }

      // Cleared last, after all the setters have run, so loaded values do not count as edits.
      HasUnsavedChanges = false;
    }

    /// <summary>
    /// item must not be null, because it is dereferenced without a check. Every factor is copied
    /// onto it, but UseTimeWindowsInCostFactor is not written here.
    /// </summary>
    public void Prepare(StrategicRoutingGoals item)
    {
      // Written whether or not time windows are in use, so turning them off does not drop these
      // values from the model.
      item.MissedTimeWindowEarlyFactor = MissedTimeWindowEarlyFactor;
      item.MissedTimeWindowLateFactor = MissedTimeWindowLateFactor;

      item.RouteClusteringFactor = RouteClusteringFactor;
      item.PreferredRunTimeFactor = PreferredRunTimeFactor;

      item.ClusteredTerritoriesFactor = ClusteredTerritoriesFactor;

      item.BalanceLoadBetweenTerritoriesFactors = BalanceLoadBetweenTerritoriesFactors;

      item.BalanceCapacityUtilizationBetweenTerritoriesFactor =
          BalanceCapacityUtilizationBetweenTerritoriesFactor;

      item.BalanceServiceTimeBetweenTerritoriesFactor = BalanceServiceTimeBetweenTerritoriesFactor;

      item.BalanceNumberOfStopBetweenTerritoriesFactor = BalanceNumberOfStopBetweenTerritoriesFactor;

      item.BalanceRunTimeBetweenTerritoriesFactor = BalanceRunTimeBetweenTerritoriesFactor;

      item.BalanceNumberOfOrderGroupsBetweenTerritoriesFactor =
          BalanceNumberOfOrderGroupsBetweenTerritoriesFactor;

      item.BalanceLoadWithinTerritoriesFactor = BalanceLoadWithinTerritoriesFactor;

      item.BalanceCapacityUtilizationWithinTerritoriesFactor =
          BalanceCapacityUtilizationWithinTerritoriesFactor;

      item.BalanceServiceTimeWithinTerritoriesFactor = BalanceServiceTimeWithinTerritoriesFactor;

      item.BalanceNumberOfStopsWithinTerritoriesFactor = BalanceNumberOfStopsWithinTerritoriesFactor;

      item.BalanceRunTimeWithinTerritoriesFactor = BalanceRunTimeWithinTerritoriesFactor;

      // Cleared once the model holds the current values.
      HasUnsavedChanges = false;
    }
    #endregion
  }
}
