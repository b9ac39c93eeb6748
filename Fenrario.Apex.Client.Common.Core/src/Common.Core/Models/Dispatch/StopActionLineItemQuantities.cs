
/*
 * Adds a caption and per-size quantity/quality pairs to a line item's quantities. The quality is
 * taken from the departure time of the owning StopAction's serviceable stop. StopAction is a plain
 * back-reference without DataMember, so the caller must set it, or the quality stays NotSet.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class StopActionLineItemQuantities
    {
        #region Public methods

        public override string ToString()
        {
            // Delegates entirely to LineItem, so LineItem must be set.
            return LineItem.ToString();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Null when Quantities is null; the other two sizes follow the same pattern.
        /// </summary>
        public QualityPairedSize QuantitiesSize1
        {
            get
            {
                if (Quantities == null)
                    return null;

                var result = new QualityPairedSize(Quantities.Size1, QualityForSize());

                return result;
            }
        }

        public QualityPairedSize QuantitiesSize2
        {
            get
            {
                if (Quantities == null)
                    return null;

                var result = new QualityPairedSize(Quantities.Size2, QualityForSize());

                return result;
            }
        }

        public QualityPairedSize QuantitiesSize3
        {
            get
            {
                if (Quantities == null)
                    return null;

                var result = new QualityPairedSize(Quantities.Size3, QualityForSize());

                return result;
            }
        }

        public StopAction StopAction { get; set; }
        #endregion

        #region Private Methods

        private DataQuality QualityForSize()
        {
            var quantityDataQuality = DataQuality.NotSet;
            // Without a StopAction the quality is NotSet; with one, its ServiceableStop must be
            // non-null.
            if (StopAction != null && StopAction.ServiceableStop.DepartureTime != null)
                {
                    quantityDataQuality = StopAction.ServiceableStop.DepartureTime.Quality.ToQuantityDataQuality();
                }
            return quantityDataQuality;
        }
        #endregion
    }
}
