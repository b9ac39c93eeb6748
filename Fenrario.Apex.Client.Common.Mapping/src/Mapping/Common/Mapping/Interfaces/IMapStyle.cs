/*
 * Properties shared by the map styles: the features queued for drawing and a transparency factor.
 */
using System.Collections.ObjectModel;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.Common.Mapping.Interfaces
{
  public interface IMapStyle
  {
    Collection<Feature> FeaturesToDraw { get; set; }
    double TransparencyFactor { get; set; }
  }
}
