using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
	/// <summary>
	/// RegionContext is a base class that holds the BusinessUnit and Customer context.
	/// </summary>
	[Serializable]
	[DebuggerStepThrough]
	[GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
	[KnownType(typeof(SingleRegionContext))]
	[KnownType(typeof(MultipleRegionContext))]
	[DataContract(Name = "RegionContext", Namespace = "http://vendor.example/apex/DataContracts/")]
	public class RegionContext : IExtensibleDataObject
	{
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		/// <summary>
		/// Gets or sets the data of members unknown to this version of the contract.
		/// </summary>
		public ExtensionDataObject ExtensionData
		{
			get { return extensionDataField; }
			set { extensionDataField = value; }
		}

		/// <summary>
		/// Gets or sets the entity key of the business unit for this region.
		/// </summary>
		[DataMember]
		public long? BusinessUnitEntityKey { get; set; }

		/// <summary>
		/// Gets the business unit that corresponds to this context or null if missing.
		/// </summary>
		public BusinessUnit BusinessUnit
		{
			get
			{
				return EntityLookupTool.LookupEntityByKey<BusinessUnit>(BusinessUnitEntityKey);
			}
			set
			{
				BusinessUnitEntityKey = value?.EntityKey;
			}
		}

		/// <summary>
		/// Gets the customer that corresponds to this context or null if missing.
		/// </summary>
		public Customer Customer { get; set; }
	}
}
