/*
 * Carries one address street search: criteria, maximum result count and the map-view limit flag.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Models;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.ViewModels
{
    public class StreetQuerybyAddressEventArgs : EventArgs
    {
        public AddressCriteria AddressCriteria { get; set; }
        public int MaxResults;
        public bool LimitToMapView { get; set; }
    }
}
