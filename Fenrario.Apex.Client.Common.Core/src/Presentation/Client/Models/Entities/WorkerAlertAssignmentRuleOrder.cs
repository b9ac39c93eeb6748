using log4net;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Base.TimeZone;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A WorkerAlertAssignmentRuleOrder represents an Order that is associated with a WorkerAlertAssignmentRuleServiceLocation on a WorkerAlertAssignmentRuleRoute.
    /// </summary>
    public class WorkerAlertAssignmentRuleOrder : Order
    {
        /// <summary>
        /// Create a <see cref="WorkerAlertAssignmentRuleOrder" /> instance.
        /// </summary>
        public WorkerAlertAssignmentRuleOrder() { }

        /// <summary>
        /// Metadata about an entity type used for presentation purposes
        /// </summary>
        public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.OrderTitle,
            TitleSingular = ProjectResources.OrderTitle,
            IconImageSmall = ProjectResources.OrderIconImageSmall,
            ImportIconImage = ProjectResources.OrderIconImageSmall,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            HasImportPermission = false,
            HasDeletePermission = false,
            IsCacheable = false
        };

        /// <summary>
        /// Validation rule applied to this models Net Revenue properties.
        /// </summary>
        public static new CostValidationRule NetRevenueValidator = SimpleOrder.NetRevenueValidator;

        /// <summary>
        /// Validation rule applied to the OrderClass Identifier property.
        /// </summary>
        public static new IdentifierValidationRule OrderClassIdentifierValidator = OrderClass.IdentifierValidator;

        /// <summary>
        /// Validation rule applied to the OrderClass Description property.
        /// </summary>
        public static new DescriptionValidationRule OrderClassDescriptionValidator = OrderClass.DescriptionValidator;
    }
}
