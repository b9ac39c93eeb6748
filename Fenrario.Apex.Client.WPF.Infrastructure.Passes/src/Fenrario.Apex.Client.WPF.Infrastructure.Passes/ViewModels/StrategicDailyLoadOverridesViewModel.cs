/*
 * Edits two optional settings of a strategic pass: a daily load split in whole percentages, one
 * per weekday from Monday to Sunday, and a route balancing size. Populate copies these settings
 * from a StrategicPassAttributes into the bindable properties, and Prepare writes the current
 * properties back into a given attributes object. Each day setter recalculates TotalPercentage,
 * and switching the override off clears every day and the total. Validate only lets an enabled
 * override through when its days add up to exactly 100.
 */
namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.Common.Core.Tools;
    using Fenrario.Apex.Client.Common.Core.Validation;
    using System;
    using System.Collections.Generic;
    using System.Windows.Controls;
    using ViewModels = Fenrario.Apex.Client.WPF.Foundation.ViewModels;
    using Views = Fenrario.Apex.Client.WPF.Infrastructure.Passes.Views;

    public class StrategicDailyLoadOverridesViewModel : ViewModels.EditableViewModel
    {
        /// <summary>
        /// A single static rule shared by every instance, set up for values from 0 to 100 or an
        /// empty value; it bounds a single day, not the total.
        /// </summary>
        public static LongValidationRule PercentValidator = new LongValidationRule() { MinValue = 0, MaxValue = 100, AllowNullValue = true };

        private StrategicPassAttributes _strategicPassAttributes;
        private RouteBalancingSize _routeBalancingSize;
        private bool _balanceRoutesBySize;
        private bool _dailyLoadDistributionOverrideEnabled;
        /// <summary>
        /// Kept equal to the sum of the seven day fields, with empty days counted as zero, by every
        /// day setter.
        /// </summary>
        private Int64 _totalPercentage;
        private Int64? _mondayLoad;
        private Int64? _tuesdayLoad;
        private Int64? _wednesdayLoad;
        private Int64? _thursdayLoad;
        private Int64? _fridayLoad;
        private Int64? _saturdayLoad;
        private Int64? _sundayLoad;

        /// <summary>
        /// Both fields already start false, so these assignments pass the setters' equality checks
        /// without raising any change notification.
        /// </summary>
        public StrategicDailyLoadOverridesViewModel()
        {
            DailyLoadDistributionOverrideEnabled = false;
            BalanceRoutesBySize = false;
        }

        public StrategicPassAttributes StrategicPassAttributes
        {
            get { return _strategicPassAttributes; }
            set
            {
                if (value != _strategicPassAttributes)
                {
                    _strategicPassAttributes = value;
                    OnPropertyChanged("StrategicPassAttributes");
                }
            }
        }

        /// <summary>
        /// These three labels come from BusinessUnitAliasTool and raise no change notification, so
        /// a bound view won't see a later alias change.
        /// </summary>
        public string Size1String
        {
            get
            {
                return BusinessUnitAliasTool.StrategicSize1Alias;
            }
        }

        public string Size2String
        {
            get
            {
                return BusinessUnitAliasTool.StrategicSize2Alias;
            }
        }

        public string Size3String
        {
            get
            {
                return BusinessUnitAliasTool.StrategicSize3Alias;
            }
        }

        public bool BalanceRoutesBySize
        {
            get { return _balanceRoutesBySize; }
            set
            {
                if (value != _balanceRoutesBySize)
                {
                    _balanceRoutesBySize = value;
                    OnPropertyChanged("BalanceRoutesBySize");
                }
            }
        }

        /// <summary>
        /// Switching on leaves the day values as they are, which is all empty after an earlier
        /// switch-off. Switching off resets the total first, and each day cleared after it
        /// recalculates the sum. For example, with Monday 50 and Tuesday 50, the total goes to 0,
        /// back to 50 when Monday clears, and to 0 when Tuesday clears.
        /// </summary>
        public bool DailyLoadDistributionOverrideEnabled
        {
            get { return _dailyLoadDistributionOverrideEnabled; }
            set
            {
                if (value != _dailyLoadDistributionOverrideEnabled)
                {
                    _dailyLoadDistributionOverrideEnabled = value;
                    OnPropertyChanged("DailyLoadDistributionOverrideEnabled");
                    if(!_dailyLoadDistributionOverrideEnabled)
                    {
                        TotalPercentage = 0;
                        MondayLoad = null;
                        TuesdayLoad = null;
                        WednesdayLoad = null;
                        ThursdayLoad = null;
                        FridayLoad = null;
                        SaturdayLoad = null;
                        SundayLoad = null;
                    }
                }
            }
        }

        public RouteBalancingSize RouteBalancingSize
        {
            get { return _routeBalancingSize; }
            set
            {
                if (value != _routeBalancingSize)
                {
                    _routeBalancingSize = value;
                    OnPropertyChanged("RouteBalancingSize");
                }
            }
        }

        public Int64 TotalPercentage
        {
            get { return _totalPercentage; }
            set
            {
                if (value != _totalPercentage)
                {
                    _totalPercentage = value;
                    OnPropertyChanged("TotalPercentage");
                }
            }
        }

        /// <summary>
        /// Each day setter raises its own change before recalculating the total, so the
        /// TotalPercentage notification follows the day's. For example, Monday 30 and Tuesday 20
        /// give a total of 50, and clearing Monday then leaves 20.
        /// </summary>
        public Int64? MondayLoad
        {
            get { return _mondayLoad; }
            set
            {
                if(value != _mondayLoad)
                {
                    _mondayLoad = value;
                    OnPropertyChanged("MondayLoad");
                    TotalPercentage = SumOfLoadOverrides();
                }
            }
        }

        public Int64? TuesdayLoad
        {
            get { return _tuesdayLoad; }
            set
            {
                if (value != _tuesdayLoad)
                {
                    _tuesdayLoad = value;
                    OnPropertyChanged("TuesdayLoad");
                    TotalPercentage = SumOfLoadOverrides();
                }
            }
        }

        public Int64? WednesdayLoad
        {
            get { return _wednesdayLoad; }
            set
            {
                if (value != _wednesdayLoad)
                {
                    _wednesdayLoad = value;
                    OnPropertyChanged("WednesdayLoad");
                    TotalPercentage = SumOfLoadOverrides();
                }
            }
        }

        public Int64? ThursdayLoad
        {
            get { return _thursdayLoad; }
            set
            {
                if (value != _thursdayLoad)
                {
                    _thursdayLoad = value;
                    OnPropertyChanged("ThursdayLoad");
                    TotalPercentage = SumOfLoadOverrides();
                }
            }
        }

        public Int64? FridayLoad
        {
            get { return _fridayLoad; }
            set
            {
                if (value != _fridayLoad)
                {
                    _fridayLoad = value;
                    OnPropertyChanged("FridayLoad");
                    TotalPercentage = SumOfLoadOverrides();
                }
            }
        }

        public Int64? SaturdayLoad
        {
            get { return _saturdayLoad; }
            set
            {
                if (value != _saturdayLoad)
                {
                    _saturdayLoad = value;
                    OnPropertyChanged("SaturdayLoad");
                    TotalPercentage = SumOfLoadOverrides();
                }
            }
        }

        public Int64? SundayLoad
        {
            get { return _sundayLoad; }
            set
            {
                if (value != _sundayLoad)
                {
                    _sundayLoad = value;
                    OnPropertyChanged("SundayLoad");
                    TotalPercentage = SumOfLoadOverrides();
                }
            }
        }

        /// <summary>
        /// The argument must not be null, because it is dereferenced straight away. The override
        /// flag follows whether the array is present, so a missing array also clears any days left
        /// from an earlier call. When the stored size is empty, BalanceRoutesBySize and
        /// RouteBalancingSize keep the values they had before this call.
        /// </summary>
        public void Populate(StrategicPassAttributes strategicPassAttributes)
        {
            StrategicPassAttributes = strategicPassAttributes;
            DailyLoadDistributionOverrideEnabled = strategicPassAttributes.DailyLoadPercentages != null;

            if (DailyLoadDistributionOverrideEnabled)
            {
                PopulateDailyLoadOverrides(strategicPassAttributes.DailyLoadPercentages);
            }

            if (strategicPassAttributes.RouteBalancingSize.HasValue)
            {
                BalanceRoutesBySize = true;
                SetRouteBalancingSize(strategicPassAttributes.RouteBalancingSize);
            }
        }

        /// <summary>
        /// Writes into the object it is given, which need not be the one stored by Populate. The
        /// size is written as the enum's numeric value, while reading it back in
        /// SetRouteBalancingSize maps 0, 1 and 2 explicitly.
        /// </summary>
        public void Prepare(StrategicPassAttributes strategicPassAttributes)
        {
            if (BalanceRoutesBySize)
                strategicPassAttributes.RouteBalancingSize = (Int32)RouteBalancingSize;
            else
                strategicPassAttributes.RouteBalancingSize = null;

            if(DailyLoadDistributionOverrideEnabled)
            {
                // Days are added in Monday-to-Sunday order with empty days kept, so index i
                // matches the index that PopulateDailyLoadOverrides reads back.
                List<Int64?> localDailyLoadsArray = new List<long?>();

                localDailyLoadsArray.Add(MondayLoad);
                localDailyLoadsArray.Add(TuesdayLoad);
                localDailyLoadsArray.Add(WednesdayLoad);
                localDailyLoadsArray.Add(ThursdayLoad);
                localDailyLoadsArray.Add(FridayLoad);
                localDailyLoadsArray.Add(SaturdayLoad);
                localDailyLoadsArray.Add(SundayLoad);

                strategicPassAttributes.DailyLoadPercentages = localDailyLoadsArray.ToArray();
            }
            else
                strategicPassAttributes.DailyLoadPercentages = null;
        }

        /// <summary>
        /// Reads indexes 0 to 6 only: an array shorter than seven throws IndexOutOfRangeException,
        /// and elements after the seventh are ignored. Each assignment goes through a day setter,
        /// so once the loop ends the total is the sum of all seven days.
        /// </summary>
        private void PopulateDailyLoadOverrides(Int64?[] percentages)
        {
            for (int i = 0; i < 7; i++)
            {
                if (i == 0)
                {
                    MondayLoad = percentages[i];
                }
                if (i == 1)
                {
                    TuesdayLoad = percentages[i];
                }
                if (i == 2)
                {
                    WednesdayLoad = percentages[i];
                }
                if (i == 3)
                {
                    ThursdayLoad = percentages[i];
                }
                if (i == 4)
                {
                    FridayLoad = percentages[i];
                }
                if (i == 5)
                {
                    SaturdayLoad = percentages[i];
                }
                if (i == 6)
                {
                    SundayLoad = percentages[i];
                }
            }
        }

        /// <summary>
        /// Empty days are skipped, so the running sum starts at 0 and never becomes null, and the
        /// final cast always has a value. For example, Monday 40, Tuesday empty and Wednesday 60
        /// give 100.
        /// </summary>
        private Int64 SumOfLoadOverrides()
        {
            Int64? sum = 0;

            if (MondayLoad.HasValue)
                sum = sum + MondayLoad;
            if (TuesdayLoad.HasValue)
                sum = sum + TuesdayLoad;
            if (WednesdayLoad.HasValue)
                sum = sum + WednesdayLoad;
            if (ThursdayLoad.HasValue)
                sum = sum + ThursdayLoad;
            if (FridayLoad.HasValue)
                sum = sum + FridayLoad;
            if (SaturdayLoad.HasValue)
                sum = sum + SaturdayLoad;
            if (SundayLoad.HasValue)
                sum = sum + SundayLoad;

            return (Int64)sum;
        }

        /// <summary>
        /// Only the total is checked here, not each day's own range. With the override off, or with
        /// a total of exactly 100, the base validation decides. Any other total, such as three days
        /// of 30 giving 90, fails with the resource message, and the base validation is not run.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (DailyLoadDistributionOverrideEnabled)
            {
                if (TotalPercentage == 100)
                {
                    return base.Validate();
                }
                return new ValidationResult(false, Views.Resources.StrategicPassAttributesDailyLoadOverridesView.RequiredPercentageTitle);
            }
            else
                return base.Validate();
        }

        /// <summary>
        /// Only 0, 1 and 2 are mapped. Any other number leaves RouteBalancingSize unchanged, even
        /// though Populate has already set BalanceRoutesBySize to true.
        /// </summary>
        private void SetRouteBalancingSize(Int32? size)
        {
            if (size.HasValue)
            {
                switch (size)
                {
                    case 0:
                        RouteBalancingSize = RouteBalancingSize.Size1;
                        break;
                    case 1:
                        RouteBalancingSize = RouteBalancingSize.Size2;
                        break;
                    case 2:
                        RouteBalancingSize = RouteBalancingSize.Size3;
                        break;
                }
            }
        }
    }
}
