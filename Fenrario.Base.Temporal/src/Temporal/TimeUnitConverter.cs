using System;

namespace Fenrario.Base.Temporal
{
	public static class TimeUnitConverter
	{
		public static TimeUnit ToTimeUnit<T>(T enumToConvert)
		{
			// these can be used pretty liberally to alias anything as a time frequency with member names
			// of minute, hour, day, week, month, quarter, year, forever.
			if (enumToConvert == null)
			{
				throw new ArgumentException("Source to convert is null!");
			}

			if (!enumToConvert.GetType().IsEnum)
			{
				throw new ArgumentException("Source to convert is not an Enum!");
			}

			// Matching is by member name and is case-sensitive. A name that is not a TimeUnit
			// member makes Enum.Parse throw ArgumentException.
			return (TimeUnit)Enum.Parse(typeof(TimeUnit), enumToConvert.ToString());	
		}
	}
}
