using Fenrario.Apex.Client.Common.Core.Tools;
using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// SingleRegionContext extends RegionContext and provides a DataMember for the current region entity key.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[DataContract(Name = "SingleRegionContext", Namespace = "http://vendor.example/apex/DataContracts/")]
	public partial class SingleRegionContext : RegionContext
	{
		/// <summary>
		/// Gets or sets the entity key for the region.
		/// </summary>
		[DataMember]
		public long? RegionEntityKey { get; set; }

		/// <summary>
		/// Gets the region entity.
		/// </summary>
		public Region Region
		{
			get
			{
				return EntityLookupTool.LookupEntityByKey<Region>(RegionEntityKey);
			}

			set
			{
				RegionEntityKey = value?.EntityKey;
			}
		}
	}
}
