/*
 * Applies the edited time-window client details to every selected order, keeping each order's
 * existing open/close and service window overrides. Simple orders get a single set of overrides.
 * Transfer orders get either the pickup set or the delivery set, chosen by the identifier of the
 * property being edited. The control view model calls Prepare after the editor reports saved
 * changes.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class TimeWindowClientDetailsMassEditorViewModel : EntityDetailsMassEditorViewModel<TimeWindowClientDetail>
    {
        public TimeWindowClientDetailsMassEditorViewModel(IEntityDetailListViewModel<TimeWindowClientDetail> entityDetailListViewModel,
                                                            ICustomLogger logger,
                                                            IUserMessageService userMessageService,
                                                            IUnityContainer container)
            : base(entityDetailListViewModel, logger, userMessageService, container)
        { }

        public override void Prepare(List<DomainEntity> entities, List<DomainEntity> originalEntities)
        {
            if (!SavedChanges)
            {
                return;
            }

            var detailsList = new List<TimeWindowClientDetail>(EntityDetailListViewModel.Items);

            // Matching is by index, so entities and originalEntities must be parallel lists. The
            // first original's type decides the handling for all items.
            for (int i = 0; i < entities.Count; i++)
            {
                if (originalEntities[0] is SimpleOrder)
                {
                    // Overrides other than the client details are read from a DeepCopy of the
                    // original rather than from the original object itself.
                    var originalEntity = (SimpleOrder)originalEntities[i].DeepCopy();
                    ((SimpleOrder)entities[i]).SetTimeWindowClientDetailOverrides(detailsList.ToArray(),
                                                                                 originalEntity.OpenCloseOverrides,
                                                                                 originalEntity.ServiceWindowOverrides);
                }
                if (originalEntities[0] is TransferOrder)
                {
                    var originalEntity = (TransferOrder)originalEntities[i].DeepCopy();
                    // Only one of the two identifiers can match, so a transfer order gets its
                    // pickup overrides or its delivery overrides replaced, never both. Any other
                    // identifier leaves the order unchanged.
                    if (_descriptor.Identifier == "pickup_time_window_client_detail_overrides")
                    {
                        ((TransferOrder)entities[i]).SetPickupTimeWindowClientDetailOverrides(detailsList.ToArray(),
                                                                                              originalEntity.PickupOpenCloseOverrides,
                                                                                              originalEntity.PickupServiceWindowOverrides);
                    }
                    if (_descriptor.Identifier == "delivery_time_window_client_detail_overrides")
                    {
                        ((TransferOrder)entities[i]).SetDeliveryTimeWindowClientDetailOverrides(detailsList.ToArray(),
                                                                                                originalEntity.DeliveryOpenCloseOverrides,
                                                                                                originalEntity.DeliveryServiceWindowOverrides);
                    }
                }
            }
        }
    }
}
