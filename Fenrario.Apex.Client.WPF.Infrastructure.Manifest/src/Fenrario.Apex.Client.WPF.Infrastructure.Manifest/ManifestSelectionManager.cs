/*
 * Assigns selection group ids by entity type. Related types share one negative id, and any
 * unmatched item falls into group 0.
 */
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest
{
    public class ManifestSelectionManager : SelectionManager
    {
        protected override long GetGroupId(object item)
        {
            // Checks run top to bottom, so an item that matches more than one test gets the id of
            // the first. For example, a Stop returns -1 before the later tests run.
            if (item is Stop
                || item is UnassignedOrderGroup
                || item is RecurringOrder)
            {
                return -1;
            }

            if (item is StopTemplate
                || item is ServiceLocation)
            {
                return -5;
            }

            if (item is Route)
            {
                return -2;
            }

            if (item is Order)
            {
                return -3;
            }

            if (item is StopActionLineItemQuantities)
            {
                return -4;
            }

            return 0;
        }
    }
}
