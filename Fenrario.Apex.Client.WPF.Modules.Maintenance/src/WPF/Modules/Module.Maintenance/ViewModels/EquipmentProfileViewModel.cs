namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.Windows.Controls;

    using Fenrario.Apex.Client.Common.Core.Models;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
    using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
    using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;
    using Fenrario.Base.Measurement;

    /// <summary>
    /// Represents a view model for an EquipmentProfile.
    /// </summary>
    public class EquipmentProfileViewModel : EntityViewModel<EquipmentProfile>
    {
        private SingleRegionContext _regionContext;
        private long _businessUnitEntityKey;
        private string _identifier;
        private string _description;
        private double _overSpeedThresholdValue;
        private double _excessiveOverSpeedThresholdValue;
        private TimeSpan _overSpeedMinimumDuration;
        private TimeSpan _excessiveOverSpeedMinimumDuration;
        private TimeSpan _minWarmupTime;
        private TimeSpan _maxWarmupTime;
        private TimeSpan _minCooldownTime;
        private TimeSpan _maxCooldownTime;

        private SpeedUnit _speedUnit;
        private bool _enableMobileSpeedingAlerts;
        private bool _enablePowerTakeOff;
        private int _mobileSpeedingAlertMaxRepeats;
        private TimeSpan _mobileSpeedingAlertRepeatInterval;

        /// <summary>
        /// Initializes a new instance of the <see cref="EquipmentProfileViewModel"/> class.
        /// </summary>
        /// <param name="regionContext">The <see cref="SingleRegionContext"/> that contains this <see cref="EquipmentProfile"/></param>
        public EquipmentProfileViewModel(SingleRegionContext regionContext)
        {
            _regionContext = regionContext;
            // Throws if the region context has no business unit key. The key is read once and
            // stamped onto every prepared item.
            _businessUnitEntityKey = regionContext.BusinessUnitEntityKey.Value;
            ShowStandardPropertiesTab = false;

            // Prefer the measurement options of the current region's business unit, falling back to the current measurement options.
            var measurementOptions = SingleRegionContext.CurrentMeasurementOptions;

            if (SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions != null)
            {
                measurementOptions = SingleRegionContext.Current.BusinessUnit.MeasurementOptions;
            }

            // The unit is fixed at construction. The threshold titles read it but never raise a
            // change notification. The thresholds themselves are kept as bare numbers, with no
            // conversion into or out of this unit anywhere in this class.
            _speedUnit = measurementOptions.SpeedUnit;
        }
        
        /// <summary>
        /// Gets or sets the identifier for the item.
        /// </summary>
        public string Identifier
        {
            get
            {
                return _identifier;
            }

            set
            {
                if (_identifier != value)
                {
                    _identifier = value;
                    OnPropertyChanged("Identifier");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the description of the item.
        /// </summary>
        public string Description
        {
            get
            {
                return _description;
            }

            set
            {
                if (_description != value)
                {
                    _description = value;
                    OnPropertyChanged("Description");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the over speeding threshold.
        /// </summary>
        public double OverSpeedThresholdValue
        {
            get
            {
                return _overSpeedThresholdValue;
            }

            set
            {
                // double.Equals treats NaN as equal to NaN, unlike ==, so assigning NaN twice
                // raises only one notification.
                if (!_overSpeedThresholdValue.Equals(value))
                {
                    _overSpeedThresholdValue = value;
                    OnPropertyChanged("OverSpeedThresholdValue");
                }
            }
        }

        /// <summary>
        /// Gets or sets the excessive over speeding threshold.
        /// </summary>
        public double ExcessiveOverSpeedThresholdValue
        {
            get
            {
                return _excessiveOverSpeedThresholdValue;
            }

            set
            {
                if (!_excessiveOverSpeedThresholdValue.Equals(value))
                {
                    _excessiveOverSpeedThresholdValue = value;
                    OnPropertyChanged("ExcessiveOverSpeedThresholdValue");
                }
            }
        }

        /// <summary>
        /// Gets the over speed threshold title based on the current <see cref="SpeedUnit"/>.
        /// </summary>
        public string OverSpeedThresholdTitle
        {
            get
            {
                // Formats the resource with the localized unit name. The text changes only when a
                // new view model is built.
                return string.Format(ProjectResources.OverSpeedThresholdTitle, _speedUnit.ToLocalizedString());
            }
        }

        /// <summary>
        /// Gets the excessive over speed threshold title based on the current <see cref="SpeedUnit"/>.
        /// </summary>
        public string ExcessiveOverSpeedThresholdTitle
        {
            get
            {
                return string.Format(ProjectResources.ExcessiveOverSpeedThresholdTitle, _speedUnit.ToLocalizedString());
            }
        }

        /// <summary>
        /// Gets or sets what the minimum duration is that a speed must be held to be considered as over speed.
        /// </summary>
        public TimeSpan OverSpeedMinimumDuration
        {
            get
            {
                return _overSpeedMinimumDuration;
            }

            set
            {
                if (_overSpeedMinimumDuration != value)
                {
                    _overSpeedMinimumDuration = value;
                    OnPropertyChanged("OverSpeedMinimumDuration");
                }
            }
        }

        /// <summary>
        /// Gets or sets what the minimum duration is that a speed must be held to be considered as excessive over speed.
        /// </summary>
        public TimeSpan ExcessiveOverSpeedMinimumDuration
        {
            get
            {
                return _excessiveOverSpeedMinimumDuration;
            }

            set
            {
                if (_excessiveOverSpeedMinimumDuration != value)
                {
                    _excessiveOverSpeedMinimumDuration = value;
                    OnPropertyChanged("ExcessiveOverSpeedMinimumDuration");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the <see cref="EquipmentProfile"/> has mobile speeding alerts enabled.
        /// </summary>
        public bool EnableMobileSpeedingAlerts
        {
            get
            {
                return _enableMobileSpeedingAlerts;
            }

            set
            {
                if (_enableMobileSpeedingAlerts != value)
                {
                    _enableMobileSpeedingAlerts = value;
                    OnPropertyChanged("EnableMobileSpeedingAlerts");
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the <see cref="EquipmentProfile"/> has power take off enabled.
        /// </summary>
        public bool EnablePowerTakeOff
        {
            get
            {
                return _enablePowerTakeOff;
            }

            set
            {
                if (_enablePowerTakeOff != value)
                {
                    _enablePowerTakeOff = value;
                    OnPropertyChanged("EnablePowerTakeOff");
                }
            }
        }

        /// <summary>
        /// Gets or sets the mobile speeding alert repeat interval.
        /// </summary>
        public TimeSpan MobileSpeedingAlertRepeatInterval
        {
            get
            {
                return _mobileSpeedingAlertRepeatInterval;
            }

            set
            {
                if (_mobileSpeedingAlertRepeatInterval != value)
                {
                    _mobileSpeedingAlertRepeatInterval = value;
                    OnPropertyChanged("MobileSpeedingAlertRepeatInterval");
                }
            }
        }

        /// <summary>
        /// Gets or sets the amount of times the mobile speeding alert will repeat after the initial alert.
        /// </summary>
        public int MobileSpeedingAlertMaxRepeats
        {
            get
            {
                return _mobileSpeedingAlertMaxRepeats;
            }

            set
            {
                if (_mobileSpeedingAlertMaxRepeats != value)
                {
                    _mobileSpeedingAlertMaxRepeats = value;
                    OnPropertyChanged("MobileSpeedingAlertMaxRepeats");
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum amount of time in a warmup state that must elapse before the equipment will go into the cool down state.
        /// </summary>
        public TimeSpan MinWarmupTime
        {
            get
            {
                return _minWarmupTime;
            }

            set
            {
                if (_minWarmupTime != value)
                {
                    _minWarmupTime = value;
                    OnPropertyChanged("MinWarmupTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum amount of time in a warmup state before the PTO sensor sends a cooldown event to Mobile.
        /// </summary>
        public TimeSpan MaxWarmupTime
        {
            get
            {
                return _maxWarmupTime;
            }

            set
            {
                if (_maxWarmupTime != value)
                {
                    _maxWarmupTime = value;
                    OnPropertyChanged("MaxWarmupTime");
                }
            }
        }
        
        /// <summary>
        /// Gets or sets the minimum amount of time in a cooldown state that must elapse before the equipment will go into the idle state.
        /// </summary>
        public TimeSpan MinCooldownTime
        {
            get
            {
                return _minCooldownTime;
            }

            set
            {
                if (_minCooldownTime != value)
                {
                    _minCooldownTime = value;
                    OnPropertyChanged("MinCooldownTime");
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum amount of time in a cooldown state before the PTO sensor sends an idle event to Mobile.
        /// </summary>
        public TimeSpan MaxCooldownTime
        {
            get
            {
                return _maxCooldownTime;
            }

            set
            {
                if (_maxCooldownTime != value)
                {
                    _maxCooldownTime = value;
                    OnPropertyChanged("MaxCooldownTime");
                }
            }
        }

        /// <inheritdoc />
        public override void Populate(EquipmentProfile item, EntityEditState editState, Collection<EquipmentProfile> existingEntities)
        {
            base.Populate(item, editState);

            // Only an existing entity keeps its identifier. Any other edit state starts with an
            // empty one, even when the item already carries an identifier.
            if (editState == EntityEditState.Existing)
            {
                Identifier = item.Identifier ?? string.Empty;
            }
            else
            {
                Identifier = string.Empty;
            }

            Description = item.Description ?? string.Empty;
            OverSpeedMinimumDuration = item.OverSpeedMinimumDuration;
            ExcessiveOverSpeedMinimumDuration = item.ExcessiveOverSpeedMinimumDuration;

            EnableMobileSpeedingAlerts = item.EnableMobileSpeedingAlerts;
            EnablePowerTakeOff = item.EnablePowerTakeOff;
            MobileSpeedingAlertRepeatInterval = item.MobileSpeedingAlertRepeatInterval;
            MobileSpeedingAlertMaxRepeats = item.MobileSpeedingAlertMaxRepeats;

            // A missing threshold loads as 0.0. PrepareItem always writes a Speed back, so saving
            // turns a null threshold into a Speed with Value 0.
            if (item.OverSpeedThreshold != null)
            {
                OverSpeedThresholdValue = item.OverSpeedThreshold.Value;
            }
            else
            {
                OverSpeedThresholdValue = 0.0;
            }

            if (item.ExcessiveOverSpeedThreshold != null)
            {
                ExcessiveOverSpeedThresholdValue = item.ExcessiveOverSpeedThreshold.Value;
            }
            else
            {
                ExcessiveOverSpeedThresholdValue = 0.0;
            }

            MinWarmupTime = item.MinWarmupTime;
            MaxWarmupTime = item.MaxWarmupTime;
            MinCooldownTime = item.MinCooldownTime;
            MaxCooldownTime = item.MaxCooldownTime;

            // Cleared after all setters run so the loaded values start out as unchanged.
            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override void PrepareItem(ref EquipmentProfile item)
        {
            base.PrepareItem(ref item);

            item.BusinessUnitEntityKey = _businessUnitEntityKey;
            item.Identifier = Identifier;
            item.Description = Description;
            item.OverSpeedMinimumDuration = OverSpeedMinimumDuration;
            item.ExcessiveOverSpeedMinimumDuration = ExcessiveOverSpeedMinimumDuration;
            // A new Speed is created on every save with only Value set; every other member keeps
            // its default.
            item.OverSpeedThreshold = new Speed { Value = OverSpeedThresholdValue };
            item.ExcessiveOverSpeedThreshold = new Speed { Value = ExcessiveOverSpeedThresholdValue };
            item.EnableMobileSpeedingAlerts = EnableMobileSpeedingAlerts;
            item.EnablePowerTakeOff = EnablePowerTakeOff;
            item.MobileSpeedingAlertRepeatInterval = MobileSpeedingAlertRepeatInterval;
            item.MobileSpeedingAlertMaxRepeats = MobileSpeedingAlertMaxRepeats;
            item.MinWarmupTime = MinWarmupTime;
            item.MaxWarmupTime = MaxWarmupTime;
            item.MinCooldownTime = MinCooldownTime;
            item.MaxCooldownTime = MaxCooldownTime;

            HasUnsavedChanges = false;
        }

        /// <inheritdoc />
        public override ValidationResult Validate()
        {
            // Rules run in a fixed order and the first failure is returned, so the user sees one
            // message at a time. The over speed checks, including the comparison against the
            // excessive value, run before the excessive threshold's own validator.
            var result = EquipmentProfile.IdentifierValidator.Validate(Identifier, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = EquipmentProfile.DescriptionValidator.Validate(Description, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            result = ValidateOverSpeedThresholds();
            if (!result.IsValid)
            {
                return result;
            }

            result = EquipmentProfile.ExcessiveOverSpeedThresholdValidator.Validate(ExcessiveOverSpeedThresholdValue, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // The repeat interval range check runs before the repeat count validator.
            result = ValidateMobileSpeedingAlertRepeatInterval();
            if (!result.IsValid)
            {
                return result;
            }

            result = EquipmentProfile.MobileSpeedingAlertMaxRepeatsValidator.Validate(MobileSpeedingAlertMaxRepeats, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }
            
            result = ValidateWarmupCoolDownTimes();
            if (!result.IsValid)
            {
                return result;
            }
            
            return base.Validate();
        }

        /// <summary>
        /// Runs additional validation rules against mobile alerting repeat intervals.
        /// </summary>
        /// <returns>A <see cref="ValidationResult"/> if any rules are violated.</returns>
        private ValidationResult ValidateMobileSpeedingAlertRepeatInterval()
        {
            // Inclusive range of 0 to 30 minutes. 30:00 passes, 30:00.001 fails, and any negative
            // interval fails.
            if (MobileSpeedingAlertRepeatInterval < TimeSpan.FromMinutes(0) || MobileSpeedingAlertRepeatInterval > TimeSpan.FromMinutes(30))
            {
                return new ValidationResult(false, ProjectResources.MobileSpeedingAlertRepeatIntervalNotInRange);
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Runs additional validation rules against over speed thresholds.
        /// </summary>
        /// <returns>A <see cref="ValidationResult"/> if any rules are violated.</returns>
        private ValidationResult ValidateOverSpeedThresholds()
        {
            // The model validator runs first; the ordering rule below applies only to values it
            // accepts.
            var result = EquipmentProfile.OverSpeedThresholdValidator.Validate(OverSpeedThresholdValue, System.Globalization.CultureInfo.CurrentUICulture);
            if (!result.IsValid)
            {
                return result;
            }

            // Over speed must be strictly below excessive over speed, except that both at zero is
            // allowed. 0 and 0 pass, 0 and 50 pass, 50 and 50 fail, 60 and 50 fail. Equality is an
            // exact double comparison.
            if (OverSpeedThresholdValue > ExcessiveOverSpeedThresholdValue || (OverSpeedThresholdValue == ExcessiveOverSpeedThresholdValue && OverSpeedThresholdValue != 0))
            {
                return new ValidationResult(false, ProjectResources.OverSpeedThresholdGreaterThanOrEqualToExcessiveSpeedThreshold);
            }

            return new ValidationResult(true, null);
        }

        /// <summary>
        /// Runs additional validation rules against the cooldown and warmup times.
        /// </summary>
        /// <returns>A <see cref="ValidationResult"/> if any rules are violated.</returns>
        private ValidationResult ValidateWarmupCoolDownTimes()
        {
            // Each of the four times gets its model validator and then a 0 to 4 hour inclusive
            // range check, in the order min warmup, max warmup, min cooldown, max cooldown. The
            // min/max ordering is checked only after all four pass.
            var result = EquipmentProfile.MinWarmupTimeValidator.Validate(MinWarmupTime, System.Globalization.CultureInfo.CurrentUICulture);
            
            if (!result.IsValid)
            {
                return result;
            }

            // 4:00:00 passes and 4:00:01 fails. The caption in the message names the field that is
            // out of range.
            if (MinWarmupTime < TimeSpan.FromMinutes(0) || MinWarmupTime > TimeSpan.FromHours(4))
            {
                return new ValidationResult(false, string.Format(ProjectResources.WarmupCooldownValueNotInRange, ProjectResources.MinWarmupTimeCaption));
            }

            result = EquipmentProfile.MaxWarmupTimeValidator.Validate(MaxWarmupTime, System.Globalization.CultureInfo.CurrentUICulture);
            
            if (!result.IsValid)
            {
                return result;
            }

            if (MaxWarmupTime < TimeSpan.FromMinutes(0) || MaxWarmupTime > TimeSpan.FromHours(4))
            {
                return new ValidationResult(false, string.Format(ProjectResources.WarmupCooldownValueNotInRange, ProjectResources.MaxWarmupTimeCaption));
            }

            result = EquipmentProfile.MinCooldownTimeValidator.Validate(MinCooldownTime, System.Globalization.CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            if (MinCooldownTime < TimeSpan.FromMinutes(0) || MinCooldownTime > TimeSpan.FromHours(4))
            {
                return new ValidationResult(false, string.Format(ProjectResources.WarmupCooldownValueNotInRange, ProjectResources.MinCooldownTimeCaption));
            }

            result = EquipmentProfile.MaxCooldownTimeValidator.Validate(MaxCooldownTime, System.Globalization.CultureInfo.CurrentUICulture);

            if (!result.IsValid)
            {
                return result;
            }

            if (MaxCooldownTime < TimeSpan.FromMinutes(0) || MaxCooldownTime > TimeSpan.FromHours(4))
            {
                return new ValidationResult(false, string.Format(ProjectResources.WarmupCooldownValueNotInRange, ProjectResources.MaxCooldownTimeCaption));
            }

            // && binds tighter than ||, so this reads min > max || (min == max && min != 0). Min
            // must be strictly below max unless both are zero. 0 and 0 pass, 10 and 10 minutes
            // fail, 15 and 10 minutes fail.
            if (MinWarmupTime > MaxWarmupTime || MinWarmupTime.TotalMinutes == MaxWarmupTime.TotalMinutes && MinWarmupTime.TotalMinutes != 0)
            {
                return new ValidationResult(false, ProjectResources.MinWarmupTimeGreaterThanOrEqualToMaxWarmupTime);
            }

            // The same rule applied to the cooldown times.
            if (MinCooldownTime > MaxCooldownTime || MinCooldownTime.TotalMinutes == MaxCooldownTime.TotalMinutes && MinCooldownTime.TotalMinutes != 0)
            {
                return new ValidationResult(false, ProjectResources.MinCooldownTimeGreaterThanOrEqualToMaxCooldownTime);
            }

            return new ValidationResult(true, null);
        }
    }
}
