using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// MultipleRegionContext extends a RegionContext and contains the Mode and EntityKeys list.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "MultipleRegionContext", Namespace = "http://vendor.example/apex/DataContracts/")]
	public class MultipleRegionContext : RegionContext
	{
		/// <summary>
		/// Gets or sets the multiple region mode.
		/// </summary>
		[DataMember]
		public MultipleRegionMode Mode { get; set; }

		/// <summary>
		/// Gets or sets the list of EntityKeys.
		/// </summary>
		[DataMember]
		public long[] RegionEntityKeys { get; set; }

		/// <summary>
		/// Returns the BusinessUnitEntityKey as the key that should be used for containerRegitration.
		/// </summary>
		public string GetContainerRegistrationKey()
		{
			return BusinessUnitEntityKey.ToString();
		}
	}
}
