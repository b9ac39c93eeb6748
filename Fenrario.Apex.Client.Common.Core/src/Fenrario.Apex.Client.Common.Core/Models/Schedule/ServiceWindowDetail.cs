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
	[System.Runtime.Serialization.DataContractAttribute(Name="ServiceWindowDetail", Namespace="http://fenrario.com/apex/DataContracts/")]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TaskServiceWindowOverrideDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceableStopServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OrderClassifiedServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.ServiceLocationServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.TimeWindowTypeServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.OrderServiceWindowDetail))]
	[System.Runtime.Serialization.KnownTypeAttribute(typeof(Fenrario.Apex.Client.Common.Core.Models.UnassignedOrderGroupServiceWindowDetail))]
	public class ServiceWindowDetail : Common.Core.Models.TimeWindowDetail
	{
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private bool RequiresMultipleWorkersField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public bool RequiresMultipleWorkers
		{
			get
			{
				return this.RequiresMultipleWorkersField;
			}
			set
			{
				this.RequiresMultipleWorkersField = value;
			}
		}
	}
}
