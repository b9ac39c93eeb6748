/*
 * Turns a route template search result into a RouteTemplate entity holding its Identifier,
 * Description and EntityKey. The shared populate methods use that entity to build the key and
 * icon.
 */
namespace Fenrario.Apex.Client.Common.Core.Models
{
    public partial class RouteTemplateSearchResult
    {
        #region Methods (1)

        /// <summary>
        /// The PopulateDomainEntity
        /// </summary>
        protected override void PopulateDomainEntity()
        {
            Entity = new RouteTemplate
                {
                    Identifier = Identifier,
                    Description = Description,
                    EntityKey = EntityKey
                };
        }
        #endregion Methods
    }
}
