/*
 * Draws a playback track as a semi-transparent line in the playback color taken from persisted
 * settings. The settings object is resolved once in the constructor. Each map item then builds its
 * line style on first use and keeps it in its default style cache, so later draws reuse it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Persistence;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using ThinkGeo.MapSuite.Core;
using Colors = System.Windows.Media.Colors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class PlaybackPathStyle : DynamicItemStyle
    {
        private PlaybackMapViewSettings _settings;

        public PlaybackPathStyle()
            : base()
        {
            var settings = ServiceLocator.Current.GetInstance<MappingPersistableSettings>();

            _settings = settings.PlaybackMapViewSettings;
        }

        protected override MapItemStyle GetItemStyle(MapItem mapItem)
        {
            // Cached items skip all work, so a playback color changed after an item's first draw
            // is not seen by that item.
            if (mapItem.DefaultCachedStyles != null)
                return mapItem.DefaultCachedStyles.First();

            var selectedColor = _settings.PlaybackColor.ToMediaColor();
            selectedColor.A = 120;
            var innerColor = Colors.Black;
            innerColor.A = 120;

            mapItem.DefaultCachedStyles = new List<MapItemStyle>
            {
                new StaticLineStyle
                {
                    Color = new GeoColor(selectedColor.A, selectedColor.R, selectedColor.G, selectedColor.B),
                    Width = 6,
                    InnerColor = GeoColors.Black,
                    InnerWidth = 1
                }
            };
            return mapItem.DefaultCachedStyles.First();
        }
    }
}
