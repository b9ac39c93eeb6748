/*
 * Draws point features with the selected ones last, and lets callers replace the feature set for a
 * single draw. If FeaturesToDraw holds anything, DrawCore draws it instead of the features the
 * layer supplied. It then empties FeaturesToDraw, so the next draw falls back to the layer's
 * features. The chosen set is stored in _features before Refresh(canvas) runs, so subclasses can
 * read it while refreshing and while drawing.
 */
using Fenrario.Apex.Client.Common.Mapping.Interfaces;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.Common.Mapping.Styles
{
  public abstract class MapPointStyle : PointStyle, IMapStyle
  {
    /// <summary>
    /// Holds the feature set chosen for the current DrawCore call and is reassigned on every call.
    /// </summary>
    protected IEnumerable<Feature> _features;

    protected abstract void DrawFeature(Feature feature, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers);
    protected abstract void Refresh(GeoCanvas canvas);

    public MapPointStyle(): base()
    {
      FeaturesToDraw = new Collection<Feature>();
    }

    public int DefaultImageWidth { get; set; }
    public int DefaultImageHeight { get; set; }
    public Collection<Feature> FeaturesToDraw { get; set; }
    public double TransparencyFactor { get; set; }

    protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
    {
      // For example, with 3 features queued in FeaturesToDraw and 10 supplied by the layer, only
      // the 3 queued features are drawn.
      if (FeaturesToDraw.Count > 0) 
        _features = FeaturesToDraw;
      else 
        _features = features;

      Refresh(canvas);

      Collection<Feature> selectedFeatures = new Collection<Feature>();
      foreach (Feature feature in _features)
      {
        if (feature.Tag is Tools.FeatureAttributes featureAttributes && featureAttributes.Selected)
        {
          selectedFeatures.Add(feature);
          continue;
        }

        DrawFeature(feature, canvas, labelsInThisLayer, labelsInAllLayers);
      }

      foreach (Feature selectedFeature in selectedFeatures)
      {
        DrawFeature(selectedFeature, canvas, labelsInThisLayer, labelsInAllLayers);
      }

      // Clearing only after both passes keeps the queued set intact while _features still refers
      // to it.
      if (FeaturesToDraw.Count > 0) 
        FeaturesToDraw.Clear();
    }
  }
}
