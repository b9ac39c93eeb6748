/*
 * Keeps an entity grid and its view model's active view configuration in step, in both directions.
 * The constructor can apply the active configuration to the grid, then hooks the view model's
 * events, the grid's load and unload, and an event-aggregator event that every instance of this
 * view subscribes to. When a column changes in the grid, its state is copied back into the active
 * configuration and the change is published; other views showing an equal configuration, with
 * automatic saving on, replay it on their own grids. The grid's column handler is detached
 * whenever this code changes columns itself, so those changes are not synced and published again.
 */
#region Usings

using DevExpress.Data.Helpers;
using DevExpress.Xpf.Grid;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Perspectives;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Models;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

#endregion

namespace Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views
{
    public class ConfigurableListView<T> : BaseListView<T>, IConfigurableListView<T>
        where T : DomainEntity
           {
        /// <summary>
        /// With populateGridColumns false, the grid keeps its current columns at construction. All
        /// the event subscriptions below are made either way.
        /// </summary>
        public ConfigurableListView(EntityGridControl<T> gridControl, IConfigurableListViewModel<T> viewModel, bool populateGridColumns = true)
                        : base(viewModel, gridControl)
        {
                        if (populateGridColumns)
            {
                EntityGridControl.SetViewConfiguration(ViewModel.ActiveViewConfiguration);
            }

            ViewModel.ActiveViewConfigurationChanged += OnActiveViewConfigurationChanged;
            ViewModel.SyncViewConfiguration += OnSyncViewConfiguration;
            EntityGridControl.Loaded += EntityGridControl_Loaded;
            EntityGridControl.Unloaded += EntityGridControl_Unloaded;

            // Each instance, including the one that published, receives every payload, so the
            // handler has to filter out its own grid. Close removes this subscription.
            EventAggregator.GetEvent<ConfigurableListViewColumnManipulationEvent>().Subscribe(HandleConfigurableListViewColumnModification);
        }

        #region Prop

        public WorkspaceViewPerspective Perspective { get; set; }
        
        #endregion

        #region Methods
        
        /// <summary>
        /// A Guid parameter takes priority over the perspective's ConfigurationData, which must be
        /// a GUID string or the Guid constructor throws. If no configuration has a matching key,
        /// the active one is left unchanged. ViewModel.Initialize runs in every case.
        /// </summary>
        public virtual void Initialize(object parameter)
        {
            Guid? configurationKey = null;
            if (parameter is Guid)
            {
                configurationKey = (Guid)parameter;
            }
            else if (Perspective != null)
            {
                configurationKey = new Guid(Perspective.ConfigurationData);
            }

            if (configurationKey.HasValue)
            {
                foreach (var viewConfiguration in ViewModel.ActiveViewConfigurations)
                {
                    if (viewConfiguration.Key == configurationKey.Value)
                    {
                        ViewModel.ActiveViewConfiguration = viewConfiguration;
                        break;
                    }
                }
            }

            ViewModel.Initialize();
                }

        /// <summary>
        /// Rebuilds the configuration's displayed, hidden and sorting lists from the grid's current
        /// state. Display order follows each grid column's VisibleIndex, and sort order follows its
        /// SortIndex. Columns missing from the grid or not visible end up only in ColumnsToHide.
        /// </summary>
        protected void SyncColumnsWithViewConfiguration(EntityViewConfiguration<T> view)
        {
            view.SortingDetails.Clear();
            // Slots are indexed by SortIndex, so details come out in sort priority and not in
            // display order. For example, with SortCount 2, Y at SortIndex 0 and X at SortIndex 1
            // give Y then X.
            var sortingDetails = new SortingDetail[EntityGridControl.ColumnSortData.SortCount];

            var invalidColumnsToDisplay = new List<ColumnAttributes>();
            var additionalColumns = new List<ColumnAttributes>();
            var columns = new ColumnAttributes[EntityGridControl.Columns.Count];
            foreach (var columnToHide in view.ColumnsToHide)
            {
                if (EntityGridControl.Columns.GetColumnByName(columnToHide.Identifier) != null)
                {
                    // A hidden column that still exists is put in the display list for now, so the
                    // loop below can ask the grid whether it is visible again. ColumnsToHide
                    // itself is rebuilt later.
                    view.ColumnsToDisplay.Add(columnToHide);

                }
                else
                {
                    invalidColumnsToDisplay.Add(columnToHide);
                }
            }

            foreach (var column in view.ColumnsToDisplay)
            {
                var gridColumn = EntityGridControl.Columns.GetColumnByName(column.Identifier);

                // Width, fixed style, display slot and sort detail are taken only from visible
                // grid columns. Any other entry goes to the invalid list.
                if (gridColumn != null && gridColumn.Visible)
                {
                    column.Width = gridColumn.ActualWidth;
                    column.FixedColumnStyle = gridColumn.Fixed;

                    // When two entries report the same VisibleIndex, the later one takes the slot
                    // and the earlier one is set aside. For example, with four slots, A at 1, B at
                    // 1 and C at 2 leave A aside; A then fills slot 0, giving A, B, C.
                    if (columns[gridColumn.VisibleIndex] != null)
                    {
                        additionalColumns.Add(columns[gridColumn.VisibleIndex]);
                    }

                    columns[gridColumn.VisibleIndex] = column;

                    if (gridColumn.IsSorted && gridColumn.SortIndex >= 0)
                    {
                        var sortingDetail = new SortingDetail();
                        // The descriptor's SortField becomes the sort property. Composite
                        // descriptors also pass their DescriberProperties along.
                        sortingDetail.Property = column.PropertyDescriptor.SortField;
                        sortingDetail.ColumnIdentifier = column.PropertyDescriptor.Identifier;
                        var compositePropertyDescriptor = column.PropertyDescriptor as CompositePropertyDescriptor;
                        if (compositePropertyDescriptor != null)
                        {
                            sortingDetail.DescriberProperties = compositePropertyDescriptor.DescriberProperties;
                        }
                        sortingDetail.Direction = EntityGridControl.GetSortingDetailOrderType(gridColumn.SortOrder);

                        // A SortIndex beyond SortCount has no slot, so that column's sort detail
                        // is dropped.
                        if (gridColumn.SortIndex < sortingDetails.Length)
                        {
                            sortingDetails[gridColumn.SortIndex] = sortingDetail;
                        }
                    }
                }
                else
                {
                    invalidColumnsToDisplay.Add(column);
                }
                }

            //insert extra columns with wrong index
            foreach (var extraColumn in additionalColumns)
                {
                // Displaced columns fill the empty slots from the left, in the order they were set
                // aside.
                for (int i = 0; i < EntityGridControl.Columns.Count; i++)
                {
                    if (columns[i] == null)
                    {
                        columns[i] = extraColumn;
                        break;
                    }
                }
            }

            view.ColumnsToDisplay.Clear();
            foreach (var column in columns)
            {
                if (column != null)
                {
                    view.ColumnsToDisplay.Add(column);
                }
            }

            view.ColumnsToHide.Clear();
            // Remove has no effect on columns that never entered the rebuilt display list. Each
            // invalid column ends up in ColumnsToHide.
            foreach (var column in invalidColumnsToDisplay)
            {
                view.ColumnsToDisplay.Remove(column);
                view.ColumnsToHide.Add(column);
            }

            foreach (var sortingDetail in sortingDetails)
            {
                if (sortingDetail != null)
                {
                    view.SortingDetails.Add(sortingDetail);
                }
            }
        }

        /// <summary>
        /// The column handler is detached while filters are cleared and the new configuration is
        /// applied. Otherwise these grid changes would be written back into the configuration and
        /// published to other views.
        /// </summary>
        protected virtual void OnActiveViewConfigurationChanged(object sender, EventArgs e)
        {
            EntityGridControl.ColumnManipulationEvent -= EntityGridControl_ColumnManipulationEvent;
            foreach (var column in EntityGridControl.Columns)
            {
                EntityGridControl.ClearColumnFilter(column);
            }
            EntityGridControl.SetViewConfiguration(ViewModel.ActiveViewConfiguration);
            EntityGridControl.ColumnManipulationEvent += EntityGridControl_ColumnManipulationEvent;
        }



        /// <summary>
        /// The sender is used as the configuration to refresh, so the event must be raised with an
        /// EntityViewConfiguration&lt;T&gt; as its sender.
        /// </summary>
        private void OnSyncViewConfiguration(object sender, EventArgs e)
        {
            EntityViewConfiguration<T> view = sender as EntityViewConfiguration<T>;
            SyncColumnsWithViewConfiguration(view);
        }

        /// <summary>
        /// Removing before adding keeps the handler attached only once if the grid loads more than
        /// once. Removing a handler that is not attached does nothing.
        /// </summary>
        private void EntityGridControl_Loaded(object sender, RoutedEventArgs e)
        {
            EntityGridControl.ColumnManipulationEvent -= EntityGridControl_ColumnManipulationEvent;
            EntityGridControl.ColumnManipulationEvent += EntityGridControl_ColumnManipulationEvent;
        }

        private void EntityGridControl_Unloaded(object sender, RoutedEventArgs e)
        {
            EntityGridControl.ColumnManipulationEvent -= EntityGridControl_ColumnManipulationEvent;
        }

        /// <summary>
        /// The own configuration is updated first, so the published payload carries current state.
        /// The payload also carries this grid, so receivers can recognise their own event.
        /// </summary>
        private void EntityGridControl_ColumnManipulationEvent(object sender, ColumnManipulationEventArgs e)
        {
            SyncColumnsWithViewConfiguration(ViewModel.ActiveViewConfiguration);
            var eventPayload = new ConfigurableListViewColumnManipulationEventPayload
            {
                Column = e.Column,
                GridControl = e.GridControl,
                Type = e.Type,
                ViewConfiguration = ViewModel.ActiveViewConfiguration
            };

            EventAggregator.GetEvent<ConfigurableListViewColumnManipulationEvent>().Publish(eventPayload);
        }

        /// <summary>
        /// Replays another view's column change on this grid, but only if the grid has columns,
        /// automatic saving is on, the configurations are equal and the grid is not the one that
        /// made the change. The handler stays detached during the replay, so the change is not
        /// published back and forth between views.
        /// </summary>
        private void HandleConfigurableListViewColumnModification(ConfigurableListViewColumnManipulationEventPayload payload)
        {
            if (EntityGridControl.Columns.Count == 0)
            {
                return;
            }

            if (!ViewModel.AutomaticallySaveViewConfigurations || !ViewModel.ActiveViewConfiguration.Equals(payload.ViewConfiguration) || EntityGridControl == payload.GridControl)
            {                
                return;
            }

            EntityGridControl.ColumnManipulationEvent -= EntityGridControl_ColumnManipulationEvent;

            var column = EntityGridControl.Columns.GetColumnByName(payload.Column.Name);
            switch (payload.Type)
            {
                case ColumnManipulationType.Fixed:
                    column.Fixed = payload.Column.Fixed;
                    column.FixedWidth = payload.Column.FixedWidth;
                    break;
                case ColumnManipulationType.IsVisible:
                    column.Visible = payload.Column.Visible;
                    break;
                case ColumnManipulationType.Width:
                    // The source column's rendered ActualWidth is copied, not its Width setting.
                    column.Width = payload.Column.ActualWidth;
                    break;
                case ColumnManipulationType.Sort:
                    column.SortIndex = payload.Column.SortIndex;
                    column.SortMode = payload.Column.SortMode;
                    column.SortOrder = payload.Column.SortOrder;
                    break;
                case ColumnManipulationType.VisibleIndex:
                    column.VisibleIndex = payload.Column.VisibleIndex;
                    break;
            }

            EntityGridControl.ColumnManipulationEvent += EntityGridControl_ColumnManipulationEvent;

        }

        /// <summary>
        /// The view model is stored in DataContext. The setter moves both view-model subscriptions
        /// from the old object to the new one. If DataContext holds another type, the getter
        /// returns null.
        /// </summary>
        public IConfigurableListViewModel<T> ViewModel
        {
            get { return DataContext as IConfigurableListViewModel<T>; }
            set
            {
                if (ViewModel != null)
                {
                    ViewModel.ActiveViewConfigurationChanged -= OnActiveViewConfigurationChanged;
                    ViewModel.SyncViewConfiguration -= OnSyncViewConfiguration;
                }
                DataContext = value;

                if (ViewModel != null)
                {
                    ViewModel.ActiveViewConfigurationChanged += OnActiveViewConfigurationChanged;
                    ViewModel.SyncViewConfiguration += OnSyncViewConfiguration;
                }
            }
        }

        /// <summary>
        /// All subscriptions are removed before the base class closes, so a closed view stops
        /// reacting to the view model and to other grids.
        /// </summary>
        public override void Close()
        {
            EventAggregator.GetEvent<ConfigurableListViewColumnManipulationEvent>().Unsubscribe(HandleConfigurableListViewColumnModification);
            EntityGridControl.ColumnManipulationEvent -= EntityGridControl_ColumnManipulationEvent;
            if (ViewModel != null)
            {
                ViewModel.ActiveViewConfigurationChanged -= OnActiveViewConfigurationChanged;
                ViewModel.SyncViewConfiguration -= OnSyncViewConfiguration;
            }
            base.Close();
        }
        #endregion
    }
}
