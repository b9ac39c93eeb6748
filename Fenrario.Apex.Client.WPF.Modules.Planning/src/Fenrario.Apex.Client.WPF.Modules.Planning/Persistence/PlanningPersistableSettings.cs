/*
 * Groups the planning module's persisted settings into one data-contract object derived from
 * ServerPersistableData. These are the create-strategic-plan, pre-filter and export view settings,
 * plus grid settings per view configuration. SetDefaults creates each nested settings object and
 * calls its own SetDefaults. The nested defaults are therefore built together, including their
 * reads of the current planning session and region.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Persistence
{
    [DataContract]
    public class PlanningPersistableSettings
        : ServerPersistableData, IPlanningPersistableSettings
    {
        [DataMember]
        public CreateStrategicPlanSettings CreateStrategicPlanViewSettings { get; set; }

        [DataMember]
        public PreFilterSettings PreFilterSettings { get; set; }

        [DataMember]
        public ExportPlanningSolutionViewSettings ExportPlanningSolutionViewSettings { get; set; }

        /// <summary>
        /// Keyed by the Guid of a view configuration; SetDefaults starts it empty.
        /// </summary>
        [DataMember]
        public Dictionary<System.Guid, RecurringOrderGridSettings> RecurringOrderGridSettingsByViewConfiguration { get; set; }

        #region SerializableObject

        public override void SetDefaults()
        {
            CreateStrategicPlanViewSettings = new CreateStrategicPlanSettings();
            CreateStrategicPlanViewSettings.SetDefaults();

            PreFilterSettings = new PreFilterSettings();
            PreFilterSettings.SetDefaults();

            ExportPlanningSolutionViewSettings = new ExportPlanningSolutionViewSettings();
            ExportPlanningSolutionViewSettings.SetDefaults();

            RecurringOrderGridSettingsByViewConfiguration = new Dictionary<System.Guid, RecurringOrderGridSettings>();
        }

        protected override void Reconcile()
        {
            // Data stored under a schema version below 2 has its grid settings replaced by an
            // empty dictionary. For example, a version 1 record loads with no grid settings at
            // all, while version 2 data keeps its entries.
            if (SchemaVersion < CurrentSchemaVersion)
            {
                RecurringOrderGridSettingsByViewConfiguration = new Dictionary<System.Guid, RecurringOrderGridSettings>();
            }
        }

        protected override int CurrentSchemaVersion
        {
            get { return 2; }
        }

        #endregion
    }
}
