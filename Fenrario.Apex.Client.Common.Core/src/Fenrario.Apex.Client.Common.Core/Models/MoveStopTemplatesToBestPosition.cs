using System;
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace
namespace Fenrario.Apex.Client.Common.Core.Models
// ReSharper restore CheckNamespace
{

	/// <summary>
	/// Moves the specified stop templates on the specified route template to either a position relative to the geographically closest stop template or to the closest position (subject to service metrics constraints) on the route template specified by to <see cref="destinationRouteTemplateInstance"/>.
	/// </summary>
	[Serializable]
	[DataContract(Name = "MoveStopTemplatesToBestPosition", Namespace = "http://fenrario.com/apex/")]
	public class MoveStopTemplatesToBestPosition : IExtensibleDataObject
	{
		/// <summary>
		/// Members without an Order come first in alphabetical order: context,
		/// routeTemplateInstance, stopTemplateEntityKeys. destinationRouteTemplateInstance follows
		/// at Order 3. This field is not a data member, and [Serializable] formatters skip it.
		/// </summary>
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		/// <summary>
		/// Gets or sets the data that is not part of the contract.
		/// </summary>
		public ExtensionDataObject ExtensionData
		{
			// Carries unknown elements captured on deserialization, so data from a newer sender is
			// not lost.
			get { return extensionDataField; }
			// Overwriting it replaces what is written back; null writes nothing extra.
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
		/// Gets or sets the target route template identified by entity key.
		/// </summary>
		/// <returns>
		/// A <see cref="DomainInstance"/> that references the destination route template. 
		/// </returns>
		[DataMember(Order = 3)]
		public DomainInstance destinationRouteTemplateInstance { get; set; }
	}
}
