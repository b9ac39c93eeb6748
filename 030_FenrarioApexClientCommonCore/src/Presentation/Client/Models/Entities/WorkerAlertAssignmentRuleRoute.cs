using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.ServiceLocation;
using Fenrario.Apex.Client.Common.Core.Authentication.Parameters;
using Fenrario.Apex.Client.Common.Core.EventArguments;
using Fenrario.Apex.Client.Common.Core.Extensions;
using Fenrario.Apex.Client.Common.Core.Interfaces.Caching;
using Fenrario.Apex.Client.Common.Core.Interfaces.Factories;
using Fenrario.Apex.Client.Common.Core.Interfaces.Models;
using Fenrario.Apex.Client.Common.Core.Interfaces.Presenters.Internal.Trees;
using Fenrario.Apex.Client.Common.Core.Models.Context;
using Fenrario.Apex.Client.Common.Core.Models.Criteria;
using Fenrario.Apex.Client.Common.Core.Models.Mappable;
using Fenrario.Apex.Client.Common.Core.Models.Objects;
using Fenrario.Apex.Client.Common.Core.Presenters.Internal.Trees.Items;
using Fenrario.Apex.Client.Common.Core.Proxies;
using Fenrario.Apex.Client.Common.Core.Resources;
using Fenrario.Apex.Client.Common.Core.Systems.References;
using Fenrario.Apex.Client.Common.Core.Tools;
using Fenrario.Apex.Client.Common.Core.Validation;
using Fenrario.Apex.Client.Common.Foundation.Extensions;
using Fenrario.Apex.Presentation.Common.Foundation.Ui.Presenters.Resources;
using Fenrario.Apex.Presentation.Drawing.Ui.Icons.Small;
using Fenrario.Base.Regional;
using Fenrario.Base.Regional.Definitions.Cultures;
using Fenrario.Base.Spatial;
using Fenrario.Base.Spatial.Definitions.Calculations;
using Fenrario.Base.Temporal;
using Fenrario.Base.Temporal.Definitions;
using Fenrario.Base.TimeZone;
using Fenrario.Base.TimeZone.Definitions;
using Fenrario.Apex.Presentation.Common.Foundation.Ui.Icons;
using Fenrario.Base.Measurement.Definitions.Units;
using System.ComponentModel;
using Fenrario.Apex.Client.Common.Core.EventArguments.Routes;
using Fenrario.Apex.Client.Common.Core.Presenters;
using Fenrario.Apex.Client.Common.Core.Presenters.Internal.Trees;
using Fenrario.Apex.Client.Common.Core.Controls.Details;
using Fenrario.Apex.Client.Common.Core.Controls.Details.Routes;
using Fenrario.Apex.Client.Common.Core.Properties;
using Fenrario.Apex.Client.Common.Core.Converters;
using Fenrario.Apex.Client.Common.Core.Interfaces.Presenters;
using Fenrario.Apex.Client.Common.Core.Interfaces.Services;
using Fenrario.Apex.Client.Common.Core.Interfaces.Stores;
using Fenrario.Apex.Client.Common.Core.Interfaces.Systems;
using Fenrario.Apex.Client.Common.Core.Models.Messaging;
using Fenrario.Apex.Client.Common.Core.Stores;
using Fenrario.Apex.Client.Common.Core.Stores.Data.Models;
using Fenrario.Apex.Presentation.Common.Foundation.Ui.Aero1.Pages.Data;
using Fenrario.Apex.Presentation.Common.Foundation.Ui.Aero1.Pages.Presenters;
using Fenrario.Apex.Presentation.Common.Foundation.Ui.Avalon.Pages.Presenters;
using Fenrario.Apex.Presentation.Common.Foundation.Ui.Elements;
using Fenrario.Apex.Presentation.Drawing.Caching;
using Fenrario.Apex.Client.Common.Core.Resources.Templates.Details;
using Fenrario.Apex.Presentation.Drawing.Ui.Converters;
using Fenrario.Apex.Presentation.Token.Controls;
using Fenrario.Base.QueryExpressions.Enumerations;
using Fenrario.Base.TimeZone.Definitions.Optional;
using TZDefinition = Fenrario.Base.TimeZone.Definitions.TimeZoneDefinition;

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
        public static new StringValidationRule WorkersWorkerNameLastValidator = Worker.NameFirstValidator;

        /// <summary>
        /// Validation rule applied to the Worker ContactNumber property.
        /// </summary>
        public static new StringValidationRule WorkersWorkerContactNumberValidator = Worker.ContactNumberValidator;
        #endregion
    }
}
