/*
 * Turns a package type search result into a PackageType entity holding its Identifier, Description
 * and EntityKey. The shared populate methods derive the key and icon from that entity.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class PackageTypeSearchResult
    {
        #region Methods (1)

        /// <summary>
        /// The PopulateDomainEntity
        /// </summary>
        protected override void PopulateDomainEntity()
        {
            Entity = new PackageType
                {
                    Identifier = Identifier,
                    Description = Description,
                    EntityKey = EntityKey
                };
        }

        #endregion Methods
    }
}
