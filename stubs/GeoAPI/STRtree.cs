// Stand-in for the STR-tree of NetTopologySuite 1.x (GisSharpBlog.NetTopologySuite.Index.Strtree), written from the
// client's calls. The items are kept in the STR-tree of the served NetTopologySuite 2, under the bounds of their envelopes.
using System.Collections;
using System.Collections.Generic;
using GeoAPI.Geometries;
using Envelope = NetTopologySuite.Geometries.Envelope;

namespace GisSharpBlog.NetTopologySuite.Index.Strtree
{
    /// <summary>
    /// A spatial index of items by their envelopes, packed with the Sort-Tile-Recursive algorithm. Like the original,
    /// it takes no more items once it has been queried.
    /// </summary>
    public class STRtree
    {
        private readonly global::NetTopologySuite.Index.Strtree.STRtree<object> _tree;

        public STRtree()
        {
            _tree = new global::NetTopologySuite.Index.Strtree.STRtree<object>();
        }

        public STRtree(int nodeCapacity)
        {
            _tree = new global::NetTopologySuite.Index.Strtree.STRtree<object>(nodeCapacity);
        }

        public void Insert(IEnvelope itemEnv, object item)
        {
            _tree.Insert(ToEnvelope(itemEnv), item);
        }

        public bool Remove(IEnvelope itemEnv, object item)
        {
            return _tree.Remove(ToEnvelope(itemEnv), item);
        }

        /// <summary>The items whose envelopes meet the search envelope.</summary>
        public IList Query(IEnvelope searchEnv)
        {
            return new List<object>(_tree.Query(ToEnvelope(searchEnv)));
        }

        private static Envelope ToEnvelope(IEnvelope envelope)
        {
            return new Envelope(envelope.MinX, envelope.MaxX, envelope.MinY, envelope.MaxY);
        }
    }
}
