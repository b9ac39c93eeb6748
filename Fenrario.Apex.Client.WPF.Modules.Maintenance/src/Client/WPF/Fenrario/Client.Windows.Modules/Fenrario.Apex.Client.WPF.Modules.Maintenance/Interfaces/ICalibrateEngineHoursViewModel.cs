/*
 * Declares a dialog view model for engine-hours calibration. Populate takes a nullable hours
 * value, its source and a lock flag. Read-only properties expose the engine hours, source, lock
 * flag and WasApplied.
 */
using System;
using System.ComponentModel;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Maintenance.Interfaces
{
    public interface ICalibrateEngineHoursViewModel : IDialogViewModel, IBaseViewModel, IDisposable, INotifyPropertyChanged
    {
        /// <summary>
        /// Hours may be null here, and the EngineHours property is nullable too.
        /// </summary>
        void Populate( double? engineHoursValue, TotalEngineRuntimeSource source, bool sourceIsUserLocked );

        double? EngineHours { get; }

        TotalEngineRuntimeSource TotalEngineRuntimeSource { get; }

        bool TotalEngineRuntimeSourceIsUserLocked { get; }

        bool WasApplied { get; }
    }
}
