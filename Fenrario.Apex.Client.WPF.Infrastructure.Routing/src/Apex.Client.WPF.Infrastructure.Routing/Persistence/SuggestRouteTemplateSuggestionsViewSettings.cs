/*
 * Persists a row height and three grid layouts for a route-template suggestions view, with the
 * same shape as the route suggestions settings. SetDefaults sets nothing, so the nullable height
 * and every layout stay null.
 */
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence
{
	[DataContract]
	public class SuggestRouteTemplateSuggestionsViewSettings : SerializableObject
	{
		[DataMember]
		public double? ItemForSuggestionsGridRowHeight { get; set; }

		[DataMember]
		public string TemplateServiceableStopsGridLayout { get; set; }

		[DataMember]
		public string UnroutedServiceLocationsGridLayout { get; set; }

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
