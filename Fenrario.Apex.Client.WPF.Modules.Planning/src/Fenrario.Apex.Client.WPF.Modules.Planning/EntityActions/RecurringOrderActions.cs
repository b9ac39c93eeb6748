/*
 * Adjusts the generic entity commands for recurring orders. Clone, new and delete are enabled only
 * for suitable selections and an open planning session, and replace is refused while transfer
 * orders are selected. Delete asks for confirmation, marks every target for removal, and starts
 * progress on whichever planning manifest or recurring order list view is visible. It then calls
 * the batch service on a background thread and returns to the UI thread to end progress and flag
 * the session as unsaved. The `progressStarted` flag travels through those closures, so progress
 * is ended only where it was started. Localized strings fall back to built-in English text.
 */
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Models;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views.Planning;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.EntityActions;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Apex.Client.WPF.Modules.Planning.Resources;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using System;
using System.Linq;
using System.Windows;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.EntityActions
{
    public class RecurringOrderActions : AggregateRootEntityActions<RecurringOrder>
    {
        /// <summary>
        /// Performs the actual deletion. It receives the whole target list once the entries are
        /// marked for removal.
        /// </summary>
        private readonly IRecurringOrderBatchUpdateService _batchService;
        private readonly IEventAggregator _eventAggregator;

        /// <summary>
        /// Drives the status caption and progress indicator of the view chosen by `GetActiveView`.
        /// </summary>
        private readonly IApplicationStatusService _statusService;

        public RecurringOrderActions(IUnityContainer container, IUserMessageService userMessageService, IApplicationStatusService statusService, 
            IRecurringOrderBatchUpdateService recurringOrderBatchUpdateService, IEventAggregator eventAggregator, ICustomLogger customLogger) 
            : base(container, userMessageService, customLogger)
        {
            _batchService = recurringOrderBatchUpdateService;
            _eventAggregator = eventAggregator;
            _statusService = statusService;
        }

        /// <summary>
        /// Cloning needs a non-null selection in which no order has any route and none is in the
        /// Planned state; only then does the base class decide. For example, if one of two selected
        /// orders has a route, the result is false without consulting the base.
        /// </summary>
        protected override bool CloneEntitiesCanExecute()
        {
            if (TargetEntities != null)
            {
                if (!TargetEntities.Any(ro => ro.Routes.Any()))
                {
                    if (!TargetEntities.Any(ro => ro.State == OrderState.Planned))
                        return base.CloneEntitiesCanExecute();
                }
            }
            return false;
        }

        protected override bool NewEntitiesCanExecute(bool? remainOpen)
        {
            // The checks short-circuit left to right, so `Session` is read only when a current
            // context exists and the base is asked last.
            return PlanningSessionContext.Current != null && PlanningSessionContext.Current.Session != null && base.NewEntitiesCanExecute(remainOpen);
        }

        /// <summary>
        /// Deletion needs at least one selected order, no Planned order in the selection, and an
        /// open planning session; otherwise the command stays disabled.
        /// </summary>
        protected override bool DeleteEntitiesCanExecute()
        {
            if (TargetEntities != null && TargetEntities.Any())
            {
                if (!TargetEntities.Any(ro => ro.State == OrderState.Planned) && this.ValidateSessionContext())
                    return base.DeleteEntitiesCanExecute();
            }
            return false;
        }

        /// <summary>
        /// A single transfer order in the selection blocks the whole replace. The user is told why,
        /// and the method returns without reaching the base implementation. It returns even if
        /// showing the message throws, in which case the error is only logged.
        /// </summary>
        protected override void ReplaceEntitiesExecute()
        {
            if (TargetEntities.Where(order => order.Type == OrderType.Transfer).ToList().Any())
            {
                try
                {
                    UserMessageService.ShowErrorMessage(GetResourceString("RemoveTransferRecurringOrdersFromSelectionMessage", "Remove transfer recurring orders from the selection to use the Replace feature."),
                        GetResourceString("ReplaceFeatureDisabledTitle", "Replace Feature Disabled"));
                }
                catch (Exception ex)
                {
                    CustomLogger.LogError("Error showing transfer order validation message", ex);
                }

                return;
            }
            base.ReplaceEntitiesExecute();
        }

        protected override void DeleteEntitiesExecute()
        {
            bool progressStarted = false;
            // Both texts are resolved before the question is asked, falling back to the base
            // prompt and a fixed title.
            string confirmMessage = GetLocalizedDeleteMessage();
            string confirmTitle = GetLocalizedDeleteTitle();

            // Answering No leaves the entities untouched, because nothing has been marked or
            // started yet.
            if (UserMessageService.AskQuestion(confirmMessage, confirmTitle, MessageBoxButton.YesNo, null,
                    MessageBoxResult.No, MessageBoxImage.Question) == MessageBoxResult.No)
                return;
            
            try
            {
                var activeView = this.GetActiveView();
                // The result is true only when a visible planning or list view received a progress
                // indicator; both completion paths use it to decide whether to end progress.
                progressStarted = StartProgressForActiveView(activeView);

                // The Remove flag is set on the UI thread before the list reaches the background
                // service.
                for (var i = 0; i < TargetEntities.Count; i++)
                    TargetEntities[i].Action = ActionType.Remove;

                // Both the success path and the failure path marshal back to the UI thread,
                // because view status, progress and message boxes are touched there.
                ThreadHelper.RunInBackground(() => { 
                    try
                    {
                        _batchService.DeleteRecurringOrders(TargetEntities);
                        ThreadHelper.RunOnUI(() => { HandleDeleteCompletion(progressStarted); });
                    }
                    catch (Exception ex)
                    {
                        // On failure, progress is ended and a generic error is shown. The entities
                        // keep the Remove action set above.
                        this.CustomLogger.LogError("Error deleting recurring orders", ex);
                        ThreadHelper.RunOnUI(() =>
                        {
                            EndProgressForActiveView(progressStarted);
                            ShowErrorMessage("An error occurred while deleting recurring orders. Please try again.");
                        });
                    }
                });
            }
            catch (Exception ex)
            {
                // This catch only covers failures while preparing the operation on the calling
                // thread, such as locating the view. Errors inside the background work are handled
                // by the inner catch.
                CustomLogger.LogError("Error initiating delete operation", ex);
                ShowErrorMessage("Unable to start delete operation. Please try again.");
            }
        }

        #region Helper Methods

        private string GetLocalizedDeleteMessage()
        {
            return GetResourceString("DeleteRecurringOrdersMessage", base.DeletePrompt);
        }

        private string GetLocalizedDeleteTitle()
        {
            return GetResourceString("DeleteRecurringOrdersTitle", "Delete Confirmation");
        }

        /// <summary>
        /// Returns the fallback both when the key is missing (null) and when the lookup throws, so
        /// callers always get the resource text or the fallback.
        /// </summary>
        private string GetResourceString(string key, string fallback)
        {
            try
            {
                return ProjectResources.ResourceManager.GetString(key) ?? fallback;
            }
            catch
            {
                return fallback;
            }
        }

        /// <summary>
        /// An empty or null title is replaced by the localized "Error" title. A failure to display
        /// the message is logged rather than propagated.
        /// </summary>
        private void ShowErrorMessage(string message, string title = null)
        {
            try
            {
                if (string.IsNullOrEmpty(title)) title = GetResourceString("ErrorTitle", "Error");
                UserMessageService.ShowErrorMessage(message, title);
            }
            catch (Exception ex)
            {
                CustomLogger.LogError("Error showing error message", ex);
            }
        }

        private void ShowInfoMessage(string message, string title = null)
        {
            try
            {
                if (string.IsNullOrEmpty(title)) title = GetResourceString("InformationTitle", "Information");
                UserMessageService.ShowMessage(message, title);
            }
            catch (Exception ex)
            {
                CustomLogger.LogError("Error showing info message", ex);
            }
        }

        /// <summary>
        /// A visible planning manifest view takes priority over a visible recurring order list
        /// view. Hidden views are ignored, and null means neither is showing.
        /// </summary>
        private FrameworkElement GetActiveView()
        {
            var views = RegionTool.GetActiveViews(RegionTool.WorkspaceRegion);
            var planningView = views.FirstOrDefault(av => av is PlanningManifestView) as PlanningManifestView;
            if (planningView != null && planningView.IsVisible) 
                return planningView;

            var listView = views.FirstOrDefault(av => av is EntityListView<RecurringOrder>) as EntityListView<RecurringOrder>;
            if (listView != null && listView.IsVisible) 
                return listView;

            return null;
        }

        private IBaseViewModel GetActiveViewViewModel()
        {
            var activeView = GetActiveView();
            return activeView?.DataContext as IBaseViewModel;
        }

        private bool ValidateSessionContext()
        {
            return PlanningSessionContext.Current?.Session != null;
        }

        /// <summary>
        /// The status service selects the view, sets the batch-delete caption and starts progress,
        /// in that order. The method returns false, starting nothing, when the view is null or of
        /// another type.
        /// </summary>
        private bool StartProgressForActiveView(FrameworkElement activeView)
        {
            if (activeView is PlanningManifestView planningView)
            {
                _statusService.SelectView(planningView);
                _statusService.ChangeStatusForView(planningView.ViewModel, ProjectResources.DeleteRecurringOrderInBatchesCaption);
                _statusService.StartProgressForView(planningView.ViewModel, false);
                return true;
            }

            if (activeView is EntityListView<RecurringOrder> listView)
            {
                _statusService.SelectView(listView);
                _statusService.ChangeStatusForView(listView.ViewModel, ProjectResources.DeleteRecurringOrderInBatchesCaption);
                _statusService.StartProgressForView(listView.ViewModel, false);
                return true;
            }

            return false;
        }

        /// <summary>
        /// The active view is looked up again at completion time, so progress is ended on whichever
        /// matching view is visible then. The status text is cleared by passing an empty string.
        /// </summary>
        private void EndProgressForActiveView(bool progressStarted)
        {
            if (!progressStarted) return;

            var activeView = GetActiveView();

            if (activeView is PlanningManifestView planningView)
            {
                _statusService.EndProgressForView(planningView.ViewModel);
                _statusService.ChangeStatusForView(planningView, string.Empty);
            }
            else if (activeView is EntityListView<RecurringOrder> listView)
            {
                _statusService.EndProgressForView(listView.ViewModel);
                _statusService.ChangeStatusForView(listView, string.Empty);
            }
        }

        /// <summary>
        /// The session is flagged as having unsaved changes only for users with save-on-demand
        /// permission and only when a session exists.
        /// </summary>
        private void HandleDeleteCompletion(bool progressStarted)
        {
            EndProgressForActiveView(progressStarted);

            if (UserPermissions.HasSaveOnDemand && PlanningSessionContext.Current.Session != null)
                PlanningSessionContext.Current.Session.HasUnsavedChanges = true;
        }

        #endregion
    }
}
