using System;
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace
namespace Fenrario.Apex.Client.Common.Core.Models
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Returns the list of route templates that may be suited for a particular service location.
	/// </summary>
	[Serializable]
	[DataContract(Name = "SuggestRouteTemplateForServiceLocation", Namespace = "http://fenrario.com/apex/")]
	public class SuggestRouteTemplateForServiceLocation : IExtensibleDataObject
	{
		/// <summary>
		/// Wire order is context, serviceLocationEntityKey, then candidates (Order 2).
		/// serviceLocationEntityKey is a long, so if the element is absent it stays 0, not null.
		/// </summary>
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		/// <summary>
		/// Gets or sets the data that is not part of the contract.
		/// </summary>
		public ExtensionDataObject ExtensionData
		{
			// Null unless unknown elements were read.
			get { return extensionDataField; }
			// Null drops them when the object is serialized again.
			set { extensionDataField = value; }
		}

		/// <summary>
		/// Gets or sets the context of the data access requestor.
		/// </summary>
		[DataMember]
		public RegionContext context { get; set; }
		/// <summary>
        /// Gets or sets the service location for which the request is made.
        /// </summary>
        [DataMember]
		public long serviceLocationEntityKey { get; set; }
		/// <summary>
		/// Gets or sets the candidates identification mode.
		/// </summary>
		[DataMember(Order = 2)]
		public SuggestRouteTemplateCandidates candidates { get; set; }
	}
}
