/*
 * Event arguments carrying the text description of a validation failure, fixed once constructed.
 */
using System;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Events
{
    public class ValidationFailureEventArgs : EventArgs
    {
        public ValidationFailureEventArgs(string description)
        {
            Description = description;
        }
        
        public string Description { get; private set; }
    }
}
