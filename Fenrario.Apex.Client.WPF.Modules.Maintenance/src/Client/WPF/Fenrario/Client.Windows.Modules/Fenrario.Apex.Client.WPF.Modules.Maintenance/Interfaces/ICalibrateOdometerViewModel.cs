/*
 * Declares the odometer counterpart of the engine-hours calibration view model. Populate takes a
 * nullable reading, its source and a lock flag. Read-only properties expose the odometer, source,
 * lock flag and WasApplied.
 */
using System;
using System.ComponentModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces
{
    public interface ICalibrateOdometerViewModel : IDialogViewModel, IBaseViewModel, IDisposable, INotifyPropertyChanged
    {
        void Populate( double? odometerValue, OdometerSource source, bool sourceIsUserLocked );

        double? Odometer { get; }

        OdometerSource OdometerSource { get; }

        bool OdometerSourceIsUserLocked { get; }

        bool WasApplied { get; }
    }
}
