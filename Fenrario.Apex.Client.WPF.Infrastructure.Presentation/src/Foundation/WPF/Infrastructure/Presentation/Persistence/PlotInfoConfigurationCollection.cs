/*
 * Holds the persisted plot info configuration for each entity view as a server-persistable data
 * contract, with one EntityViewConfiguration per view. Each configuration is a data member;
 * SetDefaults assigns none of them, so every configuration stays null until a caller sets it or
 * deserialization fills it, and readers must check for null.
 */
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;


namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Persistence
{
    [DataContract]
    public class PlotInfoConfigurationCollection : ServerPersistableData
    {

        /// <summary>
        /// The four Route configurations are separate members, so changing one context's layout
        /// leaves the other three untouched.
        /// </summary>
        [DataMember]
        public EntityViewConfiguration<Route> RouteDispatchConfiguration { get; set; }

        [DataMember]
        public EntityViewConfiguration<Route> RoutePlanConfiguration { get; set; }

        [DataMember]
        public EntityViewConfiguration<Route> RouteArchiveConfiguration { get; set; }

        [DataMember]
        public EntityViewConfiguration<Route> RouteStrategicConfiguration { get; set; }

        [DataMember]
        public EntityViewConfiguration<Stop> StopConfiguration { get; set; }

        [DataMember]
        public EntityViewConfiguration<MaintenanceStop> MaintenanceStopConfiguration { get; set; }

        /// <summary>
        /// Uses the same Stop type as StopConfiguration but is stored separately for strategic
        /// stops.
        /// </summary>
        [DataMember]
        public EntityViewConfiguration<Stop> StrategicStopConfiguration { get; set; }

        [DataMember]
        public EntityViewConfiguration<UnassignedOrderGroup> UnassignedConfiguration { get; set; }

        [DataMember]
        public EntityViewConfiguration<RecurringOrder> RecurringOrderConfiguration { get; set; }

        [DataMember]
        public EntityViewConfiguration<Depot> DepotConfiguration { get; set; }

        [DataMember]
        public EntityViewConfiguration<RouteTemplate> RouteTemplateConfiguration { get; set; }

        /// <summary>
        /// Stop templates are typed on ServiceableStopTemplate rather than Stop.
        /// </summary>
        [DataMember]
        public EntityViewConfiguration<ServiceableStopTemplate> StopTemplateConfiguration { get; set; }

        [DataMember]
        public EntityViewConfiguration<Territory> TerritoryConfiguration { get; set; }

        #region SerializableObject members

        /// <summary>
        /// This method will set all values to their default.
        /// </summary>
        public override void SetDefaults()
        {
        }

        /// <summary>
        /// Current PlotInfoConfigurationCollection version number.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }
}
