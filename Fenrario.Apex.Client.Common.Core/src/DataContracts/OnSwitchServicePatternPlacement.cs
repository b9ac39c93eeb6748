using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "OnSwitchServicePatternPlacement", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	public class OnSwitchServicePatternPlacement : RecurringOrderPlacement
	{
		[OptionalField]
		private Quantities DeliveryQuantitiesField;
		[OptionalField]
		private long ServicePatternEntityKeyField;
		[OptionalField]
		private long ServicePatternSetEntityKeyField;
		[OptionalField]
		private int StartingDayField;
		[OptionalField]
		private int StartingWeekField;
		[OptionalField]
		private long TerritoryEntityKeyField;

		[DataMember]
		public Quantities DeliveryQuantities { get { return DeliveryQuantitiesField; } set { DeliveryQuantitiesField = value; } }

		[DataMember]
		public long ServicePatternEntityKey { get { return ServicePatternEntityKeyField; } set { ServicePatternEntityKeyField = value; } }

		[DataMember]
		public long ServicePatternSetEntityKey { get { return ServicePatternSetEntityKeyField; } set { ServicePatternSetEntityKeyField = value; } }

		[DataMember]
		public int StartingDay { get { return StartingDayField; } set { StartingDayField = value; } }

		[DataMember]
		public int StartingWeek { get { return StartingWeekField; } set { StartingWeekField = value; } }

		[DataMember]
		public long TerritoryEntityKey { get { return TerritoryEntityKeyField; } set { TerritoryEntityKeyField = value; } }
	}
}
