/*
 * Plain data holder for a shortest path. ArcEndpointIDs starts empty, so a newly built path never
 * has a null list. The two temporary points are nullable and stay unset until assigned.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Spatial;
using System.Collections.Generic;
using Coordinate = Fenrario.Base.Spatial.Coordinate;
using PointPath = Fenrario.Base.Spatial.PointPath;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models
{
    public class ShortestPath
    {
        public ShortestPath()
        {
            ArcEndpointIDs = new List<NetworkArcEndpointID>();
        }

        public List<NetworkArcEndpointID> ArcEndpointIDs { get; set; }
        public bool Complete { get; set; }
        public PointPath PointPath { get; set; }
        public Coordinate? TemporaryFirstPoint { get; set; }
        public Coordinate? TemporaryLastPoint { get; set; }    
    }
}
