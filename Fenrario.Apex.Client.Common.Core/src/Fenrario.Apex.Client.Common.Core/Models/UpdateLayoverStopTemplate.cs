using Fenrario.Apex.Client.Common.Core.Resources;
using System;
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace
namespace Fenrario.Apex.Client.Common.Core.Models
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Updates an existing layover stop template within a route template.
	/// </summary>
	[Serializable]
	[DataContract(Name = "UpdateLayoverStopTemplate", Namespace = "http://fenrario.com/apex/")]
	public class UpdateLayoverStopTemplate : IExtensibleDataObject
	{
		/// <summary>
		/// Wire order is context, then args (Order 1), then owningRouteTemplateInstance (Order 2).
		/// Unlike the insert request there is no placement; the owning route template names the
		/// route template that holds the existing stop.
		/// </summary>
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		/// <summary>
		/// Gets or sets the data that is not part of the contract.
		/// </summary>
		public ExtensionDataObject ExtensionData
		{
			// Null for instances created in code; set only when deserialization found undeclared
			// elements.
			get { return extensionDataField; }
			// Those elements are written back only while this value is kept.
			set { extensionDataField = value; }
		}

		/// <summary>
		/// Gets or sets the context of the data access requestor.
		/// </summary>
		[DataMember]
		public RegionContext context { get; set; }

		/// <summary>
		/// Gets or set the <see cref="SaveLayoverStopTemplateArgs"/> instance that contains the persisted data 
		/// for the layover template
		/// </summary>
		/// <returns>
		/// A <see cref="SaveLayoverStopTemplateArgs"/> that contains the arguments used to save the layover stop template.
		/// </returns>
		[DataMember(Order = 1)]
		public SaveLayoverStopTemplateArgs args { get; set; }


		/// <summary>
		/// Gets or sets the route template that contains the layover stop template to update.
		/// </summary>
		/// <returns>
		/// A <see cref="DomainInstance"/> that references the owning route template.
		/// </returns>
		[DataMember(Order = 2)]
		public DomainInstance owningRouteTemplateInstance { get; set; }
	}
}
