/*
 * Supplies a route result's domain entity and its phase text. The phase travels as the string
 * RoutePhase_Phase and is exposed as the RoutePhase enum. PopulateDomainEntity copies that enum
 * into a new Route together with the start time.
 */
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class RouteSearchResult
    {
        #region Properties (1)

        /// <summary>
        /// Gets the Information
        /// </summary>
        public override string Information
        {
            get
            {
                string displayString = string.Empty;

                var entity = Entity as Route;

                if (entity == null)
                {
                    return (displayString);
                }

                // An enum's ToString never returns an empty string, so this line is added whenever
                // Entity is a Route.
                if (!string.IsNullOrEmpty(entity.Phase.ToString()))
                {
                    displayString += string.Format(ProjectResources.PhaseFormat, entity.Phase);
                }

                return (displayString);
            }
        }


        #endregion Properties

        #region Methods (2)

        protected override void PopulateDomainEntity()
        {
            // StartTime arrives as a plain DateTime and is wrapped with its quality set to NotSet.
            Entity = new Route()
                {
                    Identifier = Identifier,
                    Description = Description,
                    EntityKey = EntityKey,
                    Phase = Phase,
                    StartTime = new QualityPairedDateTime() { Quality = DataQuality.NotSet, Value = StartTime }
                };
        }
        /// <summary>
        /// Gets or sets the Phase
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public RoutePhase Phase
        {
            get
            {
                RoutePhase result;
                // Null or unrecognised text makes TryParse fail, which leaves the enum's zero
                // value.
                System.Enum.TryParse(RoutePhase_Phase, out result);
                return result;
            }

            set { RoutePhase_Phase = value.ToString(); }
        }

        #endregion Methods
    }
}
