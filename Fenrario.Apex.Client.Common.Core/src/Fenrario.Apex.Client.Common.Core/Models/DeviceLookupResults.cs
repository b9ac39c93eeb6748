namespace Fenrario.Apex.Client.Common.Core.Models
{
	using System.CodeDom.Compiler;
	using System.Diagnostics;
	using System.Runtime.Serialization;
	using System;

	[DebuggerStepThroughAttribute()]
	[GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
	[DataContractAttribute(Name="DeviceLookupResults", Namespace="http://schemas.datacontract.org/2004/07/Fenrario.Apex.Server.Services.Administration.Da" +
		"taContracts")]
	[SerializableAttribute()]
	public class DeviceLookupResults : RetrievalResults
	{
		[OptionalFieldAttribute()]
		private DeviceLookupResult[] LookupResultsField;

		[DataMemberAttribute()]
		public DeviceLookupResult[] LookupResults
		{
			get
			{
				return this.LookupResultsField;
			}
			set
			{
				this.LookupResultsField = value;
			}
		}
	}
}
