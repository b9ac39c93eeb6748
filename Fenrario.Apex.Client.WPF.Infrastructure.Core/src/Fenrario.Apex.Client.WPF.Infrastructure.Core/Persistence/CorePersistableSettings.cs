/*
 * Gathers every group of client settings that is persisted on the server into one data contract.
 * SetDefaults builds each group new and lets it fill in its own defaults, then adds an empty map
 * of per-type map settings. GetMapRouteSettings serves a per-type entry when one exists, falling
 * back to the shared MapRouteSettings. Reconcile upgrades data saved under a schema older than 3.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence
{
	[DataContract]
	public class CorePersistableSettings : ServerPersistableData
	{
		[DataMember]
		public ShellSettings ShellSettings { get; set; }

		[DataMember]
		public DragDropSettings DragDropSettings { get; set; }

		[DataMember]
		public RouteManipulationSettings RouteManipulationSettings { get; set; }

		[DataMember]
		public MapRouteSettings MapRouteSettings { get; set; }

		[DataMember]
		public Dictionary<string, MapRouteSettings> MapRouteSettingsDictionary { get; set; }

		[DataMember]
		public SearchSettings SearchSettings { get; set; }

		[DataMember]
		public GeneralOptionsSettings GeneralOptionsSettings { get; set; }

		[DataMember] 
		public ConfigurableListViewSettings ConfigurableViewSettings { get; set; }

		[DataMember]
		public RelatedEntityDisplaySettings RelatedEntityDisplaySettings { get; set; }

		/// <summary>
		/// Example: when the dictionary holds a "Territory" entry, that entry is returned; any
		/// other type gets the shared settings. The dictionary must not be null here, since
		/// ContainsKey is called on it directly.
		/// </summary>
		public MapRouteSettings GetMapRouteSettings(string type)
		{
			var mapRouteSettings = MapRouteSettings;
			if (MapRouteSettingsDictionary.ContainsKey(type))
			{
				mapRouteSettings = MapRouteSettingsDictionary[type];
			}
			return mapRouteSettings;
		}

		public override void SetDefaults()
		{
			ShellSettings = new ShellSettings();
			ShellSettings.SetDefaults();

			DragDropSettings = new DragDropSettings();
			DragDropSettings.SetDefaults();

			RouteManipulationSettings = new RouteManipulationSettings();
			RouteManipulationSettings.SetDefaults();

			MapRouteSettings = new MapRouteSettings();
			MapRouteSettings.SetDefaults();

			SearchSettings = new SearchSettings();
			SearchSettings.SetDefaults();

			GeneralOptionsSettings = new GeneralOptionsSettings();
			GeneralOptionsSettings.SetDefaults();

			ConfigurableViewSettings = new ConfigurableListViewSettings();
			ConfigurableViewSettings.SetDefaults();

			RelatedEntityDisplaySettings = new RelatedEntityDisplaySettings();
			RelatedEntityDisplaySettings.SetDefaults();
			// Starts empty, so every type uses the shared MapRouteSettings until an entry is
			// added.
			MapRouteSettingsDictionary = new Dictionary<string, MapRouteSettings>();
		}

		protected override int CurrentSchemaVersion
		{
			get { return 3; }
		}

        protected override void Reconcile()
        {
            //Update to the latest MainMenuBar layout to ensure toolbars are visible.
            if (SchemaVersion < CurrentSchemaVersion)
            {
                // A null layout discards the stored arrangement of the menu bar.
                ShellSettings.MainMenuBarLayout = null;

                // Show all unassigned locations if the user already had the option set.
                if (MapRouteSettings.ShowUnassigneds)
                {
                    MapRouteSettings.ShowUnassignedsinRoutePlanning = true;
                    MapRouteSettings.ShowUnassignedsinRouting = true;
                    MapRouteSettings.ShowUnassignedsinStrategicPlanning = true;
                }
            }
	    }
	}
}
