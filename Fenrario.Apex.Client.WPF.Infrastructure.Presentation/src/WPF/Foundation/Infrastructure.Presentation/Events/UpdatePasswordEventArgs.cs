/*
 * Event data with the old and new password strings and a Handled flag that a handler can set.
 */
using System;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events
{
    public class UpdatePasswordEventArgs : System.EventArgs
    {
        public String OldPassword { get; set; }
        public String NewPassword { get; set; }
        public Boolean Handled { get; set; }
    }
}
