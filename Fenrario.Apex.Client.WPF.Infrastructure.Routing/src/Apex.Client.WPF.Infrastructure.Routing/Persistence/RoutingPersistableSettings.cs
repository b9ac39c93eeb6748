/*
 * Keeps the routing module's persisted view settings together as one data-contract object, with
 * one serialized member for each of nine view settings types. SetDefaults builds a fresh instance
 * of each child settings object and lets that child fill in its own defaults, so no member is null
 * after it runs. A member added to the class but not to SetDefaults would stay null after defaults
 * are applied. The schema version reported here is 1.
 */
using System.Runtime.Serialization;

using Fenrario.Base.Persistence;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Routing.Persistence
{
	[DataContract]
	public class RoutingPersistableSettings : ServerPersistableData
	{
		[DataMember]
		public SuggestRouteViewSettings SuggestRouteViewSettings { get; set; }

		[DataMember]
		public SuggestRouteResultsViewSettings SuggestRouteResultsViewSettings { get; set; }

		[DataMember]
		public SuggestRouteSuggestionsViewSettings SuggestRouteSuggestionsViewSettings { get; set; }

		[DataMember]
		public SuggestRouteTemplateResultsViewSettings SuggestRouteTemplateResultsViewSettings { get; set; }

		[DataMember]
		public SuggestRouteTemplateSelectedRouteTemplatesViewSettings SuggestRouteTemplateSelectedRouteTemplatesViewSettings { get; set; }

		[DataMember]
		public SuggestRouteTemplateSuggestionsViewSettings SuggestRouteTemplateSuggestionsViewSettings { get; set; }

		[DataMember]
		public SuggestTerritoryViewSettings SuggestTerritoryViewSettings { get; set; }

        [DataMember]
        public DepotEquipmentEditViewSettings DepotEquipmentEditViewSettings { get; set; }

        [DataMember]
        public RoutingSessionResourceDepotEquipmentViewSettings RoutingSessionResourceDepotEquipmentViewSettings { get; set; }

		/// <summary>
		/// Each child is assigned before its own SetDefaults is called, so the defaults land on the
		/// instance the property holds. The order between children does not matter, because no
		/// child reads another.
		/// </summary>
		public override void SetDefaults()
		{
			SuggestRouteViewSettings = new SuggestRouteViewSettings();
			SuggestRouteViewSettings.SetDefaults();

			SuggestRouteResultsViewSettings = new SuggestRouteResultsViewSettings();
			SuggestRouteResultsViewSettings.SetDefaults();

			SuggestRouteSuggestionsViewSettings = new SuggestRouteSuggestionsViewSettings();
			SuggestRouteSuggestionsViewSettings.SetDefaults();

			SuggestRouteTemplateResultsViewSettings = new SuggestRouteTemplateResultsViewSettings();
			SuggestRouteTemplateResultsViewSettings.SetDefaults();

			SuggestRouteTemplateSelectedRouteTemplatesViewSettings = new SuggestRouteTemplateSelectedRouteTemplatesViewSettings();
			SuggestRouteTemplateSelectedRouteTemplatesViewSettings.SetDefaults();

			SuggestRouteTemplateSuggestionsViewSettings = new SuggestRouteTemplateSuggestionsViewSettings();
			SuggestRouteTemplateSuggestionsViewSettings.SetDefaults();

			SuggestTerritoryViewSettings = new SuggestTerritoryViewSettings();
			SuggestTerritoryViewSettings.SetDefaults();

            DepotEquipmentEditViewSettings = new DepotEquipmentEditViewSettings();
            DepotEquipmentEditViewSettings.SetDefaults();

            RoutingSessionResourceDepotEquipmentViewSettings = new RoutingSessionResourceDepotEquipmentViewSettings();
            RoutingSessionResourceDepotEquipmentViewSettings.SetDefaults();
		}

		/// <summary>
		/// Every settings class in these files reports version 1, the same as this container.
		/// </summary>
		protected override int CurrentSchemaVersion
		{
			get { return 1; }
		}
	}
}
