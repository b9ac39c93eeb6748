/*
 * Defines an Order subtype whose static entity attributes reuse the order titles and icons. Those
 * attributes turn off permissions, import options, import and delete permission, and caching.
 */
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Tools;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    public class PassFilterOrder : Order
    {
        /// <summary>
        /// A single static instance for the type. FunctionalGroup is left null.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = Resources.ProjectResources.OrderEntityTitlePlural,
            TitleSingular = Resources.ProjectResources.OrderEntityTitleSingular,
            IconImageSmall = Resources.ProjectResources.OrderIconImageSmall,
            ImportIconImage = Resources.ProjectResources.OrderImportIconImage,
            FunctionalGroup = null,
            HasPermissions = false,
            HasImportOptions = false,
            HasImportPermission = false,
            HasDeletePermission = false,
            IsCacheable = false

        };
    }
}
