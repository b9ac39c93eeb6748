/*
 * Persists the options for suggesting territories: a goal, a result limit and ignore flags.
 * SetDefaults picks minimizing working territories, a limit of 10 and ignore flags of zero, which
 * leaves no flag bit set.
 */
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence
{
	[DataContract]
	public class SuggestTerritoryViewSettings : SerializableObject
	{
		[DataMember]
		public SuggestTerritoryParameters.SuggestTerritoryGoal SuggestionGoal { get; set; }

		[DataMember]
		public int MaxReturnedSuggestions { get; set; }

		[DataMember]
		public SuggestTerritoryParameters.SuggestTerritoryIgnoreFlags IgnoreFlags { get; set; }

		public override void SetDefaults()
		{
			SuggestionGoal = SuggestTerritoryParameters.SuggestTerritoryGoal.MinimizeWorkingTerritories;
			MaxReturnedSuggestions = 10;
			IgnoreFlags = 0;
		}

		protected override int CurrentSchemaVersion
		{
			get { return 1; }
		}

		/// <summary>
		/// The override has an empty body, so this class adds no reconciliation logic of its own.
		/// </summary>
		protected override void Reconcile()
		{
		}
	}
}
