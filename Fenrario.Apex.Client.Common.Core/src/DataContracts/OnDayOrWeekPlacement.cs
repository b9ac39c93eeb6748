using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Allows an order to be around a route on a specific day.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "OnDayOrWeekPlacement", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	public class OnDayOrWeekPlacement : RecurringOrderPlacement
	{
		[OptionalField]
		private string DayOfWeek_DayField;
		[OptionalField]
		private int? WeekField;

		[DataMember]
		public string DayOfWeek_Day { get { return DayOfWeek_DayField; } set { DayOfWeek_DayField = value; } }

		[DataMember]
		public int? Week { get { return WeekField; } set { WeekField = value; } }

		[DataMember]
		public DayOfWeek Day { get { Enum.TryParse(DayOfWeek_Day, out DayOfWeek _result); return _result; } set { DayOfWeek_Day = value.ToString(); } }
	}
}
