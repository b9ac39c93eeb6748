/*
 * Persists the accepted-results grid layout for a suggest-route results view as a plain string.
 * SetDefaults sets nothing, so the layout stays null until it is assigned.
 */
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence
{
	[DataContract]
	public class SuggestRouteResultsViewSettings : SerializableObject
	{
		[DataMember]
		public string AcceptedResultsGridLayout { get; set; }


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
