#region Using Statements
using System;
using System.Diagnostics;
using System.Runtime.Serialization;
#endregion

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// Apex represents the various entities in Apex, instances of which are used in the Apex application and represent real world concepts.
	/// </summary>
	[Serializable()]
	[DebuggerStepThrough()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[System.Runtime.Serialization.DataContractAttribute(Name="TimeWindowDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TaskServiceWindowOverrideDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceableStopServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceLocationServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TimeWindowTypeServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OrderServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.UnassignedOrderGroupServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OpenCloseDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.LayoverLocationOpenCloseDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TaskOpenCloseOverrideDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceableStopOpenCloseDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.UnassignedOrderGroupOpenCloseDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.DepotOpenCloseDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedOpenCloseDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceLocationOpenCloseDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TimeWindowTypeOpenCloseDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OrderOpenCloseDetail))]
	public class TimeWindowDetail : Common.Core.Models.DomainEntity
	{
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private DailyTimePeriod DailyTimePeriodField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public DailyTimePeriod DailyTimePeriod
		{
			get
			{
				return this.DailyTimePeriodField;
			}
			set
			{
				this.DailyTimePeriodField = value;
			}
		}

		public TimeWindowDetail() : 
				base()
		{
			this.DailyTimePeriod = new DailyTimePeriod();
		}
	}
}
