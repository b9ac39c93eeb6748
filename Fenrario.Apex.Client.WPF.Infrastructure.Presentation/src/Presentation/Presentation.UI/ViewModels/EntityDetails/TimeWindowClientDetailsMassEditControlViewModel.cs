/*
 * Reverts time-window client detail overrides on the edited order copies of a mass edit back to
 * the values of the matching original orders. The class extends the generic mass-edit view model
 * for TimeWindowClientDetail and overrides only the revert step, and its constructor just forwards
 * the container and logger to the base. Simple orders get back all three override sets, and
 * transfer orders only the pickup or delivery side named by the property descriptor.
 */
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels
{
    public class TimeWindowClientDetailsMassEditControlViewModel : EntityDetailsMassEditControlViewModel<TimeWindowClientDetail>
    {
        public TimeWindowClientDetailsMassEditControlViewModel(IUnityContainer container, ICustomLogger logger)
            : base(container, logger)
        { }

        /// <summary>
        /// Lists are paired by index, so originalEntities needs at least as many items as
        /// entityCopies; an empty entityCopies leaves everything unchanged.
        /// </summary>
        protected override void RevertEntityDetails(System.Collections.Generic.List<DomainEntity> originalEntities,
                                                   System.Collections.Generic.List<DomainEntity> entityCopies)
        {
            for (int i = 0; i < entityCopies.Count; i++)
            {
                // The type test looks only at the first original, so every entity in both lists is
                // cast as that type.
                if (originalEntities[0] is SimpleOrder)
                {
                    // The restored values are taken from a deep copy of the original, not from the
                    // original itself.
                    var originalEntity = (SimpleOrder)originalEntities[i].DeepCopy();
                    ((SimpleOrder)entityCopies[i]).SetTimeWindowClientDetailOverrides(originalEntity.TimeWindowClientDetailOverrides,
                                                                                    originalEntity.PrimaryTask.OpenCloseOverrides,
                                                                                    originalEntity.PrimaryTask.ServiceWindowOverrides);
                }
                if (originalEntities[0] is TransferOrder)
                {
                    var originalEntity = (TransferOrder)originalEntities[i].DeepCopy();
                    // The descriptor identifier picks the side to restore; if it names neither
                    // side, the transfer copy is left as it is.
                    if (EntityDetailPropertyDescriptor.Identifier == "pickup_time_window_client_detail_overrides")
                    {
                        ((TransferOrder)entityCopies[i]).SetPickupTimeWindowClientDetailOverrides(originalEntity.PickupTimeWindowClientDetailOverrides,
                                                                                                  originalEntity.PickupOpenCloseOverrides,
                                                                                                  originalEntity.PickupServiceWindowOverrides);
                    }
                    if (EntityDetailPropertyDescriptor.Identifier == "delivery_time_window_client_detail_overrides")
                    {
                        ((TransferOrder)entityCopies[i]).SetDeliveryTimeWindowClientDetailOverrides(originalEntity.DeliveryTimeWindowClientDetailOverrides,
                                                                                                    originalEntity.DeliveryOpenCloseOverrides,
                                                                                                    originalEntity.DeliveryServiceWindowOverrides);
                    }
                }
            }
        }
    }
}
