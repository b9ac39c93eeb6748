using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Resources;

namespace Fenrario.Apex.Client.Common.Core.Models
{
    /// <summary>
    /// Serves as a link between Business Units and the Regions they are associated with.
    /// </summary>
    public class BusinessUnitRegion : DomainEntity, IEntityTypeAttributesAware
    {
        #region Properties

        /// <summary>
        /// Gets or sets the business unit to which this instance is associated.
        /// </summary>
        public BusinessUnit BusinessUnit { get; set; }

        /// <summary>
        /// Gets or sets the region that is associated with the business unit.
        /// </summary>
        public Region Region { get; set; }

        /// <summary>
        /// Public, static and not readonly. It is set once when the type initializes and shared by
        /// all instances. Reassigning it or changing a property on it affects every reader. These
        /// flags mark the link entity as cacheable, with no permissions and no import support.
        /// </summary>
        public static EntityTypeAttributes EntityTypeAttributes = new EntityTypeAttributes
                                                                  {
                                                                      TitlePlural = ProjectResources.BusinessUnitRegionEntityTitlePlural,
                                                                      TitleSingular = ProjectResources.BusinessUnitRegionEntityTitleSingular,
                                                                      IconImageSmall = ProjectResources.BusinessUnitRegionIconImageSmall,
                                                                      FunctionalGroup = EntityFunctionalGroup.Administration,
                                                                      HasPermissions = false,
                                                                      HasImportOptions = false,
                                                                      HasImportPermission = false,
                                                                      IsCacheable = true
                                                                  };
        #endregion
    }
}
