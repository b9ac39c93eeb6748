using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A WorkerAlertAssignmentRuleServiceLocation represents a location used in WorkerAlertAssignmentRuleRoutes (Stops).
    /// </summary>
    public class WorkerAlertAssignmentRuleServiceLocation : ServiceLocation
    {
        /// <summary>
        /// Create a <see cref="WorkerAlertAssignmentRuleServiceLocation" /> instance.
        /// </summary>
        public WorkerAlertAssignmentRuleServiceLocation() { }

        /// <summary>
        /// Metadata about an entity type used for presentation purposes.
        /// </summary>
        public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.ServiceLocationTitle,
            TitleSingular = ProjectResources.ServiceLocationTitle,
            IconImageSmall = ProjectResources.ServiceLocationIconImageSmall,
            ImportIconImage = ProjectResources.ServiceLocationIconImageSmall,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            HasImportPermission = false,
            HasDeletePermission = false,
            IsCacheable = false,
            HasRelatedEntityDisplaySettings = false
        };

    }
}
