/*
 * Shows each MapLocalSearchResultData as a marker at its location, created already selected and
 * open to selection and hit testing.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using System.Collections.Generic;
using Fenrario.Apex.Client.Common.Core.Models;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class CoordinateHighlightLayer : MappableItemLayer
    {
        public CoordinateHighlightLayer() : base(true)
        {
            AllowHitTesting = true;

            AddStyle(new MarkerStyle(), 1, 20);

            AddMapItemBuilder<MapLocalSearchResultData>(ConvertSerachResult);            

            // The margin reaches 30 above the point and none below, 8 on each side.
            HitTestMargin = new Thickness(8,30,8,0);

            SelectionEnabled = true;
        }

        private List<MapItem> ConvertSerachResult(MapLocalSearchResultData searchResult)
        {
            var marker = new MapPoint(searchResult.Location.ToSpatial());
            // Markers start selected as they are built, without a user click.
            marker.InitializeSelected(true);
            return new List<MapItem> { marker };
        }
    }
}
