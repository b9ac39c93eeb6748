/*
 * Pairs a week number with a label built from a resource caption, and ToString returns that label
 * for list display.
 */
using Fenrario.Apex.Client.WPF.Modules.Reporting.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Reporting.Utils
{
	public class WeekDisplay
	{
		#region Constructors

		public WeekDisplay(int weekNum)
		{
			// For weekNum 3 the label is the caption, one space, then "3".
			DisplayValue = ReportCriteriaSessionTerritoryDayWeekView.WeekCaption + " " + weekNum.ToString();
			WeekNumber = weekNum;
		}

		#endregion  Constructors

		#region Methods

		public override string ToString()
		{
			return DisplayValue;
		}

		#endregion	Methods

		#region Properties

		public string DisplayValue { get; set; }

		public int WeekNumber { get; set; }

		#endregion Properties
	}
}
