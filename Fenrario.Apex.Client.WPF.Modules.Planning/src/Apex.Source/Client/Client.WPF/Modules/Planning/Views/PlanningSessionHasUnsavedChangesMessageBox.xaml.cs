using System.ComponentModel;
using System.Windows;

using DevExpress.Xpf.Core;

using Microsoft.Practices.Prism.Events;

using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;

using System.Collections.Generic;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
    /// <summary>
    /// Interaction logic for PlanningSessionHasUnsavedChangesMessageBox.xaml
    /// </summary>
    public partial class PlanningSessionHasUnsavedChangesMessageBox : DXWindow, IPlanningSessionHasUnsavedChangesMessageBox
    {
        private readonly IEventAggregator _eventAggregator;
        private readonly IPlanningSessionDataService _planningSessionDataService;
        private MessageBoxResult _result;

        /// <summary>
        /// Initializes a new instance of the PlanningSessionHasUnsavedChangesMessageBox class.
        /// </summary>
        public PlanningSessionHasUnsavedChangesMessageBox(IEventAggregator eventAggregator, IPlanningSessionDataService planningSessionDataService)
        {
            InitializeComponent();
             _eventAggregator = eventAggregator;
            // This subscription is paired with the Unsubscribe in Window_Closing.
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateStrategicPlanningSessionCacheJobInfo>>().Subscribe(HandlePlanningSessionCacheJobInfoUpdated);
            _planningSessionDataService = planningSessionDataService;
            // The result defaults to Cancel. Closing through the window frame, or because a cache
            // job was removed, reports Cancel unless a button has already set the result.
            _result = MessageBoxResult.Cancel;
        }

        /// <summary>
        /// Gets the result of the message box.
        /// </summary>
        /// <returns>MessageBoxResult.Cancel, MessageBoxResult.Yes, or MessageBoxResult.No</returns>
        public MessageBoxResult GetResult()
        {
            return _result;
        }

        public bool AllowUnsavedChanges { get; set; } = false;

        /// <summary>
        /// Handles when PlanningSessionCacheJobInfo's are updated.
        /// </summary>
        /// <param name="jobInfos">The PlanningSessionCacheJobInfo's updated.</param>
        private void HandlePlanningSessionCacheJobInfoUpdated(List<UpdateStrategicPlanningSessionCacheJobInfo> jobInfos)
        {
            // The box closes as soon as any job in the batch reports Removed.
            foreach (UpdateStrategicPlanningSessionCacheJobInfo jobInfo in jobInfos)
            {
                if (jobInfo.State == JobState.Removed)
                {
                    Close();
                }
            }
        }

        /// <summary>
        /// Handles when the window is closing.
        /// </summary>
        /// <param name="sender">Window instance.</param>
        /// <param name="args">CancelEventArgs info.</param>
        private void Window_Closing(object sender, CancelEventArgs args)
        {
            _eventAggregator.GetEvent<EntitiesUpdatedEvent<UpdateStrategicPlanningSessionCacheJobInfo>>().Unsubscribe(HandlePlanningSessionCacheJobInfoUpdated);
        }

        /// <summary>
        /// Handles the Click event of the SaveButton control.
        /// Applies the changes to the planning session and closes the message box, setting the result
        /// to MessageBoxResult.Yes.
        /// </summary>
        /// <param name="sender">The SaveButton.</param>
        /// <param name="args">RoutedEventArgs object.</param>
        private void SaveButton_Click(object sender, RoutedEventArgs args)
        {
            // Save does not close the window itself. It starts a cache update, and the window
            // closes when that job is reported Removed.
            _result = MessageBoxResult.Yes;
            _planningSessionDataService.UpdatePlanningSessionCache(true, PlanningSessionContext.Current.Session, UpdateStrategicPlanningSessionCacheJobInfo.JobContext.EndSession, true);
        }

        /// <summary>
        /// Handles the Click event of the RevertButton control.
        /// Closes the message box, setting the result to MessageBoxResult.No.
        /// </summary>
        /// <param name="sender">The RevertButton.</param>
        /// <param name="args">RoutedEventArgs object.</param>
        private void RevertButton_Click(object sender, RoutedEventArgs args)
        {
            _result = MessageBoxResult.No;
            // Revert passes false with EndModification, where Save passes true with EndSession.
            // Like Save, it waits for the job's Removed state to close.
            _planningSessionDataService.UpdatePlanningSessionCache(false, PlanningSessionContext.Current.Session, UpdateStrategicPlanningSessionCacheJobInfo.JobContext.EndModification, true);
        }

        /// <summary>
        /// Handles the Click event of the ContinueButton control.
        /// Closes the message box, setting the result to MessageBoxResult.Yes as if the Save button was clicked.
        /// </summary>
        /// <param name="sender">The ContinueButton.</param>
        /// <param name="args">RoutedEventArgs object.</param>
        private void ContinueButton_Click(object sender, RoutedEventArgs args)
        {
            _result = MessageBoxResult.Yes;
            Close();
        }

        /// <summary>
        /// Handles the Click event of the CancelButton control.
        /// Closes the message box, setting the result to MessageBoxResult.Cancel.
        /// </summary>
        /// <param name="sender">The CancelButton.</param>
        /// <param name="args">RoutedEventArgs object.</param>
        private void CancelButton_Click(object sender, RoutedEventArgs args)
        {
            _result = MessageBoxResult.Cancel;
            Close();
        }
    }
}
