/*
 * Writes the client details edited in the mass editor onto every selected TimeWindowType or
 * ServiceLocation, while each entity keeps its own open/close times and service windows. The
 * control view model calls Prepare with the edited copies and the originals after the editor
 * reports saved changes.
 */
using System.Collections.Generic;

using Microsoft.Practices.Unity;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class OrderClassifiedTimeWindowClientDetailsMassEditorViewModel : EntityDetailsMassEditorViewModel<OrderClassifiedTimeWindowClientDetail>
    {
        public OrderClassifiedTimeWindowClientDetailsMassEditorViewModel(IEntityDetailListViewModel<OrderClassifiedTimeWindowClientDetail> entityDetailListViewModel,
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

            // Snapshots the editor list once. ToArray then gives each entity its own array, but
            // the detail objects in those arrays are shared across entities.
            var detailsList = new List<OrderClassifiedTimeWindowClientDetail>(EntityDetailListViewModel.Items);

            for (int i = 0; i < entities.Count; i++)
            {
                if (originalEntities[0] is TimeWindowType)
                {
                    // Only the open/close times and service windows are read from a DeepCopy of
                    // the original; the edited list replaces the client details. For example,
                    // three locations all receive the same two edited details while each keeps its
                    // own open/close times and service windows.
                    var originalEntity = originalEntities[i].DeepCopy() as TimeWindowType;
                    ((TimeWindowType)entities[i]).SetClientDetails(detailsList.ToArray(),
                                                                   originalEntity.OpenCloseTimes,
                                                                   originalEntity.ServiceWindows);
                }
                else if (originalEntities[0] is ServiceLocation)
                {
                    var originalEntity = originalEntities[i].DeepCopy() as ServiceLocation;
                    ((ServiceLocation)entities[i]).SetTimeWindowClientDetailOverrides(detailsList.ToArray(),
                                                                                      originalEntity.OpenCloseOverrides,
                                                                                      originalEntity.ServiceWindowOverrides);
                }
            }
        }
    }
}
