/*
 * Applies the generic enum-to-pair converter to DistanceUnit values.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Measurement;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.ValueConverters
{
    public class DistanceUnitKeyValuePairConverter : EnumToKeyValuePairConverter<DistanceUnit>
    {

    }
}
