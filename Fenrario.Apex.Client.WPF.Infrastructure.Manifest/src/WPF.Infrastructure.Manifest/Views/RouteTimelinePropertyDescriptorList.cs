/*
 * Builds the column descriptors for the route timeline grid on top of the general route descriptor
 * list. It clears all inherited entries, adjusts a few of the base class's descriptor fields, then
 * adds back a fixed set. That set is led by a new unbound, groupable state column whose values are
 * RouteStateWrapper objects, so the grid groups by bucket rather than by raw state.
 */
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.EntityDescriptors;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    internal class RouteTimelinePropertyDescriptorList : RoutePropertyDescriptorList
    {
        #region Ctor

        public RouteTimelinePropertyDescriptorList(IUnityContainer container, SingleRegionContext regionContext)
            : base(container, regionContext)
        {
            // We do not need any of the statically defined properties
            Clear();

            // The identifier column is not pinned. The local start time and routing session
            // columns are disabled in the list view, although both are still added below.
            _identifier.ListViewLockMode = FixedStyle.None;
            _startTimeDisplayGroup.LocalDateTime.ListViewDisplay = DisplayMode.Disabled;
            _routingSession.ListViewDisplay = DisplayMode.Disabled;

            var localizedStateDescriptor = new EntityPropertyDescriptor("route_state", "RouteState",
                typeof (Route)) {Title = _localizedState.Title};
            // Declaring the column type as the wrapper lets it hold the shared bucket instances,
            // so rows in one bucket group together under a single caption.
            localizedStateDescriptor.Type = typeof (RouteStateWrapper);

            localizedStateDescriptor.ListViewDisplay = DisplayMode.Enabled;
            localizedStateDescriptor.PlotInfoDisplay = DisplayMode.Visible;
            localizedStateDescriptor.AllowMassEdit = false;
            localizedStateDescriptor.AllowColumnFilter = false;
            localizedStateDescriptor.AllowAutoFilter = false;
            localizedStateDescriptor.AllowGrouping = true;
            localizedStateDescriptor.ColumnGroupingIndex = 1;
            localizedStateDescriptor.ListColumnSortIndex = 1;
            // Unbound means the values are not read from a Route property. The grid asks for them
            // through its CustomUnboundColumnData event, and the Object type lets the column carry
            // wrapper instances.
            localizedStateDescriptor.IsUnbound = true;
            localizedStateDescriptor.UnboundType = DevExpress.Data.UnboundColumnType.Object;

            // The array order sets the list order, with the state column first.
            AddRange(new[]
            {
                localizedStateDescriptor,
                _identifier,
                _description,
                _startTimeDisplayGroup.RegionDateTime,
                _workersCollection,
                _equipmentCollection,
                _equipmentTypeCollection,
                _lastKnownPositionText,
                _startTimeDisplayGroup.LocalDateTime,
                _routingSession,
                _numberUnAcknowledgedExceptions
            });
        }

        #endregion
    }
}
