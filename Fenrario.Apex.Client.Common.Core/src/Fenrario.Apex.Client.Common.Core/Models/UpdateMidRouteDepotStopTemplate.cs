using Fenrario.Apex.Client.Common.Core.Resources;
using System;
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace
namespace Fenrario.Apex.Client.Common.Core.Models
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Updates an existing mid-route depot stop template within a route template.
	/// </summary>
	[Serializable]
	[DataContract(Name = "UpdateMidRouteDepotStopTemplate", Namespace = "http://fenrario.com/apex/")]
	public class UpdateMidRouteDepotStopTemplate : IExtensibleDataObject
	{
		/// <summary>
		/// No member declares an Order, so the serializer writes them alphabetically: context,
		/// midRouteDepotStopArgs, owningRouteTemplateInstance. Giving one an Order would move it
		/// after all unordered members.
		/// </summary>
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		/// <summary>
		/// Gets or sets the data that is not part of the contract.
		/// </summary>
		public ExtensionDataObject ExtensionData
		{
			// Holds undeclared elements from a deserialized payload; otherwise it is null.
			get { return extensionDataField; }
			// Assigning null drops them from the next serialization.
			set { extensionDataField = value; }
		}

		/// <summary>
		/// Gets or sets the context of the data access requestor.
		/// </summary>
		[DataMember]
		public RegionContext context { get; set; }

		/// <summary>
		/// Gets or sets the arguments to save a mid route depot stop template.
		/// </summary>
		/// <returns>
		/// A <see cref="SaveMidRouteDepotStopTemplateArgs"/> that contains the arguments used to save the mid route depot stop template.
		/// </returns>
		[DataMember]
		public SaveMidRouteDepotStopTemplateArgs midRouteDepotStopArgs { get; set; }


		/// <summary>
		/// Gets or sets the route template that contains the mid route depot stop template to update.
		/// </summary>
		/// <returns>
		/// A <see cref="DomainInstance"/> that references the owning route template.
		/// </returns>
		[DataMember]
		public DomainInstance owningRouteTemplateInstance { get; set; }
	}
}
