/*
 * One geocoding candidate that adds to IGeocodePoint's coordinate a point-of-interest name, an
 * Address and a QueryAddress, an integer quality with its text, a distance, a grid quality object
 * and an arc shape.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using System;

namespace Fenrario.Apex.Client.Common.Core.Interfaces
{
    public interface IGeocodeCandidate : IGeocodePoint
    {
        //Address properties

        string PointOfInterestName { get; set; }
        
        Address Address { get; set; }
        
        Address QueryAddress { get; set; }

        //Match quality properties

        int Quality { get; set; }
        
        String QualityText { get; }
        
        Distance Distance { get; set; }

        object GridQuality { get; }
        
        PointPath ArcShape { get; set; }

    }
}
