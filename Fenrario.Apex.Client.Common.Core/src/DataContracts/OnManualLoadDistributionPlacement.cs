using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "OnManualLoadDistributionPlacement", Namespace = "http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Routing.DataContracts")]
	public class OnManualLoadDistributionPlacement : RecurringOrderPlacement
	{
		[OptionalField]
		private DailyDistribution[] DailyDistributionsField;
		[OptionalField]
		private Quantities DeliveryQuantitiesField;
		[OptionalField]
		private long TerritoryEntityKeyField;

		[DataMember]
		public DailyDistribution[] DailyDistributions { get { return DailyDistributionsField; } set { DailyDistributionsField = value; } }

		[DataMember]
		public Quantities DeliveryQuantities { get { return DeliveryQuantitiesField; } set { DeliveryQuantitiesField = value; } }

		[DataMember]
		public long TerritoryEntityKey { get { return TerritoryEntityKeyField; } set { TerritoryEntityKeyField = value; } }
	}
}
