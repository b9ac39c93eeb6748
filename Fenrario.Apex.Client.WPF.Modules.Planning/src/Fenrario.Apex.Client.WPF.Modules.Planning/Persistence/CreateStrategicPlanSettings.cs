/*
 * Stores the choices of the create-strategic-plan view as a serializable settings object: the
 * selected create and assign passes, an optional job key, territory and recurring-order
 * selections, and ignore flags for both the assign-days and create-territories parameters.
 * SetDefaults fills only the two ignore-flag properties, from the defaults their parameter classes
 * supply. Every other property keeps its type default, so both lists start null, the booleans
 * start false and JobEntityKey starts without a value.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Base.Persistence;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Persistence
{
    public class CreateStrategicPlanSettings : SerializableObject
    {
        #region Properties

        [DataMember]
        public CreateTerritoriesPass SelectedCreatePass { get; set; }

        [DataMember]
        public AssignDaysPass SelectedAssignPass { get; set; }

        /// <summary>
        /// Nullable so that the settings can carry no job at all; SetDefaults leaves it null.
        /// </summary>
        [DataMember]
        public long? JobEntityKey { get; set; }

        [DataMember]
        public bool IsCreatingTerritories { get; set; }

        [DataMember]
        public bool UtilizeAllTerritories { get; set; }

        [DataMember]
        public bool RouteAllUnassignedRecurringOrders { get; set; }

        [DataMember]
        public List<RecurringOrder> RecurringOrders { get; set; }

        [DataMember]
        public List<Territory> Territories { get; set; }

        [DataMember]
        public StrategicRoutingParameters.IgnoreFlags AssignDaysIgnoreFlags { get; set; }

        [DataMember]
        public CreateTerritoriesParameters.IgnoreFlags CreateTerritoriesIgnoreFlags { get; set; }
        #endregion

        public override void SetDefaults()
        {
            AssignDaysIgnoreFlags = StrategicRoutingParameters.GetDefaultIgnoreFlags();
            CreateTerritoriesIgnoreFlags = CreateTerritoriesParameters.GetDefaultIgnoreFlags();
        }

        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
    }
}
