/*
 * Bit flags with one bit per weekday that combine with |, so All is 127 and None matches no day.
 */
namespace Fenrario.Base.Temporal
{
	[System.Flags]
	public enum DayOfWeekFlags
	{
		None = 0,
		Sunday = 1,
		Monday = 2,
		Tuesday = 4,
		Wednesday = 8,
		Thursday = 16,
		Friday = 32,
		Saturday = 64,
		WeekDays = Monday | Tuesday | Wednesday | Thursday | Friday,
		WeekendDays = Saturday | Sunday,
		All = WeekDays | WeekendDays,
	}
}
