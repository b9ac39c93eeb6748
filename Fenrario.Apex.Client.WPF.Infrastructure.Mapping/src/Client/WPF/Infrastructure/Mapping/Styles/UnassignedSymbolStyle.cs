/*
 * Marks unassigned items with a fixed round parcel symbol of size 20, with a 1-wide black outline
 * and white size-10 label text. The default and selected looks are identical except for the fill,
 * which is red normally and black when selected. Both are fixed styles, so nothing is computed or
 * cached per item.
 */
using System.Windows;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;
using Fenrario.Apex.Client.WPF.Mapping.Styles;
using ThinkGeo.MapSuite.Core;
using Colors = System.Windows.Media.Colors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles
{
    public class UnassignedSymbolStyle : InteractiveItemStyle
    {
        public UnassignedSymbolStyle()
        {
            DefaultStyle = new StaticSymbolStyle
            {
                Shape = MapPointShape.ParcelRound,
                FillColor = GeoColors.Red,
                OutlineColor = GeoColors.Black,
                Size = 20,
                OutlineWidth = 1,
                LabelStyle = new StaticLabelStyle() { TextColor = GeoColors.White, FontSize = 10 }
            };

            SelectedStyle = new StaticSymbolStyle
            {
                Shape = MapPointShape.ParcelRound,
                FillColor = GeoColors.Black,
                OutlineColor = GeoColors.Black,
                Size = 20,
                OutlineWidth = 1,
                LabelStyle = new StaticLabelStyle() { TextColor = GeoColors.White, FontSize = 10 }
            };
        }
    }
}
