/*
 * Contract for a disposable view model that raises property-change notifications and exposes a
 * title model, which UpdateTitle changes.
 */
using System;
using System.ComponentModel;

namespace Fenrario.Apex.Client.WPF.Foundation.Interfaces
{
    public interface IBaseViewModel : IDisposable, INotifyPropertyChanged
    {
        #region Properties

        ITitleViewModel TitleInfo { get; }

        #endregion

        #region Public Methods

        void UpdateTitle(string title);

        #endregion
    }
}
