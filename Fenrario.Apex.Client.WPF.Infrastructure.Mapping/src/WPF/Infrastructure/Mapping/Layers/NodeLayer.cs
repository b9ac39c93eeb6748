using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Styles;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using Fenrario.Apex.Client.WPF.Mapping.MapItems;

using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    public class NodeLayer : MappableItemLayer
    {
        #region .ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="NodeLayer"/> class.
        /// </summary>
        public NodeLayer() 
            : base(false)
        {
            AllowHitTesting = true;

            // The four ranges run 14–15, 16, 17 and 18–20 without overlap, so one node size
            // applies to each value from 14 to 20.
            AddStyle(new NodeStyle { Size = 14 }, 18, 20);
            AddStyle(new NodeStyle { Size = 10 }, 17, 17);
            AddStyle(new NodeStyle { Size = 6 }, 16, 16);
            AddStyle(new NodeStyle { Size = 4 }, 14, 15);

            // All three node types share one converter, so each is drawn as a single point.
            AddMapItemBuilder<MapNode>(ConvertNode);
            AddMapItemBuilder<ImpasseNode>(ConvertNode);
            AddMapItemBuilder<IntersectionNode>(ConvertNode);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Converts a node into a map point.
        /// </summary>
        /// <param name="node">The node to convert.</param>
        /// <returns>The map point of the node.</returns>
        private List<MapItem> ConvertNode(MapNode node)
        {
            return new List<MapItem> {new MapPoint(node.Point.ToSpatial())};
        }
        #endregion
    }
}
