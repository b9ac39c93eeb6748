/*
 * Calendar granularities from Minute up to Year, then an unbounded Forever.
 */
namespace Fenrario.Base.Temporal
{
	public enum TimeUnit
	{
		Minute,
		Hour,
		Day,
		Week,
		Month,
		Quarter,
		Year,
		Forever
	}
}
