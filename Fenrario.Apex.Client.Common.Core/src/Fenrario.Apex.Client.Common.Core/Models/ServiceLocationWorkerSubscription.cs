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
	[System.Runtime.Serialization.DataContractAttribute(Name="ServiceLocationWorkerSubscription", Namespace="http://fenrario.com/apex/DataContracts/")]
	public class ServiceLocationWorkerSubscription : Common.Core.Models.AggregateRootEntity
	{
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long LocationEntityKeyField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private Worker WorkerField;
		
		[System.Runtime.Serialization.OptionalFieldAttribute()]
		private long WorkerEntityKeyField;
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long LocationEntityKey
		{
			get
			{
				return this.LocationEntityKeyField;
			}
			set
			{
				this.LocationEntityKeyField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public Worker Worker
		{
			get
			{
				return this.WorkerField;
			}
			set
			{
				this.WorkerField = value;
			}
		}
		
		[System.Runtime.Serialization.DataMemberAttribute()]
		public long WorkerEntityKey
		{
			get
			{
				return this.WorkerEntityKeyField;
			}
			set
			{
				this.WorkerEntityKeyField = value;
			}
		}

		public ServiceLocationWorkerSubscription()
			: base()
		{
		}
    }
}
