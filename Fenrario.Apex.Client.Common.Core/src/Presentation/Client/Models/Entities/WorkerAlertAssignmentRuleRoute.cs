using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Base.Regional;
using Fenrario.Base.Spatial;
using Fenrario.Base.Temporal;
using Fenrario.Base.TimeZone;
using System.ComponentModel;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// A WorkerAlertAssignmentRuleRoute represents an individual worker route
    /// </summary>
    public class WorkerAlertAssignmentRuleRoute : Route
    {
        #region Constructors

        /// <summary>
        /// Create a <see cref="WorkerAlertAssignmentRuleRoute" /> instance.
        /// </summary>
    public WorkerAlertAssignmentRuleRoute() { }
        #endregion

        #region Entity Type Attributes

        /// <summary>
        /// Metadata about an entity type used for presentation purposes.
        /// </summary>
        public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.RouteTitlePlural,
            TitleSingular = ProjectResources.RouteTitleSingular,
            IconImageSmall = ProjectResources.RouteIconImageSmall,
            ImportIconImage = ProjectResources.RouteIconImageSmall,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            HasImportPermission = false,
            HasRelatedEntityDisplaySettings = false,
            HasDeletePermission = false,
            IsCacheable = false
        };
        #endregion

        #region Validators

        /// <summary>
        /// Validation rule applied to this models MobileDevice Identifier property.
        /// </summary>
        public static new IdentifierValidationRule MobileDeviceIdentifierValidator = MobileDevice.IdentifierValidator;

        /// <summary>
        /// Validation rule applied to the Worker Identifier property.
        /// </summary>
        public static new StringValidationRule WorkersWorkerIdentifierValidator = Worker.IdentifierValidator;

        /// <summary>
        /// Validation rule applied to the WorkerType Identifier property.
        /// </summary>
        public static new StringValidationRule WorkersWorkerWorkerTypeIdentifierValidator = WorkerType.IdentifierValidator;

        /// <summary>
        /// Validation rule applied to the WorkerType Description property.
        /// </summary>
        public static new StringValidationRule WorkersWorkerWorkerTypeDescriptionValidator = WorkerType.DescriptionValidator;

        /// <summary>
        /// Validation rule applied to the Worker NameFirst property.
        /// </summary>
        public static new StringValidationRule WorkersWorkerNameFirstValidator = Worker.NameFirstValidator;

        /// <summary>
        /// Validation rule applied to the Worker NameMiddle property.
        /// </summary>
        public static new StringValidationRule WorkersWorkerNameMiddleValidator = Worker.NameMiddleValidator;

        /// <summary>
        /// Validation rule applied to the Worker NameLast property.
        /// </summary>
        public static new StringValidationRule WorkersWorkerNameLastValidator = Worker.NameLastValidator;

        /// <summary>
        /// Validation rule applied to the Worker ContactNumber property.
        /// </summary>
        public static new StringValidationRule WorkersWorkerContactNumberValidator = Worker.ContactNumberValidator;
        #endregion
    }
}
