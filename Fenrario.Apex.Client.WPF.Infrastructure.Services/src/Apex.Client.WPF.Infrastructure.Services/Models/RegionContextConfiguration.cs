using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Core.Persistence;
using System.Runtime.Serialization;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Services.Models
{
    /// <summary>
    /// Server configuration tied to user and client app same model
    /// </summary>
    [DataContract]
    public class RegionContextConfiguration : ServerPersistableData
    {
        #region Properties
        /// <summary>
        /// Default region context when user logs in
        /// </summary>
        [DataMember]
        public SingleRegionContext DefaultRegionContext { get; set; }
        /// <summary>
        /// Default depot context when user logs in
        /// </summary>
        [DataMember]
        public DepotContext DefaultDepotContext { get; set; }

        /// <summary>
        /// Default planning session context when user logs in
        /// </summary>
        [DataMember]
        public long? DefaultPlanningSessionContextEntityKey { get; set; }

        /// <summary>
        /// Assigns nothing, so the three defaults keep whatever deserialization or the caller set,
        /// and the planning session key stays null otherwise.
        /// </summary>
        public override void SetDefaults()
        {
        }
        #endregion

        #region Protected Overrides
        /// <summary>
        /// Current schema version for this stored configuration, fixed at 1.
        /// </summary>
        protected override int CurrentSchemaVersion
        {
            get { return 1; }
        }
        #endregion
    }
}
