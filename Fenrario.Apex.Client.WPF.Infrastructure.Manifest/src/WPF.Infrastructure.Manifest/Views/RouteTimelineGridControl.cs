/*
 * A route grid grouped by state bucket that remembers which bucket groups the user collapsed and
 * reapplies that after data reloads and after the control is loaded again.
 * OnCustomUnboundColumnData fills the column named RouteState_UNBOUND with RouteStateWrapper
 * values, and these shared instances define the groups. SaveCollapsedRouteStateGroups reads the
 * expanded or collapsed state of the visible group rows into _collapsedRouteStateGroups. It runs
 * on unload, in BeginRouteUpdate and whenever the CollapsedRouteStateGroups getter is read.
 * RestoreCollapsedRouteStateGroups collapses the matching rows; it runs on load and in
 * EndRouteUpdate. A set handed in through the property setter waits in
 * _persistedCollapsedRouteStateGroups until the next visible restore, and saving is skipped until
 * then.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Foundation.Controls.TimelineControl;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    public class RouteTimelineGridControl : EntityGridControl<Route>
    {
        #region Fields

        /// <summary>
        /// Current set of collapsed buckets. Lookups work by reference because FromRouteState
        /// always returns the shared wrapper instances.
        /// </summary>
        private HashSet<RouteStateWrapper> _collapsedRouteStateGroups;
        /// <summary>
        /// A set supplied from outside that has not yet been applied; while it is non-null,
        /// SaveCollapsedRouteStateGroups does nothing.
        /// </summary>
        private HashSet<RouteStateWrapper> _persistedCollapsedRouteStateGroups;

        #endregion

        #region Ctor

        public RouteTimelineGridControl()
        {
            TableView.AllowPerPixelScrolling = false;
            TableView.AllowGrouping = true;
            TableView.ShowVerticalLines = false;
            TableView.FixedLineWidth = 0;
            // Supplies the RouteStateWrapper values for the unbound state column, which the grid
            // groups by.
            CustomUnboundColumnData+=OnCustomUnboundColumnData;

            GroupingEnabled = true;
            _collapsedRouteStateGroups = new HashSet<RouteStateWrapper>();

            EntityPropertyDescriptorList = Container.Resolve<RouteTimelinePropertyDescriptorList>();

            PopulateGridColumns();

            Loaded += OnGridLoaded;
            Unloaded += OnGridUnloaded;
        }

        #endregion

        #region Properties

        public HashSet<RouteStateWrapper> CollapsedRouteStateGroups
        {
            // The getter has a side effect: it first records the grid's current group state. It
            // returns the live set, not a copy. While a set is still pending from the setter, the
            // save is skipped and the older set is returned.
            get
            {
                SaveCollapsedRouteStateGroups();
                return _collapsedRouteStateGroups;
            }
            set
            {
                // The value is not applied here; it takes effect at the next
                // RestoreCollapsedRouteStateGroups call made while the control is visible.
                _persistedCollapsedRouteStateGroups = value;
            }
        }

        #endregion

        #region Methods

        public void BeginRouteUpdate()
        {
            // Captures the group state while the current group rows still exist, before the data
            // changes.
            SaveCollapsedRouteStateGroups();
            base.BeginDataUpdate();   
        }

        public void EndRouteUpdate()
        {
            base.EndDataUpdate();
            // Reapplies the collapse after EndDataUpdate, so that it acts on the group rows built
            // from the new data.
            RestoreCollapsedRouteStateGroups();
        }

        /// <summary>
        /// Event when the right mouse button released
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The event arguments</param>
        /// <remarks>
        /// Note: This is a hack!
        /// Needed to suppress the 'Hide GroupBox' context menu entry when the timeline content is empty.
        /// This is related to AC-1015, which is still an open issue with the DevExpress library.
        /// </remarks>
        protected override void OnMouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Check if the mouse is over any timeline events layer
            TimelineEventsLayer layer =
                VisualTreeTool.FindVisualParent<TimelineEventsLayer>(e.OriginalSource as DependencyObject);

            if (layer != null)
            {
                // Returning without calling the base suppresses the base's right-click handling,
                // including its context menu, whenever the click lands inside a
                // TimelineEventsLayer.
                return;
            }

            base.OnMouseRightButtonUp(sender, e);
        }

        /// <summary>
        /// Event when the grid is loaded
        /// </summary>
        /// <param name="sender">The sender</param>
        /// <param name="e">The routed event arguments</param>
        private void OnGridLoaded(object sender, RoutedEventArgs e)
        {
            RestoreCollapsedRouteStateGroups();
        }

        private void OnGridUnloaded(object sender, RoutedEventArgs routedEventArgs)
        {
            SaveCollapsedRouteStateGroups();
        }

        private void SaveCollapsedRouteStateGroups()
        {
            // Skipping while a pending set exists keeps the grid's current state from overwriting
            // it. Buckets whose group rows are not visible keep their previous entry, because only
            // visible group rows are added or removed.
            if (_persistedCollapsedRouteStateGroups != null || VisibleRowCount == 0)
            {
                return;
            }

            for (int visibleIndex = 0; visibleIndex < VisibleRowCount; visibleIndex++)
            {
                int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);

                if (IsGroupRowHandle(rowHandle))
                {
                    Route route = GetRow(rowHandle) as Route;
                    if (route != null)
                    {
                        RouteStateWrapper wrapper = RouteStateWrapper.FromRouteState(route.State);

                        // Example: an expanded Delayed group removes the Delayed wrapper from the
                        // set, and a collapsed one adds it. Adding an entry twice has no effect in
                        // a HashSet.
                        if (IsGroupRowExpanded(rowHandle))
                        {
                            _collapsedRouteStateGroups.Remove(wrapper);
                        }
                        else
                        {
                            _collapsedRouteStateGroups.Add(wrapper);
                        }
                    }
                }
            }
        }

        private void RestoreCollapsedRouteStateGroups()
        {
            if (!IsVisible)
            {
                // The pending set is left untouched here, so it stays pending and saving stays
                // suppressed until a restore runs while the control is visible.
                return;
            }

            if (_persistedCollapsedRouteStateGroups != null)
            {
                // The caller's set object is adopted by reference, so later saves modify that same
                // object.
                _collapsedRouteStateGroups = _persistedCollapsedRouteStateGroups;
                _persistedCollapsedRouteStateGroups = null;
            }

            // Restoring only collapses rows and never expands them; groups whose bucket is not in
            // the set keep whatever state they have.
            if (!_collapsedRouteStateGroups.Any())
            {
                return;
            }

            for (int visibleIndex = 0; visibleIndex < VisibleRowCount; visibleIndex++)
            {
                int rowHandle = GetRowHandleByVisibleIndex(visibleIndex);

                if (IsGroupRowHandle(rowHandle))
                {
                    Route route = GetRow(rowHandle) as Route;
                    if (route != null)
                    {
                        RouteStateWrapper wrapper = RouteStateWrapper.FromRouteState(route.State);
                        if (_collapsedRouteStateGroups.Contains(wrapper))
                        {
                            CollapseGroupRow(rowHandle);
                        }
                    }
                }
            }
        }

        private void OnCustomUnboundColumnData(object sender, GridColumnDataEventArgs e)
        {
            // Only get requests for this one column are handled. If the list-source row is not a
            // Route, e.Value is left unset.
            if(e.IsGetData && e.Column.FieldName == "RouteState_UNBOUND")
            {
                var route = GetRowByListIndex(e.ListSourceRowIndex) as Route;
                if(route != null)
                {
                    e.Value = RouteStateWrapper.FromRouteState(route.State);
                }
            }
        }

        #endregion

    }
}
