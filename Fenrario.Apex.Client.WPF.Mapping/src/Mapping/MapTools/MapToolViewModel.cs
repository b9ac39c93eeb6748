/*
 * View model base for map tool views. Executing CancelCommand raises Canceled, and MapTool's View
 * setter subscribes to that event so that a cancel from the view clears the map's active tool.
 */
using System;
using System.Windows.Input;
using Fenrario.Apex.Client.WPF.Foundation.Commands;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;

namespace Fenrario.Apex.Client.WPF.Mapping.MapTools
{
    public class MapToolViewModel : BaseViewModel
    {
        #region Constructors

        public MapToolViewModel()
        {
            CancelCommand = new DelegateCommandEx(CancelExecute, false);
        }

        #endregion

        #region Properties

        public ICommand CancelCommand { get; private set; }

        #endregion

        #region Events

        public event EventHandler Canceled;

        #endregion

        #region ICommand Implementation

        private void CancelExecute()
        {
            Canceled(this, new EventArgs());
        }

        #endregion
    }
}
