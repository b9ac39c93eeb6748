/*
 * Supplies entity type metadata for shared preferences, using the primary enterprise view titles
 * and icon. The entity belongs to all functional groups, is governed by permissions, and has no
 * import options. It is not cached.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    using Fenrario.Apex.Client.Common.Core.Interfaces;
    using Fenrario.Apex.Client.Common.Core.Resources;

    public partial class ClientSharedPreference : IEntityTypeAttributesAware
    {
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
        {
            TitlePlural = ProjectResources.PrimaryEnterpriseViewSharedPreferenceTitlePlural,
            TitleSingular = ProjectResources.PrimaryEnterpriseViewSharedPreferenceTitleSingular,
            IconImageSmall = ProjectResources.PrimaryEnterpriseViewIconImageSmall,
            FunctionalGroup = EntityFunctionalGroup.AllGroups,
            HasPermissions = true,
            HasImportOptions = false,
            IsCacheable = false
        };
    }
}
