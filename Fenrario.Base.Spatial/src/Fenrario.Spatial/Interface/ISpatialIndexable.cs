using System.Diagnostics.CodeAnalysis;

namespace Fenrario.Base.Spatial {
    /// <summary>
    /// Used to provide an interface to provide allow indexing into spatial indexes.  You need to implement it in your class and then you can
    /// attach the spatial to your object.  When queried, you get your object back instead of the ISpatial.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix")]
    public interface ISpatialIndexable {
        /// <summary>
        /// represents the spatial bits, like a point, line, circle, etc.
        /// </summary>
        ISpatial SpatialItem {
            get;
        }

        /// <summary>
        /// This should match the BoundingBox of your SpatialItem
        /// </summary>
        Viewport BoundingBox {
            // Declared separately from SpatialItem.BoundingBox(), so nothing keeps the two in
            // step. Implementers must compute it from SpatialItem so both describe the same box.
            get;
        }

        /// <summary>
        /// The optional index of the ISpatialIndexable item itself (in a list of items with spatial).  This is other than the index of 
        /// this item in the SpatialIndex. Commonly this is set to relate back to your own index since your object might be moved around in the index and you
        /// need a unique way to identifty it.
        /// </summary>
        int ItemIndex {
            // Keep this unique among your own items. It is the stable way back to your object,
            // because the item's position inside the index may change.
            get;
        }
    }
}
