/*
 * Persists the options for suggesting routes: the goal, ignore flags, a result limit, travel-time
 * handling and a view configuration key. SetDefaults sets the goal to minimizing time in work,
 * takes the ignore flags from SuggestRouteParameters, caps results at 10 and sets the minimum
 * travel time to a zero TimeSpan.
 */
using System;
using System.Runtime.Serialization;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence
{
	[DataContract]
	public class SuggestRouteViewSettings : SerializableObject
	{
		private static readonly int _defaultMaxReturnedSuggestions = 10;

		[DataMember]
		public Guid ActiveViewConfigurationKey { get; set; }

		[DataMember]
		public SuggestRouteParameters.SuggestRouteGoal SuggestionGoal { get; set; }

		[DataMember]
		public SuggestRouteParameters.SuggestIgnoreFlags IgnoreFlags { get; set; }

		[DataMember]
		public int MaxReturnedSuggestions { get; set; }

		[DataMember]
		public bool ConsiderTravelTimeForDispatchStops { get; set; }

		[DataMember]
		public TimeSpan MinimumTravelTimeConsideredBeforeNextStop { get; set; }

		/// <summary>
		/// ActiveViewConfigurationKey and ConsiderTravelTimeForDispatchStops are not set here, so
		/// they keep whatever value the instance already holds.
		/// </summary>
		public override void SetDefaults()
		{
			SuggestionGoal = SuggestRouteParameters.SuggestRouteGoal.MinimizeTimeInWork;
			IgnoreFlags = SuggestRouteParameters.GetDefaultIgnoreFlags();
			MaxReturnedSuggestions = _defaultMaxReturnedSuggestions;
			MinimumTravelTimeConsideredBeforeNextStop = new TimeSpan();
		}

		protected override int CurrentSchemaVersion
		{
			get { return 1; }
		}
	}
}
