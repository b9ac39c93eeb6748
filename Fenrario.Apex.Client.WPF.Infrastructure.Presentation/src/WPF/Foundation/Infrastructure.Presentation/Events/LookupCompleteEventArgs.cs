/*
 * Event data for a completed lookup: three separate flags, all false until set, because the
 * constructor assigns nothing.
 */
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events
{
    public class LookupCompleteEventArgs : EventArgs
    {
        public LookupCompleteEventArgs()
        {
            
        }

        public bool IsNoneSelected { get; set; }
        public bool SelectionChanged { get; set; }
        public bool NewItem { get; set; }
    }
}
