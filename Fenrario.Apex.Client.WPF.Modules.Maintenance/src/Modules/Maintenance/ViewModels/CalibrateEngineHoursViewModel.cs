/*
 * Backs a dialog for calibrating engine hours. Populate takes the current hours, the runtime
 * source and whether that source is user-locked, and builds the caption-keyed source choices and
 * the initial selection. The chosen (source, locked) pair is read back through
 * TotalEngineRuntimeSource and TotalEngineRuntimeSourceIsUserLocked. ApplyCommand sets WasApplied
 * and closes the view passed as its parameter. Populate has to run before those two getters are
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Microsoft.Practices.ObjectBuilder2;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class CalibrateEngineHoursViewModel : BaseDialogViewModel, ICalibrateEngineHoursViewModel
    {
        /// <summary>
        /// Keys are display captions and values are (source, user-locked) pairs; Populate fills it
        /// with exactly three entries.
        /// </summary>
        public Dictionary<String, Tuple<TotalEngineRuntimeSource,bool>> SelectedSourceOptions { get; private set; }
        public Tuple<TotalEngineRuntimeSource, bool> SelectedSourceOption
        {
            get
            {
                return _selectedSourceOption;
            }
            set
            {
                // For Tuple, != compares references, so a new tuple with equal values still counts
                // as a change and raises the notification.
                if (_selectedSourceOption != value)
                {
                    _selectedSourceOption = value;
                    OnPropertyChanged("SelectedSourceOption");
                }
            }
        }
        public bool WasApplied { get; set; }
        private Double? _engineHours;
        public Double? EngineHours
        {
            get
            {
                return _engineHours;
            }
            set
            {
                // Lifted comparison on double?: null to null is no change, while null to 0 is a
                // change.
                if (_engineHours != value)
                {
                    _engineHours = value;
                    OnPropertyChanged("EngineHours");
                }
            }
        }
        /// <summary>
        /// Reads Item1 of SelectedSourceOption, so a selection has to exist first.
        /// </summary>
        public TotalEngineRuntimeSource TotalEngineRuntimeSource
        {
            get
            {
                return SelectedSourceOption.Item1;
            }
        }
        /// <summary>
        /// Item2 is true when one of the two fixed options was chosen and false for the auto
        /// option.
        /// </summary>
        public bool TotalEngineRuntimeSourceIsUserLocked
        {
            get
            {
                return SelectedSourceOption.Item2;
            }
        }
        public ICommand ApplyCommand { get; }

        private Tuple<TotalEngineRuntimeSource, bool> _selectedSourceOption;
        private readonly ICustomLogger _customLogger;

        public CalibrateEngineHoursViewModel(ITitleViewModel titleInfo, ICustomLogger customLogger) : base(titleInfo)
        {
            TitleInfo.Title = ProjectResources.CalibrateTitle;
            _customLogger = customLogger;
            _customLogger.SetLoggerName(GetType());
            ApplyCommand = new DelegateCommandEx<object>(ApplyExecute, CanApplyExecute, _customLogger, true);
            // Created here so the property is not null before Populate runs.
            SelectedSourceOptions = new Dictionary<string, Tuple<TotalEngineRuntimeSource, bool>>();
        }

        public void Populate(Double? engineHoursValue, TotalEngineRuntimeSource source, Boolean sourceIsUserLocked)
        {
            EngineHours = engineHoursValue;
            // The old dictionary is emptied and then replaced by a new instance, so anyone still
            // holding the old reference sees it empty.
            SelectedSourceOptions.Clear();
            SelectedSourceOptions = new Dictionary<String, Tuple<TotalEngineRuntimeSource, bool>>();

            String autoSourceDisplayName = null;
            // An unlocked source gets an auto caption naming the current source when it is the
            // device or the vehicle bus; a locked source, or an unlocked one of any other value,
            // gets the plain auto caption.
            if (sourceIsUserLocked == false)
            {
                if (source == TotalEngineRuntimeSource.Device)
                    autoSourceDisplayName = ProjectResources.AutoSourceCurrentDeviceCaption;
                else if (source == TotalEngineRuntimeSource.VehicleBus)
                    autoSourceDisplayName = ProjectResources.AutoSourceCurrentVehicleBusCaption;
                else
                    autoSourceDisplayName = ProjectResources.AutoSourceCaption;
            }
            else
                autoSourceDisplayName = ProjectResources.AutoSourceCaption;

            // Dictionary.Add throws on a repeated key, so the three captions must differ.
            SelectedSourceOptions.Add(autoSourceDisplayName, new Tuple<TotalEngineRuntimeSource, bool>(source, false));
            SelectedSourceOptions.Add(ProjectResources.VehicleBusSourceCaption, new Tuple<TotalEngineRuntimeSource, bool>(TotalEngineRuntimeSource.VehicleBus, true));
            SelectedSourceOptions.Add(ProjectResources.DeviceSourceCaption, new Tuple<TotalEngineRuntimeSource, bool>(TotalEngineRuntimeSource.Device, true));

            // Example: Populate(1200, Device, false) selects the auto entry (Device, false), and
            // Populate(1200, VehicleBus, true) selects (VehicleBus, true); a locked Auto source
            // leaves the previous selection as it was.
            if (sourceIsUserLocked == false)
                SelectedSourceOption = SelectedSourceOptions.Single(o => (o.Value.Item2 == false)).Value;
            else
            {
                if (source != TotalEngineRuntimeSource.Auto)
                    SelectedSourceOption = SelectedSourceOptions.Single(o => o.Value.Item1 == source && o.Value.Item2 == true).Value;
            }

        }
        /// <summary>
        /// WasApplied is set before the close; a parameter that is not an ICalibrateEngineHoursView
        /// only sets the flag and closes nothing.
        /// </summary>
        private void ApplyExecute(object view)
        {
            WasApplied = true;
            var dialogView = view as ICalibrateEngineHoursView;
            dialogView?.Close();
        }
        /// <summary>
        /// Apply is always enabled.
        /// </summary>
        private bool CanApplyExecute(object o)
        {
            return true;
        }
    }
}
