using System;

namespace Fenrario.Base.Temporal
{
	/// <summary>Defines an interface that processes recurring events</summary>
	public interface ITimePeriod
	{
		/// <summary>Determines if this <see cref="ITimePeriod"/> contains <paramref name="dateTime"/></summary>
		/// <param name="dateTime">The <see cref="DateTime"/> to check</param>
		/// <returns>True, if <paramref name="dateTime"/> is spanned by this range</returns>
		bool Spans(DateTime dateTime);

		/// <summary>
		/// Gets the TimeSpan associated with the the range of time defined by the
		/// defining concrete class.
		/// </summary>
		TimeSpan TimeSpan { get; }
	}
}
