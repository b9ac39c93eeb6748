/*
 * Persists a row height and three grid layout strings for a suggest-route suggestions view.
 * SetDefaults assigns nothing, so every layout string stays null. The row height is nullable, so
 * it also stays null rather than zero.
 */
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence
{
	[DataContract]
	public class SuggestRouteSuggestionsViewSettings : SerializableObject
	{
		[DataMember]
		public double? ItemForSuggestionsGridRowHeight { get; set; }

		[DataMember]
		public string ServiceableStopsSuggestionGridLayout { get; set; }

		[DataMember]
		public string UnassignedOrderGroupSuggestionsGridLayout { get; set; }

		[DataMember]
		public string SuggestionResultsGridLayout { get; set; }


		public override void SetDefaults()
		{
			// no defaults required
		}

		protected override int CurrentSchemaVersion
		{
			get { return 1; }
		}
	}
}
