/*
 * Draws line features in two passes so that selected features are drawn after all the others.
 * DrawCore calls the subclass's Refresh once, then hands each unselected feature to DrawFeature.
 * Features whose Tag is a FeatureAttributes with Selected set are held back and drawn once the
 * rest are done.
 */
using Fenrario.Apex.Client.Common.Mapping.Interfaces;
using Fenrario.Apex.Client.Common.Mapping.Tools;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ThinkGeo.MapSuite.Core;

namespace Fenrario.Apex.Client.Common.Mapping.Styles
{
  public abstract class MapPathStyle : LineStyle, IMapStyle
  {
    protected abstract void DrawFeature(Feature feature, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers);
    protected abstract void Refresh();

    public MapPathStyle(): base()
    {
      FeaturesToDraw = new Collection<Feature>();
    }

    public Collection<Feature> FeaturesToDraw { get; set; }
    public double TransparencyFactor { get; set; }

    protected override void DrawCore(IEnumerable<Feature> features, GeoCanvas canvas, Collection<SimpleCandidate> labelsInThisLayer, Collection<SimpleCandidate> labelsInAllLayers)
    {
      // Refresh runs once per draw, before any feature, so DrawFeature sees state prepared for
      // this pass.
      Refresh();

      Collection<Feature> selectedFeatures = new Collection<Feature>();

      foreach (Feature feature in features)
      {
        // A null Tag, or a Tag of any other type, makes the feature count as unselected, so it is
        // drawn in the first pass.
        if ((feature.Tag as FeatureAttributes) is FeatureAttributes featureAttributes && featureAttributes.Selected)
        {
          selectedFeatures.Add(feature);
          continue;
        }

        DrawFeature(feature, canvas, labelsInThisLayer, labelsInAllLayers);
      }

      // Later drawing paints over earlier drawing, so selected features end up on top of
      // overlapping unselected ones.
      foreach (Feature selectedFeature in selectedFeatures)
      {
        DrawFeature(selectedFeature, canvas, labelsInThisLayer, labelsInAllLayers);
      }
    }
  }
}
