using System;
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace
namespace Fenrario.Apex.Client.Common.Core.Models
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Moves the specified stop templates to a new position on the same template, defined by the <see cref="placement"/>. 
	/// </summary>
	[Serializable]
	[DataContract(Name = "MoveStopTemplates", Namespace = "http://fenrario.com/apex/")]
	public class MoveStopTemplates : IExtensibleDataObject
	{
		/// <summary>
		/// Members without an Order come first in alphabetical order (context,
		/// routeTemplateInstance, stopTemplateEntityKeys), then placement at Order 3.
		/// [NonSerialized] keeps this field out of [Serializable] formatting, and it is not a data
		/// member either.
		/// </summary>
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		/// <summary>
		/// Gets or sets the data that is not part of the contract.
		/// </summary>
		public ExtensionDataObject ExtensionData
		{
			// Null for instances built in code rather than deserialized.
			get { return extensionDataField; }
			// Kept so that unrecognised elements survive a read-then-write cycle.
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
		/// Gets or sets the <see cref="TemplatePlacement"/> instance that describes where the stop-related items should be moved.
		/// </summary>
		/// <returns>
		/// A <see cref="TemplatePlacement"/> that indicates where the stop-related items should be moved.
		/// </returns>
		[DataMember(Order = 3)]
		public TemplatePlacement placement { get; set; }
	}
}
