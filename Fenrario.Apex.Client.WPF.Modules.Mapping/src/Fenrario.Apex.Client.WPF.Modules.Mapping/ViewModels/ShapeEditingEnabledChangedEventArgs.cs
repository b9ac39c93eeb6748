/*
 * Event data saying whether shape editing is now enabled.
 */
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    public class ShapeEditingEnabledChangedEventArgs : EventArgs
    {
        public bool Enabled { get; set; }
    }
}
