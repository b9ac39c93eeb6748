using System;
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace
namespace Fenrario.Apex.Client.Common.Core.Models
// ReSharper restore CheckNamespace
{

	/// <summary>
	/// Moves the specified stop templates and service location templates on the specified route template to either a position relative to the geographically closet stop template or to the closest position (subject to service metrics constraints) on another route template specified by to the <see cref="destinationRouteTemplateInstance"/>. Stop templates that are not accompanied by their service location or service locations that are not accompanied by one or more of their stop templates will be returned to the unassigned pool...
	/// </summary>
	[Serializable]
	[DataContract(Name = "MoveStopTemplatesAndLocationsToBestPosition", Namespace = "http://fenrario.com/apex/")]
	public class MoveStopTemplatesAndLocationsToBestPosition : IExtensibleDataObject
	{
		/// <summary>
		/// Wire order is context, routeTemplateInstance, stopTemplateEntityKeys (no Order, so
		/// alphabetical), then serviceLocationEntityKeys at Order 3 and
		/// destinationRouteTemplateInstance at Order 4. Unlike MoveStopTemplatesAndLocations there
		/// is no placement, and Order 4 is the destination route template. [NonSerialized] keeps
		/// this field out of [Serializable] formatting.
		/// </summary>
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		/// <summary>
		/// Gets or sets the data that is not part of the contract.
		/// </summary>
		public ExtensionDataObject ExtensionData
		{
			// Null unless deserialization met elements this contract does not declare.
			get { return extensionDataField; }
			// If it is cleared, unknown elements are not echoed back when this request is
			// serialized again.
			set { extensionDataField = value; }
		}

		/// <summary>
		/// Gets or sets the context of the data access requestor.
		/// </summary>
		[DataMember]
		public RegionContext context { get; set; }

		/// <summary>
		/// Gets or sets the <see cref="DomainInstance"/> that identifies the route template.
		/// </summary>
		/// <returns>
		/// A DomainInstance that references the route template.
		/// </returns>
		[DataMember]
		public DomainInstance routeTemplateInstance { get; set; }

		/// <summary>
		/// Gets or sets the keys of the stop templates being moved.
		/// </summary>
		/// <returns>
		/// An array of entity keys that identify the stop-related items.
		/// </returns>
		[DataMember]
		public long[] stopTemplateEntityKeys { get; set; }

		/// <summary>
		/// Gets or sets the entity keys of the service location templates to be moved.
		/// </summary>
		/// <returns>
		/// An array of entity keys that identify the service location templates to be moved.
		/// </returns>
		[DataMember(Order = 3)]
		public long[] serviceLocationEntityKeys { get; set; }

		/// <summary>
		/// Gets or sets the target route template identified by entity key.
		/// </summary>
		/// <returns>
		/// A <see cref="DomainInstance"/> that references the destination route template. 
		/// </returns>
		[DataMember(Order = 4)]
		public DomainInstance destinationRouteTemplateInstance { get; set; }
	}
}
