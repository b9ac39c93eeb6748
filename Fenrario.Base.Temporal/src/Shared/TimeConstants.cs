/*
 * Unit counts and their products in milliseconds: MillisecondsPerDay is 24 × 3,600,000 =
 * 86,400,000, and MillisecondsPerWeek is 604,800,000, which still fits in an int.
 */
namespace Fenrario.Base.Temporal
{
	public static class TimeConstants
	{
		public const int MillisecondsPerSecond = 1000;
		public const int SecondsPerMinute = 60;
		public const int MinutesPerHour = 60;
		public const int HoursPerDay = 24;
		public const int DaysPerWeek = 7;

		public const int MillisecondsPerMinute = SecondsPerMinute * MillisecondsPerSecond;
		public const int MillisecondsPerHour = MinutesPerHour * MillisecondsPerMinute;
		public const int MillisecondsPerDay = HoursPerDay * MillisecondsPerHour;
		public const int MillisecondsPerWeek = DaysPerWeek * MillisecondsPerDay;
	}
}
