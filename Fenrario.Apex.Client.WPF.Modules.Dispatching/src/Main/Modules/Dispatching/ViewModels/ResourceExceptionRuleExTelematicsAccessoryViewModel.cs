/*
 * Configures a rule function bound to one telematics input/output accessory. The user picks an
 * accessory from TelematicsInputOutputAccessories, chooses which voltage states trigger the rule,
 * and sets the motion conditions: while traveling, or while stopped along with one or more stop
 * kinds. The voltage captions come from the chosen accessory's binary sensor options when it is a
 * binary sensor, and from the Default label properties otherwise. Validate requires a voltage
 * state and a valid motion choice before deferring to the base rules. GenerateDescriptor formats
 * FormatString with the selected accessory itself.
 */
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Dispatching.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Dispatching.ViewModels
{
    /// <summary>
    /// ResourceExceptionRuleExTelematicsAccessory expception rule telematics accessory view model.
    /// </summary>
    public class ResourceExceptionRuleExTelematicsAccessoryViewModel : ResourceExceptionRuleExFunctionViewModel
    {
        /// <summary>
        /// Starts as an empty list so the Equals call in the setter has an instance to call on the
        /// first assignment.
        /// </summary>
        private List<TelematicsInputOutputAccessory> _telematicsInputOutputAccessories = new List<TelematicsInputOutputAccessory>();
        private TelematicsInputOutputAccessory _telematicsInputOutputAccessory;

        /// <summary>
        /// These are the motion conditions. Validate accepts GenerateWhileTraveling alone, or
        /// GenerateWhileStopped together with at least one of GenerateAtDepot or the stop-kind
        /// flags below.
        /// </summary>
        private bool _generateWhileStopped;
        private bool _generateWhileTraveling;
        private bool _generateAtDepot;

        /// <summary>
        /// These stop kinds only matter to Validate when GenerateWhileTraveling is false.
        /// </summary>
        private bool _diversionStop;
        private bool _maintenanceStop;
        private bool _midRouteDepotStop;
        private bool _breakStop;
        private bool _layoverStop;
        private bool _restrictedStop;
        private bool _routeDelayStop;
        private bool _unknownStop;

        /// <summary>
        /// These are the accessory states that trigger the rule, and Validate requires at least one
        /// of them to be set.
        /// </summary>
        private bool _voltageHighValue;
        private bool _voltageLowValue;

        public List<TelematicsInputOutputAccessory> TelematicsInputOutputAccessories
        {
            get
            {
                return _telematicsInputOutputAccessories;
            }
            set
            {
                // List<T> does not override Equals, so this compares references. Assigning a new
                // list with identical contents still replaces the field and raises the
                // notification.
                if (!_telematicsInputOutputAccessories.Equals(value))
                {
                    _telematicsInputOutputAccessories = value;
                    OnPropertyChanged("TelematicsInputOutputAccessories");
                }
            }
        }

        /// <summary>
        /// The two voltage labels and the lookup text are all derived from the selection, so their
        /// notifications are raised along with the selection's own to keep bound captions current.
        /// </summary>
        public TelematicsInputOutputAccessory SelectedTelematicsInputOutputAccessory
        {
            get { return _telematicsInputOutputAccessory; }
            set
            {
                if (!ReferenceEquals(_telematicsInputOutputAccessory, value))
                {
                    _telematicsInputOutputAccessory = value;
                    OnPropertyChanged("SelectedTelematicsInputOutputAccessory");
                    OnPropertyChanged("VoltageHighLabel");
                    OnPropertyChanged("VoltageLowLabel");
                    OnPropertyChanged("TelematicsInputOutputAccessoryLookupText");
                }
            }
        }

        /// <summary>
        /// The selected accessory's ToString supplies this text, the same text that
        /// GenerateDescriptor puts into {0}.
        /// </summary>
        public string TelematicsInputOutputAccessoryLookupText { get { return SelectedTelematicsInputOutputAccessory.ToString(); } }

        public bool VoltageHighValue
        {
            get { return _voltageHighValue; }
            set
            {
                if (_voltageHighValue != value)
                {
                    _voltageHighValue = value;
                    OnPropertyChanged("VoltageHighValue");
                }
            }
        }

        public bool VoltageLowValue
        {
            get { return _voltageLowValue; }
            set
            {
                if (_voltageLowValue != value)
                {
                    _voltageLowValue = value;
                    OnPropertyChanged("VoltageLowValue");
                }
            }
        }

        public bool GenerateWhileTraveling
        {
            get { return _generateWhileTraveling; }
            set
            {
                if (_generateWhileTraveling != value)
                {
                    _generateWhileTraveling = value;
                    OnPropertyChanged("GenerateWhileTraveling");
                }
            }
        }

        public bool GenerateWhileStopped
        {
            get { return _generateWhileStopped; }
            set
            {
                if (_generateWhileStopped != value)
                {
                    _generateWhileStopped = value;
                    OnPropertyChanged("GenerateWhileStopped");
                }
            }
        }

        public bool GenerateAtDepot
        {
            get { return _generateAtDepot; }
            set
            {
                if (_generateAtDepot != value)
                {
                    _generateAtDepot = value;
                    OnPropertyChanged("GenerateAtDepot");
                }
            }
        }

        public bool DiversionStop
        {
            get { return _diversionStop; }
            set
            {
                if (_diversionStop != value)
                {
                    _diversionStop = value;
                    OnPropertyChanged("DiversionStop");
                }
            }
        }

        public bool MaintenanceStop
        {
            get { return _maintenanceStop; }
            set
            {
                if (_maintenanceStop != value)
                {
                    _maintenanceStop = value;
                    OnPropertyChanged("MaintenanceStop");
                }
            }
        }

        public bool MidRouteDepotStop
        {
            get { return _midRouteDepotStop; }
            set
            {
                if (_midRouteDepotStop != value)
                {
                    _midRouteDepotStop = value;
                    OnPropertyChanged("MidRouteDepotStop");
                }
            }
        }

        public bool BreakStop
        {
            get { return _breakStop; }
            set
            {
                if (_breakStop != value)
                {
                    _breakStop = value;
                    OnPropertyChanged("BreakStop");
                }
            }
        }

        public bool LayoverStop
        {
            get { return _layoverStop; }
            set
            {
                if (_layoverStop != value)
                {
                    _layoverStop = value;
                    OnPropertyChanged("LayoverStop");
                }
            }
        }

        public bool RestrictedStop
        {
            get { return _restrictedStop; }
            set
            {
                if (_restrictedStop != value)
                {
                    _restrictedStop = value;
                    OnPropertyChanged("RestrictedStop");
                }
            }
        }

        public bool RouteDelayStop
        {
            get { return _routeDelayStop; }
            set
            {
                if (_routeDelayStop != value)
                {
                    _routeDelayStop = value;
                    OnPropertyChanged("RouteDelayStop");
                }
            }
        }

        public bool UnknownStop
        {
            get { return _unknownStop; }
            set
            {
                if (_unknownStop != value)
                {
                    _unknownStop = value;
                    OnPropertyChanged("UnknownStop");
                }
            }
        }

        public string VoltageHighLabel
        {
            get
            {
                // The list is searched by the selected accessory's EntityKey rather than by
                // reference. SingleOrDefault returns null when no entry matches, which leads to
                // the default label, and throws InvalidOperationException if two entries share the
                // key. Only a binary sensor entry supplies its own caption. Any other accessory
                // type falls back to DefaultVoltageHighLabel.
                var tioa = TelematicsInputOutputAccessories.SingleOrDefault(t => t.EntityKey == SelectedTelematicsInputOutputAccessory.EntityKey);
                return tioa != null && tioa.AccessoryType == TelematicsInputOutputAccessoryType.BinarySensor ? tioa.BinarySensorOptions.VoltageHighLabel : DefaultVoltageHighLabel;
            }
        }

        public string VoltageLowLabel
        {
            get
            {
                // This is the same lookup as VoltageHighLabel, but it reads the low-voltage
                // caption and falls back to DefaultVoltageLowLabel.
                var tioa = TelematicsInputOutputAccessories.SingleOrDefault(t => t.EntityKey == SelectedTelematicsInputOutputAccessory.EntityKey);
                return tioa != null && tioa.AccessoryType == TelematicsInputOutputAccessoryType.BinarySensor ? tioa.BinarySensorOptions.VoltageLowLabel : DefaultVoltageLowLabel;
            }
        }

        /// <summary>
        /// These captions are used whenever the selected accessory has no matching binary sensor
        /// entry in the list.
        /// </summary>
        public string DefaultVoltageHighLabel { get; set; }
        public string DefaultVoltageLowLabel { get; set; }

        /// <summary>
        /// The accessory object itself is the format argument, so its ToString fills placeholder
        /// {0}. A null or empty FormatString gives an empty descriptor.
        /// </summary>
        protected override string GenerateDescriptor()
        {
            if (string.IsNullOrEmpty(FormatString))
                return string.Empty;
            else
                return string.Format(FormatString, SelectedTelematicsInputOutputAccessory);
        }

        /// <summary>
        /// Both checks always run, and a failing motion check overwrites an earlier voltage
        /// failure. Example: with both voltage flags off, traveling off, stopped on and no stop
        /// kind set, the motion caption is returned and the voltage caption is lost. base.Validate
        /// is reached only when both checks pass.
        /// </summary>
        public override System.Windows.Controls.ValidationResult Validate()
        {
            var result = new System.Windows.Controls.ValidationResult(true, string.Empty);

            if (!VoltageHighValue && !VoltageLowValue)
            {
                result = new System.Windows.Controls.ValidationResult(false, ResourceExceptionRuleExGeneralEditView.AccessoryStateRequiredCaption);
            }

            // Always generate while travelling... or,
            if (!GenerateWhileTraveling)
            {
                // Requirement: Always generate while stopped, plus at least one or more of the stop reasons.
                if (!(GenerateWhileStopped && (GenerateAtDepot || DiversionStop || MaintenanceStop || MidRouteDepotStop || BreakStop || LayoverStop || RestrictedStop || RouteDelayStop || UnknownStop)))
                {
                    result = new System.Windows.Controls.ValidationResult(false, ResourceExceptionRuleExGeneralEditView.MotionStateRequiredCaption);
                }
            }

            // When either check has failed, its result is returned here and the base validation is
            // skipped.
            if (!result.IsValid)
                return result;

            return base.Validate();
        }
    }
}
