/*
 * Holds the editable multi-day routing settings for a form and moves them to and from a
 * MultiDayRoutingOptions model. Populate copies a model into the properties and works out the
 * layover departure kind from the runtime type of its Departure. Prepare writes the properties
 * back and builds a new Departure object from DepartureTimeType. The setters keep the two location
 * flags from both being true, and they re-announce the derived Is...Enabled flags whenever an
 * input to them changes, so bound controls refresh. Validate checks limits only while multi-day
 * routing is enabled and returns the first failure it finds.
 */
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.Common.Core.Models;
using System;
using System.Windows.Controls;
using System.Globalization;
using Fenrario.Apex.Client.WPF.Infrastructure.Passes.Resources;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Passes.ViewModels
{
    public class MultiDayRoutingOptionsViewModel : EditableViewModel
    {
        private LayoverDepartureType _departureType;

        private Boolean _isTimeSpan;

        private Boolean _departureTimeTypeIsDuration;

        private TimeSpan _fixedLayoverDuration;

        private DateTime _fixedTimeOfDay;

        private Int32 _maxLayovers;

        private Boolean _multiDayRoutingIsEnabled;

        private Boolean _multiDayIsPaid;

        private Boolean _recalculateLayoversAfterRouteCreation;

        private Boolean _useLayoverLocations;

        private Boolean _useIndeterminateLocation;

        /// <summary>
        /// Null means no lower bound is set; Validate skips the bound checks that need a value, and
        /// the min/max comparison is false when either side is null.
        /// </summary>
        private TimeSpan? _minimumLayoverDuration;

        private TimeSpan? _maximumLayoverDuration;

        #region .ctor
        public MultiDayRoutingOptionsViewModel()
        {
            _departureType = LayoverDepartureType.FixedDuration;

            // Set directly rather than through DepartureTimeType, whose setter only updates this
            // flag when the type changes; true matches the FixedDuration default set just above.
            _departureTimeTypeIsDuration = true;
        }
        #endregion      

        #region MultiDayMaxLayovers
        public Int32 MultiDayMaxLayovers
        {
            get
            {
                return _maxLayovers;
            }
            set
            {
                // Raises the change only when the value differs, unlike unguarded setters such as
                // FixedTimeOfDay that notify on every assignment.
                if (_maxLayovers != value)
                {
                    _maxLayovers = value;

                    OnPropertyChanged("MultiDayMaxLayovers");
                }
            }
        }
        #endregion

        #region MultiDayRoutingIsEnabled
        public Boolean MultiDayRoutingIsEnabled
        {
            get
            {
                return _multiDayRoutingIsEnabled;
            }
            set
            {
                _multiDayRoutingIsEnabled = value;

                OnPropertyChanged("MultiDayRoutingIsEnabled");

                // Both enabled flags read MultiDayRoutingIsEnabled, so bindings on them must be
                // told to re-read when it changes.
                OnPropertyChanged("IsUseLayoverLocationsEnabled");

                OnPropertyChanged("IsUseIndeterminateLocationEnabled");
            }
        }
        #endregion

        #region UseLayoverLocations
        public Boolean UseLayoverLocations
        {
            get
            {
                return _useLayoverLocations;
            }
            set
            {
                _useLayoverLocations = value;

                // Setting this true clears UseIndeterminateLocation through its setter, so at most
                // one of the two stays true; the nested call passes false, which does not cascade
                // back, so the two setters cannot recurse endlessly.
                if(_useLayoverLocations == true)
                {
                    UseIndeterminateLocation = false;
                }

                OnPropertyChanged("UseLayoverLocations");

                OnPropertyChanged("IsUseLayoverLocationsEnabled");

                OnPropertyChanged("IsUseIndeterminateLocationEnabled");
            }
        }

        /// <summary>
        /// True only when multi-day routing is on and the other location option is off; for
        /// example, enabled with UseIndeterminateLocation true gives false, which locks this choice
        /// until the other one is cleared.
        /// </summary>
        public Boolean IsUseLayoverLocationsEnabled
        {
            get
            {
                return (MultiDayRoutingIsEnabled && (UseIndeterminateLocation == false));
            }
        }
        #endregion

        #region UseIndeterminateLocation
        public Boolean UseIndeterminateLocation
        {
            get
            {
                return _useIndeterminateLocation;
            }
            set
            {
                _useIndeterminateLocation = value;

                // Mirrors the rule in UseLayoverLocations; because Populate sets that property
                // first, a model with both flags true ends up with only UseIndeterminateLocation
                // true.
                if (_useIndeterminateLocation == true)
                {
                    UseLayoverLocations = false;
                }

                OnPropertyChanged("UseIndeterminateLocation");

                OnPropertyChanged("IsUseIndeterminateLocationEnabled");

                OnPropertyChanged("IsUseLayoverLocationsEnabled");
            }
        }

        public Boolean IsUseIndeterminateLocationEnabled
        {
            get
            {
                return (MultiDayRoutingIsEnabled && (UseLayoverLocations == false));
            }
        }
        #endregion        

        #region MultiDayIsPaid
        public Boolean MultiDayIsPaid
        {
            get
            {
                return _multiDayIsPaid;
            }
            set
            {
                _multiDayIsPaid = value;

                OnPropertyChanged("MultiDayIsPaid");
            }
        }
        #endregion

        #region Departure
        /// <summary>
        /// Plain auto-property without change notification; Prepare overwrites it with a freshly
        /// built object, and Populate uses it to detect the departure kind.
        /// </summary>
        public LayoverDeparture Departure
        {
            get; set;
        }
        #endregion

        #region FixedTimeOfDay
        public DateTime FixedTimeOfDay
        {
            get
            {
                return _fixedTimeOfDay;
            }
            set
            {
                _fixedTimeOfDay = value;

                OnPropertyChanged("FixedTimeOfDay");
            }
        }
        #endregion

        #region FixedLayoverDuration
        public TimeSpan FixedLayoverDuration
        {
            get
            {
                return _fixedLayoverDuration;
            }
            set
            {
                if (_fixedLayoverDuration != value)
                {
                    _fixedLayoverDuration = value;

                    OnPropertyChanged("FixedLayoverDuration");
                }
            }
        }
        #endregion

        #region MinimumLayoverDuration
        public TimeSpan? MinimumLayoverDuration
        {
            get
            {
                return _minimumLayoverDuration;
            }
            set
            {
                _minimumLayoverDuration = value;

                OnPropertyChanged("MinimumLayoverDuration");
            }
        }
        #endregion

        #region MaximumLayoverDuration
        public TimeSpan? MaximumLayoverDuration
        {
            get
            {
                return _maximumLayoverDuration;
            }
            set
            {
                _maximumLayoverDuration = value;

                OnPropertyChanged("MaximumLayoverDuration");
            }
        }
        #endregion

        #region IsTimeSpan
        public Boolean IsTimeSpan 
        {
            get
            {
                return _isTimeSpan;
            }
            set
            {
                _isTimeSpan = value;

                OnPropertyChanged("IsTimeSpan");
            }    
        }
        #endregion

        #region DepartureTimeType
        public LayoverDepartureType DepartureTimeType
        {
            get
            {
                return _departureType;
            }
            set
            {
                if(_departureType != value)
                {
                    _departureType = value;

                    // Fixed departure and fixed arrival use FixedTimeOfDay, and every other kind
                    // is treated as a duration; the flag's notification is raised before
                    // DepartureTimeType's own.
                    if ((DepartureTimeType == LayoverDepartureType.FixedDeparture) || (DepartureTimeType == LayoverDepartureType.FixedArrival))
                    {
                        DepartureTimeIsDuration = false;
                    }
                    else
                    {
                        DepartureTimeIsDuration = true;
                    }

                    OnPropertyChanged("DepartureTimeType");
                }
            }
        }
        #endregion

        #region DepartureTimeIsDuration
        public Boolean DepartureTimeIsDuration 
        {
            get
            {
                return _departureTimeTypeIsDuration;
            }
            set
            {
                _departureTimeTypeIsDuration = value;

                OnPropertyChanged("DepartureTimeIsDuration");
            }
        }
        #endregion

        #region RecalculateLayoversAfterRouteCreation
        public Boolean RecalculateLayoversAfterRouteCreation
        {
            get
            {
                return _recalculateLayoversAfterRouteCreation;
            }
            set
            {
                _recalculateLayoversAfterRouteCreation = value;

                OnPropertyChanged("RecalculateLayoversAfterRouteCreation");
            }
        }
        #endregion

        #region Prepare
        /// <summary>
        /// Copies the edited values into item, which must not be null because it is dereferenced at
        /// once; Departure is rebuilt here, so the object read by Populate is not reused.
        /// </summary>
        public void Prepare(MultiDayRoutingOptions item)
        {
            item.MultiDayIsPaid = MultiDayIsPaid;
            item.MultiDayRoutingIsEnabled = MultiDayRoutingIsEnabled;
            item.RecalculateLayoversAfterRouteCreation = RecalculateLayoversAfterRouteCreation;
            item.MinimumLayoverDuration = MinimumLayoverDuration;
            item.MaximumLayoverDuration = MaximumLayoverDuration;

            item.UseLayoverLocations = UseLayoverLocations;
            item.UseIndeterminateLocation = UseIndeterminateLocation;

            // A disabled feature with fewer than one layover is stored as 1; for example, disabled
            // with 0 writes 1, while enabled with 0 is written unchanged.
            if ((MultiDayRoutingIsEnabled == false) && (MultiDayMaxLayovers < 1))
            {
                item.MultiDayMaxLayovers = 1;
            }
            else
            {
                item.MultiDayMaxLayovers = MultiDayMaxLayovers;
            }                

            // Only the three handled kinds build a new Departure; for any other value, the
            // Departure already held is what gets written to item.
            switch (DepartureTimeType)
            {
                case LayoverDepartureType.FixedDeparture:
                    // Times of day go through DateTimeTool's XSD time conversion, while the
                    // duration kind passes its TimeSpan unchanged.
                    Departure = new FixedDepartureLayover()
                    {
                        DepartureTime = DateTimeTool.DateTimeToXsdTime(FixedTimeOfDay)
                    };
                    break;                

                case LayoverDepartureType.FixedArrival:
                    Departure = new FixedArrivalAtNextStopLayover()
                    {
                        ArrivalAtNextStop = DateTimeTool.DateTimeToXsdTime(FixedTimeOfDay)
                    };
                    break;

                case LayoverDepartureType.FixedDuration:
                    Departure = new FixedDurationLayover()
                    {
                        Duration = FixedLayoverDuration
                    };
                    break;
            }

            item.Departure = Departure;
        }
        #endregion

        #region Populate
        /// <summary>
        /// A null item leaves every property as it was. Each value is assigned through its setter,
        /// so change notifications and the location-flag exclusion both run during loading.
        /// </summary>
        public void Populate(MultiDayRoutingOptions item)
        {
            if(item != null)
            {
                MultiDayRoutingIsEnabled = item.MultiDayRoutingIsEnabled;

                MultiDayIsPaid = item.MultiDayIsPaid;

                Departure = item.Departure;

                RecalculateLayoversAfterRouteCreation = item.RecalculateLayoversAfterRouteCreation;

                UseLayoverLocations = item.UseLayoverLocations;

                UseIndeterminateLocation = item.UseIndeterminateLocation;

                MinimumLayoverDuration = item.MinimumLayoverDuration;

                MaximumLayoverDuration = item.MaximumLayoverDuration;

                MultiDayMaxLayovers = item.MultiDayMaxLayovers;
                
                // The departure kind is taken from the object's runtime type; a Departure that is
                // null or of none of the three types leaves DepartureTimeType and the fixed values
                // as they were before.
                if (Departure != null)
                {
                    var fixedTime = Departure as FixedDepartureLayover;

                    if (fixedTime != null)
                    {
                        // Assigning the type first also updates DepartureTimeIsDuration through
                        // its setter.
                        DepartureTimeType = LayoverDepartureType.FixedDeparture;

                        FixedTimeOfDay = DateTimeTool.XsdTimeToDateTime(fixedTime.DepartureTime).Value;
                    }

                    var arrival = Departure as FixedArrivalAtNextStopLayover;

                    if (arrival != null)
                    {
                        DepartureTimeType = LayoverDepartureType.FixedArrival;

                        FixedTimeOfDay = DateTimeTool.XsdTimeToDateTime(arrival.ArrivalAtNextStop).Value;
                    }

                    var fixedDuration = Departure as FixedDurationLayover;

                    if (fixedDuration != null)
                    {
                        DepartureTimeType = LayoverDepartureType.FixedDuration;

                        FixedLayoverDuration = fixedDuration.Duration;
                    }
                }
            }
        }
        #endregion        

        /// <summary>
        /// Runs its checks only while multi-day routing is enabled and returns the first failing
        /// result; when routing is disabled, control goes straight to the base validation.
        /// </summary>
        public override ValidationResult Validate()
        {
            if(MultiDayRoutingIsEnabled == true)
            {
                var result = PassAttributes.CommonAttributesMultiDayRoutingOptionsMultiDayMaxLayoversValidator.Validate(MultiDayMaxLayovers, CultureInfo.CurrentUICulture);

                if(result.IsValid == false)
                {
                    return result;
                }

                result = PassAttributes.CommonAttributesMultiDayRoutingOptionsMaximumLayoverDurationValidator.Validate(MaximumLayoverDuration, CultureInfo.CurrentUICulture);

                if (result.IsValid == false)
                {
                    return result;
                }

                result = PassAttributes.CommonAttributesMultiDayRoutingOptionsMinimumLayoverDurationValidator.Validate(MinimumLayoverDuration, CultureInfo.CurrentUICulture);

                if (result.IsValid == false)
                {
                    return result;
                }

                // This is a lifted comparison on nullable spans, so it is false when either bound
                // is null and a missing bound never triggers this error; for example, a minimum of
                // 10h with a maximum of 8h fails here.
                if(MinimumLayoverDuration > MaximumLayoverDuration)
                {
                    return new ValidationResult(false, ProjectResources.InvalidMinMaxValue);
                }

                // The fixed duration is checked only for the duration kind, since Prepare ignores
                // it for the time-of-day kinds.
                if (DepartureTimeType == LayoverDepartureType.FixedDuration)
                {
                    result = MultiDayRoutingOptions.LayoverDurationValidator.Validate(FixedLayoverDuration, CultureInfo.CurrentUICulture);

                    if (result.IsValid == false)
                    {
                        return result;
                    }

                    // Worked case: with a minimum of 8h and a maximum of 12h, a fixed 6h fails
                    // here, while a fixed 10h passes both bound checks.
                    if (MinimumLayoverDuration.HasValue == true && FixedLayoverDuration < MinimumLayoverDuration.Value)
                    {
                        return new ValidationResult(false, ProjectResources.InvalidLayoverDurationError);
                    }

                    if (MaximumLayoverDuration.HasValue == true && FixedLayoverDuration > MaximumLayoverDuration.Value)
                    {
                        return new ValidationResult(false, ProjectResources.InvalidLayoverDurationError);
                    }
                }
            }
            
            return base.Validate();
        }
    }
}
