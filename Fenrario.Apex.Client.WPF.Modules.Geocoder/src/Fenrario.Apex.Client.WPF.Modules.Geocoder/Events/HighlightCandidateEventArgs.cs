/*
 * Event arguments carrying one geocode candidate to highlight, fixed at construction because the
 * setter is private.
 */
using System;
using Fenrario.Apex.Client.Common.Core.Interfaces;

namespace Fenrario.Apex.Client.WPF.Modules.Geocoder.Events
{
    public class HighlightCandidateEventArgs : EventArgs
    {
        public HighlightCandidateEventArgs(IGeocodeCandidate candidate)
        {
            Candidate = candidate;
        }

        public IGeocodeCandidate Candidate { get; private set; }
    }
}
