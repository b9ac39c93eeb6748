using Fenrario.Apex.Client.Common.Core.Resources;
using System;
using System.Runtime.Serialization;

// ReSharper disable CheckNamespace
namespace Fenrario.Apex.Client.Common.Core.Models
// ReSharper restore CheckNamespace
{
	/// <summary>
	/// Inserts a mid-route depot stop template into a route template at a position specified by the supplied template placement information.
	/// </summary>
	[Serializable]
	[DataContract(Name = "InsertMidRouteDepotStopTemplate", Namespace = "http://fenrario.com/apex/")]
	public class InsertMidRouteDepotStopTemplate : IExtensibleDataObject
	{
		/// <summary>
		/// No data member has an Order, so DataContractSerializer writes them alphabetically:
		/// context, midRouteDepotStopArgs, placement. The property names are the element names, so
		/// renaming one changes the contract.
		/// </summary>
		[NonSerialized]
		private ExtensionDataObject extensionDataField;

		/// <summary>
		/// Gets or sets the data that is not part of the contract.
		/// </summary>
		public ExtensionDataObject ExtensionData
		{
			// Holds elements the serializer read but could not map to a member, so they survive a
			// read-then-write cycle.
			get { return extensionDataField; }
			// Replacing or clearing it changes what is echoed back on the next serialization.
			set { extensionDataField = value; }
		}

		/// <summary>
		/// Gets or sets the context of the data access requestor.
		/// </summary>
		[DataMember]
		public RegionContext context { get; set; }

		/// <summary>
		/// Gets or sets the arguments to create a mid route depot stop template.
		/// </summary>
		/// <returns>
		/// A <see cref="SaveMidRouteDepotStopTemplateArgs"/> that contains the arguments used to save the mid route depot stop template.
		/// </returns>
		[DataMember]
		public SaveMidRouteDepotStopTemplateArgs midRouteDepotStopArgs { get; set; }


		/// <summary>
		/// Gets or sets the indication of where to insert the stop relative to other stops in
		/// the target grouping.
		/// </summary>
		/// <returns>
		/// A <see cref="TemplatePlacement"/> that contains the information for the actual positioning of the mid route depot stop template,
		/// subsequent to its creation.
		/// </returns>
		[DataMember]
		public TemplatePlacement placement { get; set; }
	}
}
