/*
 * Restores the time-window client details of edited entity copies from their originals when a mass
 * edit of order-classified client details is reverted. It handles entities that are TimeWindowType
 * or ServiceLocation, and resets the client details, open/close times and service windows in one
 * call per entity.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class OrderClassifiedTimeWindowClientDetailsMassEditControlViewModel : EntityDetailsMassEditControlViewModel<OrderClassifiedTimeWindowClientDetail>
    {
        public OrderClassifiedTimeWindowClientDetailsMassEditControlViewModel(IUnityContainer container, ICustomLogger logger)
            : base(container, logger)
        { }

        protected override void RevertEntityDetails(System.Collections.Generic.List<DomainEntity> originalEntities,
                                                   System.Collections.Generic.List<DomainEntity> entityCopies)
        {
            for (int i = 0; i < entityCopies.Count; i++)
            {
                // The type of the first original decides the branch for every item. Both lists
                // should therefore hold one entity type, matched by index, with at least as many
                // originals as copies. An empty copy list never reaches this index. An unmatched
                // type leaves the copies unchanged.
                if (originalEntities[0] is TimeWindowType)
                {
                    TimeWindowType originalEntity = originalEntities[i].DeepCopy() as TimeWindowType;
                    ((TimeWindowType)entityCopies[i]).SetClientDetails(originalEntity.ClientDetails,
                                                                       originalEntity.OpenCloseTimes,
                                                                       originalEntity.ServiceWindows);
                }
                else if (originalEntities[0] is ServiceLocation)
                {
                    var originalEntity = originalEntities[i].DeepCopy() as ServiceLocation;
                    ((ServiceLocation)entityCopies[i]).SetTimeWindowClientDetailOverrides(originalEntity.TimeWindowClientDetailOverrides,
                                                                                         originalEntity.OpenCloseOverrides,
                                                                                         originalEntity.ServiceWindowOverrides);
                }
            }
        }
    }
}
