using System;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
	/// <summary>
	/// A <see cref="IEditableViewModel">view model</see> for an <see cref="IDailyTimePeriodView">view</see> intended to
	/// be used as a control to display and build up the properties within a
	/// <see cref="DailyTimePeriod">DailyTimePeriod</see>.
	/// </summary>
	public class DailyTimePeriodViewModel : EditableViewModel, IDailyTimePeriodViewModel
	{
		/// <summary>
		/// The <see cref="DailyTimePeriod">DailyTimePeriod</see> being displayed and edited by this view model.
		/// </summary>
		private DailyTimePeriod _dailyTimePeriod;


		/// <summary>
		/// Starts with an empty period, so the Start, End and Duration getters have an object to
		/// read before anything is populated.
		/// </summary>
		public DailyTimePeriodViewModel(ITitleViewModel titleInfo)
			: base(titleInfo)
		{
			_dailyTimePeriod = new DailyTimePeriod();
		}

		/// <summary>
		/// The <see cref="DailyTimePeriod">DailyTimePeriod</see> to display and edit with this view model.
		/// </summary>
		public DailyTimePeriod DailyTimePeriod
		{
			get
			{
				return _dailyTimePeriod;
			}

			set
			{
				// Compared by reference: the same instance raises nothing, while a distinct but
				// equal instance raises all four notifications. Start, End and Duration are all
				// read from the period.
				if (!ReferenceEquals(_dailyTimePeriod, value))
				{
					_dailyTimePeriod = value;
					OnPropertyChanged("DailyTimePeriod");
					OnPropertyChanged("Start");
					OnPropertyChanged("End");
					OnPropertyChanged("Duration");
				}
			}
		}

		public DateTime? Start
		{
			get
			{
				return _dailyTimePeriod.Start;
			}

			set
			{
				// Nullable comparison, so a change between null and a value also counts. Duration
				// is notified because it derives from both ends.
				if (_dailyTimePeriod.Start != value)
				{
					_dailyTimePeriod.Start = value;
					OnPropertyChanged("Start");
					OnPropertyChanged("Duration");
				}
			}
		}

		public DateTime? End
		{
			get
			{
				return _dailyTimePeriod.End;
			}
			set
			{
				if (_dailyTimePeriod.End != value)
				{
					_dailyTimePeriod.End = value;
					OnPropertyChanged("End");
					OnPropertyChanged("Duration");
				}
			}
		}

		public string Duration
		{
			get
			{
				// Empty until both ends are set.
				if (!(Start.HasValue && End.HasValue))
				{
					return string.Empty;
				}

				// Hours come from truncated TotalHours, so spans of 24 hours or more keep every
				// hour, while minutes come from the Minutes component. For example, 26h05m gives
				// "26:05" and 90 minutes gives "01:30".
				string hours = ((int)_dailyTimePeriod.TimeSpan.TotalHours).ToString("00");
				string minutes = _dailyTimePeriod.TimeSpan.Minutes.ToString("00");

				return string.Format("{0}:{1}", hours, minutes);
			}
		}

		/// <summary>
		/// Populates the given <see cref="DailyTimePeriod">DailyTimePeriod</see> into this view model to be displayed
		/// and edited.
		/// </summary>
		/// <param name="dailyTimePeriod">The <see cref="DailyTimePeriod">DailyTimePeriod</see> to display and edit.</param>
		public void Populate(DailyTimePeriod dailyTimePeriod)
		{
			// Builds a new period from the argument, so edits here never change the caller's
			// object. A null argument throws.
			DailyTimePeriod = new DailyTimePeriod {StartTime = dailyTimePeriod.StartTime, TimeSpan = dailyTimePeriod.TimeSpan};
			// Reset last, so a freshly loaded period starts with no unsaved changes.
			HasUnsavedChanges = false;
		}

		/// <summary>
		/// Populates the start and end <see cref="DateTime">DateTime</see> values into this view model to be displayed
		/// and edited using the <see cref="DailyTimePeriod">DailyTimePeriod</see> model.
		/// </summary>
		/// <param name="startTime">The starting time to display while displaying and editing.</param>
		/// <param name="endTime">The ending time to display while displaying and editing.</param>
		public void Populate(DateTime startTime, DateTime endTime)
		{
			// Built from Start and End here, whereas the other overload uses StartTime and
			// TimeSpan.
			DailyTimePeriod = new DailyTimePeriod {Start = startTime, End = endTime};
			HasUnsavedChanges = false;
		}
	}
}
