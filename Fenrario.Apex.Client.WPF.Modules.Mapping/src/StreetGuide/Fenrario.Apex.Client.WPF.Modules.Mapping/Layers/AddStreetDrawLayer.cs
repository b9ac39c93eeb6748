/*
 * Draw layer that takes several points per drawing and renders them with ArcLineStyle, the same
 * style HighlightedArcLayer uses for unselected arcs.
 */
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Enums;
using Fenrario.Apex.Client.WPF.Mapping.Layers;

namespace Fenrario.Apex.Client.WPF.Modules.Mapping.Layers
{
    public class AddStreetDrawLayer : DrawLayer
    {
        public AddStreetDrawLayer()
        {
            DrawMode = DrawMode.MultiplePoints;
            AddStyle(new ArcLineStyle());
        }
    }
}
