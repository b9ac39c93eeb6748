/*
 * Describes a point in time as Value units away from now in a given time zone.
 */
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;

namespace Fenrario.Base.QueryExpressions
{
    public interface IRelativeDateTime
    {
        TimeUnit Unit { get; }
        int Value { get; }
        WorldTimeZone TimeZone { get; }
        bool ConvertToUtc { get; }
    }
}
