/*
 * Holds the editing state for network travel rules in the mapping dialogs. TravelRuleViewModel
 * keeps the shared rush-hour or restricted speed settings, and TravelPathRuleViewModel and
 * TravelPolygonRuleViewModel add a travel direction or road-class checkboxes on top of it. Each
 * class is loaded with Populate, which copies a model rule into bindable properties and then
 * clears HasUnsavedChanges. It is read back with PrepareItem, which writes the properties onto a
 * rule the caller supplies. The derived Populate and PrepareItem call the base versions first, so
 * model type and speed are handled in one place before the subclass adds its own fields.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using System.Globalization;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.WPF.Modules.Mapping.Resources;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    /// <summary>
    /// Path-rule editor that adds only a travel direction to the speed settings of the base class.
    /// </summary>
    public class TravelPathRuleViewModel : TravelRuleViewModel
    {
        private NetworkTravelDirection _direction;

        public TravelPathRuleViewModel(SingleRegionContext regionContext)
            : base(regionContext)
        {
        }

        /// <summary>
        /// Loads the base speed fields first, then the direction. HasUnsavedChanges is cleared
        /// again here because Direction is assigned after the base Populate already cleared it, and
        /// the object should count as unmodified once loading ends.
        /// </summary>
        public void Populate(NetworkRestrictedPathRule travelRule)
        {
            base.Populate(travelRule);

            this.Direction = travelRule.TravelDirection;

            HasUnsavedChanges = false;
        }

        public void PrepareItem(ref NetworkRestrictedPathRule travelRule)
        {
            // The widening to the base type is needed because a ref argument must match the
            // parameter type exactly. base.PrepareItem only sets members on the object and never
            // reassigns it, so its writes land on travelRule itself.
            NetworkTravelRule rule = travelRule;
            base.PrepareItem(ref rule);

            travelRule.TravelDirection = this.Direction;
        }

        public NetworkTravelDirection Direction
        {
            get
            {
                return _direction;
            }
            // Unlike the other properties in this file, this setter raises PropertyChanged on
            // every assignment, even when the value is unchanged.
            set
            {
                _direction = value;
                OnPropertyChanged(nameof(Direction));
            }
        }
    }

    /// <summary>
    /// Polygon-rule editor that maps four road-class checkboxes to and from the rule's
    /// NetworkArcRenderingCodeFlags.
    /// </summary>
    public class TravelPolygonRuleViewModel : TravelRuleViewModel
    {
        private bool _applyToInterstate;
        private bool _applyToPrimary;
        private bool _applyToSecondary;
        private bool _applyToLocal;

        public TravelPolygonRuleViewModel(SingleRegionContext regionContext)
            : base(regionContext)
        {
        }

        public void Populate(NetworkTravelPolygonRule travelRule)
        {
            base.Populate(travelRule);

            // Each checkbox is derived by testing one flag. Toll is not tested, so a stored
            // Interstate | Toll value reads back as ApplyToInterstate alone.
            this.ApplyToInterstate = travelRule.RenderingCodes.HasFlag(NetworkArcRenderingCodeFlags.Interstate);
            this.ApplyToPrimary = travelRule.RenderingCodes.HasFlag(NetworkArcRenderingCodeFlags.Primary);
            this.ApplyToSecondary = travelRule.RenderingCodes.HasFlag(NetworkArcRenderingCodeFlags.Secondary);
            this.ApplyToLocal = travelRule.RenderingCodes.HasFlag(NetworkArcRenderingCodeFlags.Local);

            // Cleared last so that the four checkbox assignments above leave the editor in an
            // unmodified state.
            HasUnsavedChanges = false;
        }

        public void PrepareItem(ref NetworkTravelPolygonRule travelRule)
        {
            NetworkTravelRule rule = travelRule;
            base.PrepareItem(ref rule);

            // Flags are rebuilt from None rather than edited, so unchecking a box removes its
            // bits. Example: with Interstate and Primary checked the result is Interstate | Toll |
            // Primary, and with nothing checked it is None.
            travelRule.RenderingCodes = NetworkArcRenderingCodeFlags.None;
            if (ApplyToInterstate)
            {
                // Interstate also switches on Toll, so toll roads follow the interstate checkbox
                // and have no box of their own.
                travelRule.RenderingCodes |= NetworkArcRenderingCodeFlags.Interstate | NetworkArcRenderingCodeFlags.Toll;
            }
            if (ApplyToPrimary)
            {
                travelRule.RenderingCodes |= NetworkArcRenderingCodeFlags.Primary;
            }
            if (ApplyToSecondary)
            {
                travelRule.RenderingCodes |= NetworkArcRenderingCodeFlags.Secondary;
            }
            // Local is stored as every bit of All except Interstate, Toll, Primary and Secondary.
            // With only Local checked, the rule holds All minus those four, and Populate reads it
            // back through HasFlag(Local).
            if (ApplyToLocal)
            {
                // This accounts for future rendering codes
                travelRule.RenderingCodes |= NetworkArcRenderingCodeFlags.All & ~(NetworkArcRenderingCodeFlags.Interstate | NetworkArcRenderingCodeFlags.Toll |
                    NetworkArcRenderingCodeFlags.Primary | NetworkArcRenderingCodeFlags.Secondary);
            }
        }

        public bool ApplyToInterstate
        {
            get
            {
                return _applyToInterstate;
            }
            set
            {
                if (_applyToInterstate != value)
                {
                    _applyToInterstate = value;
                    OnPropertyChanged(nameof(ApplyToInterstate));
                }
            }
        }

        public bool ApplyToPrimary
        {
            get
            {
                return _applyToPrimary;
            }
            set
            {
                if (_applyToPrimary != value)
                {
                    _applyToPrimary = value;
                    OnPropertyChanged(nameof(ApplyToPrimary));
                }
            }
        }

        public bool ApplyToSecondary
        {
            get
            {
                return _applyToSecondary;
            }
            set
            {
                if (_applyToSecondary != value)
                {
                    _applyToSecondary = value;
                    OnPropertyChanged(nameof(ApplyToSecondary));
                }
            }
        }

        public bool ApplyToLocal
        {
            get
            {
                return _applyToLocal;
            }
            set
            {
                if (_applyToLocal != value)
                {
                    _applyToLocal = value;
                    OnPropertyChanged(nameof(ApplyToLocal));
                }
            }
        }
    }

    /// <summary>
    /// Shared speed editing for travel rules. A rule is either rush hour, carrying a speed modifier
    /// that is an absolute speed or a percentage, or restricted, carrying a zero absolute speed.
    /// </summary>
    public class TravelRuleViewModel : EditableViewModel
    {
        private SingleRegionContext _regionContext;
        private double _speedOverride;
        private double _speedPercentage;
        private bool _isRushHourRule;
        private bool _usePercentage;

        public TravelRuleViewModel(SingleRegionContext regionContext)
            : base()
        {
            _regionContext = regionContext;
        }

        /// <summary>
        /// Loads the model type and, for rush-hour rules only, the speed modifier. For restricted
        /// rules, UsePercentage, SpeedOverride and SpeedPercentage keep whatever values they
        /// already had.
        /// </summary>
        public void Populate(NetworkTravelRule travelRule)
        {
            IsRushHourRule = travelRule.TravelModelType == NetworkTravelModelType.RushHour;

            if (IsRushHourRule)
            {
                UsePercentage = travelRule.SpeedModifier.IsRelative;
                if (UsePercentage)
                {
                    // The field not in use is reset to its model default, so the editor shows no
                    // leftover value from a rule loaded earlier. Example: a relative rule at 80
                    // yields UsePercentage true, SpeedPercentage 80 and SpeedOverride
                    // DefaultSpeed.
                    SpeedOverride = NetworkTravelRule.DefaultSpeed;
                    SpeedPercentage = travelRule.SpeedModifier.Percentage;
                }
                else
                {
                    SpeedOverride = travelRule.SpeedModifier.Speed.Value;
                    SpeedPercentage = NetworkTravelRule.DefaultPercentage;
                }
            }
            
            HasUnsavedChanges = false;
        }

        /// <summary>
        /// Writes this editor's state onto an existing rule object rather than creating one. For
        /// rush hour, only the active half of the speed modifier is written, so the other half
        /// keeps whatever the passed object held.
        /// </summary>
        public void PrepareItem(ref NetworkTravelRule travelRule)
        {
            if (IsRushHourRule)
            {
                travelRule.TravelModelType = NetworkTravelModelType.RushHour;
                travelRule.SpeedModifier.IsRelative = UsePercentage;
                if (UsePercentage)
                {
                    travelRule.SpeedModifier.Percentage = SpeedPercentage;
                }
                else
                {
                    travelRule.SpeedModifier.Speed = new Speed() { Value = SpeedOverride };
                }
            }
            else
            {
                // Restricted rules carry no speed choice. The model type is set and the modifier
                // is forced to an absolute speed of 0, whatever the editor's speed fields hold.
                travelRule.TravelModelType = NetworkTravelModelType.Restricted;
                travelRule.SpeedModifier.Speed = new Speed() { Value = 0 };
                travelRule.SpeedModifier.IsRelative = false;
            }
        }

        public bool IsRushHourRule
        {
            get { return _isRushHourRule; }
            set
            {
                if (_isRushHourRule != value)
                {
                    _isRushHourRule = value;
                    OnPropertyChanged(nameof(IsRushHourRule));
                }
            }
        }

        public double SpeedOverride
        {
            get { return _speedOverride; }
            set
            {
                if (_speedOverride != value)
                {
                    _speedOverride = value;
                    OnPropertyChanged(nameof(SpeedOverride));
                }
            }
        }

        /// <summary>
        /// Resolves the speed unit label in three steps. When a business unit is available, the
        /// signed-in user's own measurement options win and the business unit's options are the
        /// fallback; without one, the static CurrentMeasurementOptions are used.
        /// </summary>
        public string LocalizedSpeedUnit
        {
            get
            {
                // The null-conditional operators cover a missing current context or business unit.
                // The resulting string only serves as a presence test here and is computed again
                // below when it is needed.
                string businessUnitSpeedUnit = SingleRegionContext.Current?.BusinessUnit?.MeasurementOptions.SpeedUnit.ToLocalizedString();
                if (businessUnitSpeedUnit != null)
                {
                    // Reads the user session from the service locator on every get, and reads the
                    // static SingleRegionContext.Current rather than the context given to the
                    // constructor.
                    var settings = ServiceLocator.Current.GetInstance<UserSession>().User.Settings;
                    if (settings.MeasurementOptions != null)
                        return settings.MeasurementOptions.SpeedUnit.ToLocalizedString();
                    return SingleRegionContext.Current.BusinessUnit.MeasurementOptions.SpeedUnit.ToLocalizedString();
                }
                return SingleRegionContext.CurrentMeasurementOptions.SpeedUnit.ToLocalizedString();
            }
        }
        /// <summary>
        /// Speed Percentage
        /// </summary>
        public double SpeedPercentage
        {
            get { return _speedPercentage; }
            set
            {
                if (_speedPercentage != value)
                {
                    _speedPercentage = value;
                    OnPropertyChanged(nameof(SpeedPercentage));
                }
            }
        }

        public bool UsePercentage
        {
            get { return _usePercentage; }
            set
            {
                if (_usePercentage != value)
                {
                    _usePercentage = value;
                    OnPropertyChanged(nameof(UsePercentage));
                }
            }
        }

        /// <summary>
        /// Speed checks apply only to rush-hour rules. Each validator runs with the current UI
        /// culture, the first failing result is returned, and restricted rules go straight to the
        /// base validation.
        /// </summary>
        public override ValidationResult Validate()
        {
            if (IsRushHourRule)
            {
                // Both values are validated whatever UsePercentage is, so the one not in use must
                // also pass. Populate seeds that value with the NetworkTravelRule default.
                ValidationResult result = NetworkTravelRule.SpeedOverrideValidator.Validate(SpeedOverride, CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }

                result = NetworkTravelRule.SpeedPercentageValidator.Validate(SpeedPercentage, CultureInfo.CurrentUICulture);
                if (!result.IsValid)
                {
                    return result;
                }
            }
            return base.Validate();
        }
    }
}
