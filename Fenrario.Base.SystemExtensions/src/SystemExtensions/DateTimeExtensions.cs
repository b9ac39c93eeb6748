/*
 * Formats a DateTime as month/day/year with 24-hour clock time.
 */
using System;

namespace Fenrario.Base.SystemExtensions
{
	public static class DateTimeExtensions
	{
		public static string To24HourDateTime(this DateTime self)
		{
			return self.ToString("M/d/yyyy HH:mm:ss");
		}
	}
}
