/*
 * Adds three settable client-side properties to QualityPairedDistance: a measurement control,
 * display length units and a distance value type. The QualityPairedDateTime part adds nothing.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Fenrario.Base.Measurement;

    public partial class QualityPairedDateTime
    {
    }

    public partial class QualityPairedDistance
    {
        public Fenrario.Apex.Client.Common.Core.Controls.MeasurementControl Control { get; set; }

        public Fenrario.Base.Measurement.Unit<Length> DisplayUnits { get; set; }

        public DistanceValueType DataValueType { get; set; }
    }
}
