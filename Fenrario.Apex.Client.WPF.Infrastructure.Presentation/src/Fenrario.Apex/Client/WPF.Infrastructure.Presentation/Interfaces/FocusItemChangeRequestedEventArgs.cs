/*
 * Event data carrying one read-write flag saying whether the focus item changed.
 */
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces
{
    public class FocusItemChangeRequestedEventArgs : EventArgs
    {
        public bool IsFocusItemChanged { get; set; }
    }
}
