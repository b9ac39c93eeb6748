/*
 * Backs a dialog where the user enters an odometer reading and picks where future readings come
 * from. Populate sets the reading and builds a table of three choices keyed by caption: an
 * automatic entry that carries the current source and is not locked, plus locked entries for the
 * vehicle bus and the device. The chosen entry drives both OdometerSource and
 * OdometerSourceIsUserLocked, so Populate must run before either is read. Applying sets WasApplied
 * and closes the view passed as the command parameter; the caller reads WasApplied and the
 * properties afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces;
using System;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels
{
    public class CalibrateOdometerViewModel : BaseDialogViewModel, ICalibrateOdometerViewModel
    {  
        #region Construction & Destruction
        public CalibrateOdometerViewModel(ITitleViewModel titleInfo, ICustomLogger customLogger) 
            : base(titleInfo)
        {
            this.TitleInfo.Title = ProjectResources.CalibrateTitle;
            _customLogger = customLogger;
            this._customLogger.SetLoggerName(this.GetType());
            this.ApplyCommand = new DelegateCommandEx<object>(o => this.ApplyExecute(o), this.CanApplyExecute, this._customLogger, true);

            this.SelectedSourceOptions = new Dictionary<string, Tuple<OdometerSource,bool>>();
        }
        #endregion


        #region ICalibrateOdometerViewModel Members
        public void Populate(double? odometerValue, OdometerSource source, bool sourceIsUserLocked)
        {
            this.Odometer = odometerValue;

            this.SelectedSourceOptions.Clear();
            this.SelectedSourceOptions = new Dictionary<string, Tuple<OdometerSource, bool>>();
            string autoSourceCaption;
            // The automatic caption names the current source only when that source is not
            // user-locked. A locked source gets the plain automatic caption, and so does an
            // unlocked source that is neither device nor vehicle bus.
            if (!sourceIsUserLocked)
            {
                if (source == OdometerSource.Device)
                {
                    autoSourceCaption = ProjectResources.AutoSourceCurrentDeviceCaption;
                }
                else if (source == OdometerSource.VehicleBus)
                {
                    autoSourceCaption = ProjectResources.AutoSourceCurrentVehicleBusCaption;
                }
                else
                {
                    autoSourceCaption = ProjectResources.AutoSourceCaption;
                }
            }
            else
            {
                autoSourceCaption = ProjectResources.AutoSourceCaption;
            }
            // Item2 is the user-lock flag, and only the automatic entry has it false. Captions are
            // the dictionary keys, so Add throws if two of these resource strings are equal.
            this.SelectedSourceOptions.Add(autoSourceCaption, new Tuple<OdometerSource, bool>(source, false));
            this.SelectedSourceOptions.Add(ProjectResources.VehicleBusSourceCaption, new Tuple<OdometerSource, bool>(OdometerSource.VehicleBus, true));
            this.SelectedSourceOptions.Add(ProjectResources.DeviceSourceCaption, new Tuple<OdometerSource, bool>(OdometerSource.Device, true));

            // Example: Populate(1200, Device, false) selects the automatic entry (Device, false),
            // while Populate(1200, VehicleBus, true) selects the locked entry (VehicleBus, true).
            if (!sourceIsUserLocked)
            {
                this.SelectedSourceOption = this.SelectedSourceOptions.Single(o => !o.Value.Item2).Value;
            }
            else
            {
                // With a locked source of None nothing is selected here, so SelectedSourceOption
                // keeps whatever value it held before this call.
                if (source != OdometerSource.None)
                {
                    this.SelectedSourceOption =
                        this.SelectedSourceOptions.Single(o => o.Value.Item1 == source && o.Value.Item2).Value;
                }
            }
        }

        public Tuple<OdometerSource, bool> SelectedSourceOption
        {
            get { return _selectedSourceOption; }
            set
            {
                // Tuple does not overload !=, so this compares references: a separate tuple with
                // equal values still counts as a change and raises the notification.
                if (_selectedSourceOption != value)
                {
                    _selectedSourceOption = value;
                    this.OnPropertyChanged("SelectedSourceOption");
                }
            }
        }

        public Dictionary<string, Tuple<OdometerSource, bool>> SelectedSourceOptions { get; private set; }

        public double? Odometer
        {
            get { return _odometer; }
            set
            {
                if (_odometer != value)
                {
                    _odometer = value;
                    this.OnPropertyChanged("Odometer");
                }
            }
        }

        public OdometerSource OdometerSource
        {
            get { return this.SelectedSourceOption.Item1; }
        }

        public bool OdometerSourceIsUserLocked
        {
            get { return this.SelectedSourceOption.Item2; }
        }
        #endregion


        #region ApplyCommand Members

        public ICommand ApplyCommand { get; }

        /// <summary>
        /// WasApplied is set before the view closes, so code that runs once the dialog closes
        /// already sees it as applied. A null parameter only records the flag.
        /// </summary>
        private void ApplyExecute(object view)
        {
            this.WasApplied = true;
            if (view != null)
            {
                (view as ICalibrateOdometerView).Close();
            }
        }

        public bool WasApplied { get; set; }
        #endregion

        #region ApplyCanExecute
        private bool CanApplyExecute(object o)
        {
            return true;
        }
        #endregion

        #region Fields

        private double? _odometer;
        private Tuple<OdometerSource,bool> _selectedSourceOption;
        private readonly ICustomLogger _customLogger;
        #endregion
    }
}
