/*
 * Holds an address standardization result as a formatted string plus a structured Address, both
 * publicly settable.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Events
{
    public class StandardizeAddressEventArgs : EventArgs
    {
        public String FormattedAddress { get; set; }
        public Address StandardizedAddress { get; set; }
    }
}
