using System.Linq;
using ProjectResources = Fenrario.Apex.Client.Common.Core.Resources.ProjectResources;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Validation;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Represents the data sent from the mobile app to be imported into the system.
    /// </summary>
    public class OnboardData : DomainEntity, IEntityTypeAttributesAware
    {
        /// <summary>
        /// Constructs a new onboard data object
        /// </summary>
        public OnboardData()
        {

        }

        /// <summary>
        /// <inheritdoc/>
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.OnboardDataTitle,
            TitleSingular = ProjectResources.OnboardDataTitle,
            IconImageSmall = ProjectResources.StopIconImageSmall,
            ImportIconImage = ProjectResources.StopIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.Import,
            HasPermissions = false,
            HasImportOptions = true,
            IsCacheable = false
        };
    }
}
