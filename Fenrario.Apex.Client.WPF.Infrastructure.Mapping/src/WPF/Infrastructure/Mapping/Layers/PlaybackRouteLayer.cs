/*
 * Splits each batch of playback routes between two child layers: the routes go to a path layer,
 * and the resource events flattened from every route's ActiveRouteResourceEvents go to a position
 * layer. Additions, removals and clears are forwarded to both children, so the two stay matched to
 * the same routes.
 */
using Fenrario.Apex.Client.WPF.Foundation;
using Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Models;
using Fenrario.Apex.Client.WPF.Mapping.Layers;
using System.Collections.Generic;
using System.Linq;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Mapping.Layers
{
    /// <summary>
    /// A layer that aggregates the path and position layers
    /// to display the spatial awareness when replaying a route.
    /// </summary>
    public class PlaybackRouteLayer : CompositeLayer
    {
        public PlaybackRouteLayer()
        {
            _playbackPathLayer = new PlaybackPathLayer();
            _playbackPositionLayer = new PlaybackPositionLayer();

            this.AddChildLayer(_playbackPathLayer);
            this.AddChildLayer(_playbackPositionLayer);
        }
        protected override void OnNewItems(IEnumerable<object> newItems)
        {
            // Items that are not PlaybackRoute are dropped here and never reach either child.
            List<PlaybackRoute> playbackRoutes = newItems.OfType<PlaybackRoute>().ToList();

            var allResourceEvents = playbackRoutes.SelectMany(pr => pr.ActiveRouteResourceEvents);

            // Routes join the path layer only when the batch holds at least one resource event, so
            // a batch whose routes all lack active events adds nothing to either child.
            if (allResourceEvents.Any())
            {
                _playbackPathLayer.Items.AddRange(playbackRoutes, false);
                _playbackPositionLayer.Items.AddRange(allResourceEvents, false);
            }
        }

        protected override void OnRemoveItems(IEnumerable<object> oldItems)
        {
            var playbackRoutes = oldItems.OfType<PlaybackRoute>();
            _playbackPathLayer.Items.RemoveRange(playbackRoutes, false);
            // Removal is not gated on events; every route passed in is removed, along with its
            // events.
            _playbackPositionLayer.Items.RemoveRange(playbackRoutes.SelectMany(pr => pr.ActiveRouteResourceEvents), false);
        }

        protected override void OnClearItems()
        {
            _playbackPathLayer.Items.Clear();
            _playbackPositionLayer.Items.Clear();
        }

        private PlaybackPathLayer _playbackPathLayer;
        private PlaybackPositionLayer _playbackPositionLayer;
    }
}
