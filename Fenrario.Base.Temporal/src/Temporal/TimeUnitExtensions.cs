/*
 * Finds a localized caption by reflection, such as property TimeUnitDayCaption for Day.
 */
using System.Reflection;
using Fenrario.Base.Temporal.Resources;

namespace Fenrario.Base.Temporal
{
	public static class TimeUnitExtensions
	{
		public static string ToLocalizedString(this TimeUnit self)
		{
			string propertyName = "TimeUnit" + self + "Caption";
			PropertyInfo info = typeof(ProjectResources).GetProperty(propertyName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.GetProperty);
			// An unmatched member leaves info null, which throws NullReferenceException here.
			return (string)info.GetValue(null, null);
		}
	}
}
