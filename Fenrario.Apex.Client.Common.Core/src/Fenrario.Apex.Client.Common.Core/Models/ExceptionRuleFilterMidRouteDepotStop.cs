using System;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Adjust the Mid Route Depot class for the specific use in these Exception Rules. See Mid Route Depot for full details.
    /// </summary>
    [Serializable]
    public class ExceptionRuleFilterMidRouteDepotStop : MidRouteDepotStop
    {
        /// <summary>
        /// The new modifier hides the base class's static EntityTypeAttributes. Only code that
        /// names this type sees these values; a read through MidRouteDepotStop gets the base
        /// attributes. Permissions, import, delete and caching are all off, and there is no
        /// functional group.
        /// </summary>
        public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.MidRouteDepotEntityTitlePlural,
            TitleSingular = ProjectResources.MidRouteDepotEntityTitleSingular,
            IconImageSmall = ProjectResources.ReloadDepotIconImage,
            FunctionalGroup = null,

            HasPermissions = false,
            HasImportOptions = false,
            HasImportPermission = false,
            HasDeletePermission = false,
            IsCacheable = false,
        };
    }

    /// <summary>
    /// Adjust the Non Serviceable Stop class for the specific use in these Exception Rules. See Non Serviceable Stop for full details.
    /// </summary>
    [Serializable]
    public class ExceptionRuleFilterNonServiceableStop : NonServiceableStop
    {
        /// <summary>
        /// Same hiding pattern as the other filter types. This one reuses the small stop icon, and
        /// permissions, import, delete and caching stay off.
        /// </summary>
        public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.NonServiceableStopTitlePlural,
            TitleSingular = ProjectResources.NonServiceableStopTitleSingular,
            IconImageSmall = ProjectResources.StopIconImageSmall,
            FunctionalGroup = null,

            HasPermissions = false,
            HasImportOptions = false,
            HasImportPermission = false,
            HasDeletePermission = false,
            IsCacheable = false,
        };
    }

    /// <summary>
    /// Adjust the Route class for the specific use in these Exception Rules. See Route for full details.
    /// </summary>
    [Serializable]
    public class ExceptionRuleFilterRoute : Route
    {
        /// <summary>
        /// Unlike the stop variants, this one also sets an import icon, using the same small route
        /// icon. It also turns off related entity display settings.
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
            HasDeletePermission = false,
            HasRelatedEntityDisplaySettings = false,
            IsCacheable = false,
        };
    }

    /// <summary>
    /// Adjust the Serviceable Stop class for the specific use in these Exception Rules. See Serviceable Stop for full details.
    /// </summary>
    [Serializable]
    public class ExceptionRuleFilterServiceableStop : ServiceableStop
    {
        /// <summary>
        /// Hides the ServiceableStop attributes in the same way, keeping the titles and icon but
        /// with permissions, import, delete and caching turned off.
        /// </summary>
        public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.ServiceableStopTitlePlural,
            TitleSingular = ProjectResources.ServiceableStopTitleSingular,
            IconImageSmall = ProjectResources.ServiceableStopIconImageSmall,
            FunctionalGroup = null,

            HasPermissions = false,
            HasImportOptions = false,
            HasImportPermission = false,
            HasDeletePermission = false,
            IsCacheable = false,
        };
    }

    /// <summary>
    /// Adjust the Stop class for the specific use in these Exception Rules. See Stop for full details.
    /// </summary>
    [Serializable]
    public class ExceptionRuleFilterStop : Stop
    {
        /// <summary>
        /// Like the route variant, this sets the import icon to the same image as the small icon.
        /// </summary>
        public static new EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.StopTitlePlural,
            TitleSingular = ProjectResources.StopTitleSingular,
            IconImageSmall = ProjectResources.StopIconImageSmall,
            ImportIconImage = ProjectResources.StopIconImageSmall,
            FunctionalGroup = null,

            HasPermissions = false,
            HasImportOptions = false,
            HasImportPermission = false,
            HasDeletePermission = false,
            IsCacheable = false,
        };

    }
}
