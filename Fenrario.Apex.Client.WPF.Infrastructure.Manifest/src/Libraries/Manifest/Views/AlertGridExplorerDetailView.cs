/*
 * Generic explorer detail grid that highlights rows which carry alerts. A private template
 * selector looks at the row's entity type and returns an alert template from a shared resource set
 * for stops, stop orders, routes and serviceable stop templates. When no alert flag is found, it
 * falls back to the base selection. The constructor subscribes to general-option changes and
 * region updates, and Close unsubscribes them. Each handled event replaces the selector inside a
 * data update so the grid chooses its row templates again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Foundation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Persistence;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Persistence;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Controls;

namespace Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views
{
    /// <summary>
    /// This class provides the normal grid layout for object types present in manifest explorer, specially alerts.
    /// </summary>
    public class AlertGridExplorerDetailView<T, TChild> : GridExplorerDetailView<T, TChild>
        where T : DomainEntity
        where TChild : DomainEntity
    {

        #region Private Members

        /// <summary>
        /// Kept so Close can unsubscribe the same handlers that the constructor subscribed.
        /// </summary>
        private readonly IEventAggregator _eventAggregator;

        #endregion
            
        #region Constructors

        /// <summary>
        /// Constructor that populates it's information from the view model and container's persisted view
        /// </summary>
        public AlertGridExplorerDetailView(EntityGridControl<TChild> entityGridControl, GridExplorerDetailViewModel<TChild> viewModel, 
            IUnityContainer container, GridExplorerDetailContentView contentView, ManifestPersistableSettings manifestPersistableSettings, 
            IEventAggregator eventAggregator)
            : base(entityGridControl, viewModel, container, contentView, manifestPersistableSettings)
        {
            _eventAggregator = eventAggregator;

            (EntityGridControl.View as TableView).DataRowTemplateSelector = new AlertGridRowTemplateSelector();

            // Each subscription here must stay matched by an Unsubscribe in Close.
            _eventAggregator.GetEvent<GeneralOptionsChangedEvent>().Subscribe(HandleGeneralOptionsChanged);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Region>>().Subscribe(HandleUpdatedRegions);
        }

        #endregion

        #region IExplorerView

        public override void Close()
        {
            _eventAggregator.GetEvent<GeneralOptionsChangedEvent>().Unsubscribe(HandleGeneralOptionsChanged);
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<Region>>().Unsubscribe(HandleUpdatedRegions);

            base.Close();
        }

        #endregion

        #region Private Methods

        private void HandleGeneralOptionsChanged(GeneralOptionsSettings generalOptionsSettings)
        {
            // Called directly, unlike the region handler, which marshals onto the UI thread first.
            ForceRowUpdate();
        }

        private void HandleUpdatedRegions(List<Region> regions)
        {
            foreach (var region in regions)
            {
                // Reacts only when an updated region equals the current single-region context; the
                // break limits the refresh to one per event, even if the region appears twice in
                // the list.
                if (region.Equals(SingleRegionContext.Current.Region))
                {
                    // Runs the refresh on the UI thread at Send priority, since WPF grid members
                    // must be touched from the dispatcher thread.
                    ThreadHelper.RunOnUI(DispatcherPriority.Send, ForceRowUpdate);
                    break;
                }
            }
        }

        /// <summary>
        /// Super hack put in place due to the way Devexpress cached visuals - basically any time
        /// the color on a stop needs to be updated, simply modify the DataRowTemplateSelector
        /// </summary>
        private void ForceRowUpdate()
        {
            // Brackets the selector swap so the grid handles it as a single update.
            EntityGridControl.BeginDataUpdate();
            (EntityGridControl.View as TableView).DataRowTemplateSelector = new AlertGridRowTemplateSelector();
            EntityGridControl.EndDataUpdate();
        }

        #endregion

        #region Inner Classes

        /// <summary>
        /// Class that selects a different template for the row based on any alerts on the stop.
        /// </summary>
        private class AlertGridRowTemplateSelector : DataTemplateSelector
        {
            /// <summary>
            /// Static, so all selector instances created by each refresh share one loaded resource
            /// set.
            /// </summary>
            private static Manifest.DataTemplates.AlertGridRowTemplates _templates = new Manifest.DataTemplates.AlertGridRowTemplates();
           
            #region DataTemplateSelector

            public override DataTemplate SelectTemplate(object item, DependencyObject container)
            {
                var rowData = item as RowData;

                // Stops
                if (rowData.Row is Stop)
                {
                    var stop = rowData.Row as Stop;

                    // Defaults used when the stop has no serviceable stop value: priority 0,
                    // urgency 0 and normal time-window importance.
                    var priority = 0;
                    var urgency = 0;
                    var twImportance = TimeWindowImportance.Normal;

                    if (stop.ServiceableStopValue != null)
                    {
                        priority = stop.ServiceableStopValue.Priority;
                        urgency = stop.ServiceableStopValue.MaxUrgency;
                        twImportance = stop.ServiceableStopValue.ServiceLocationTimeWindowImportance;
                    }

                    // A null serviceable stop value makes the whole test false through the ??
                    // fallback, so the row gets the base template.
                    if (stop.ServiceableStopValue?.Alerts.GetFirstAlertFlagDisplay(priority, urgency, twImportance).HasValue ?? false)
                    {
                        // If the resource lookup finds no template, control falls through to the
                        // base selection instead of returning null.
                        var template = _templates.TryFindResource("StopRowDataTemplate") as DataTemplate;

                        if (template != null)
                        {
                            return template;
                        }
                    }
                }
                // StopOrders
                else if (rowData.Row is StopOrder)
                {
                    var stopOrder = rowData.Row as StopOrder;

                    // Null priority or urgency on the stop order is passed as 0 through
                    // GetValueOrDefault.
                    if (stopOrder.ServiceableStop.Alerts.GetFirstAlertFlagDisplay(stopOrder.Priority.GetValueOrDefault(), stopOrder.Urgency.GetValueOrDefault(),
                        stopOrder.ServiceableStop.ServiceLocationTimeWindowImportance).HasValue)
                    {
                        var template = _templates.TryFindResource("StopOrderAssignmentRowDataTemplate") as DataTemplate;

                        if (template != null)
                        {
                            return template;
                        }
                    }
                }
                // Routes
                else if (rowData.Row is Route)
                {
                    var route = rowData.Row as Route;

                    // Alerts
                    if (route.Alerts.GetFirstAlertFlagDisplay().HasValue)
                    {
                        // Returned as is, so a failed lookup returns null here instead of falling
                        // back as the stop branches do.
                        return _templates.TryFindResource("AlertRowDataTemplate") as DataTemplate;
                    }
                }
                // ServiceableStopTemplate
                else if (rowData.Row is ServiceableStopTemplate)
                {
                    var serviceableStopTemplate = rowData.Row as ServiceableStopTemplate;

                    // Alerts
                    if (serviceableStopTemplate.Alerts.GetFirstAlertFlagDisplay().HasValue)
                    {
                        return _templates.TryFindResource("AlertRowDataTemplate") as DataTemplate;
                    }
                }

                // The base DataTemplateSelector returns null, which leaves the grid's default row
                // template in place.
                return base.SelectTemplate(item, container);
            }

            #endregion
        }

        #endregion
    }
}
