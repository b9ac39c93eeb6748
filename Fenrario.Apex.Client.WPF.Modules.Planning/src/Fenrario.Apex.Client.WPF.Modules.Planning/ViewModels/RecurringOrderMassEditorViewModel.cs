/*
 * Mass editor for recurring orders. Save All sends the edited copies to a batch update service on
 * a background thread and follows its progress through an event. _state moves from Ready to Saving
 * and then to Completed, or back to Ready if the save fails, and it gates both Save All and
 * closing. A progress value of exactly 1.0 clears the unsaved flag and closes the view that was
 * given to SaveAll. Reverting a property first replaces OriginalItems with fresh server copies,
 * fetched in batches, and then hands off to the base revert.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Unity;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Common.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Interfaces;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.EntityDescriptors;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Resources;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Services;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Services.Interfaces;
using Fenrario.Base.SystemExtensions;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels
{
    public class RecurringOrderMassEditorViewModel : EntityMassEditorViewModel<RecurringOrder>
    {
        #region Fields

        /// <summary>
        /// The dialog view passed to SaveAll, kept so the progress handler can close it when the
        /// save finishes.
        /// </summary>
        private object _view;
        private IUnityContainer _container;
        private IEventAggregator _eventAggregator;
        private IUserMessageService _userMessageService;
        private IRecurringOrderBatchUpdateService _batchUpdateService;
        /// <summary>
        /// Written from the background save thread and read by CanClose and CanSaveAll.
        /// </summary>
        private RecurringOrderMassEditProcessingState _state;
        private ITerritoryDataStore _territoryDatastore;
        /// <summary>
        /// Set after the first server fetch so that later reverts reuse the refreshed
        /// OriginalItems.
        /// </summary>
        private bool _originalCopiesRetrievedFromServer;
        /// <summary>
        /// Keys per server request. For example, 1,200 originals need three requests of 500, 500
        /// and 200.
        /// </summary>
        private readonly int _revertPropertyBatchSize = 500;

        #endregion

        #region Constructors

        public RecurringOrderMassEditorViewModel(ITerritoryDataStore territoryDatastore,
                                                 IUnityContainer container,
                                                 RecurringOrderDataService dataService,
                                                 IRecurringOrderBatchUpdateService batchUpdateService,
                                                 RecurringOrderPropertyDescriptorList descriptorList,
                                                 IUserMessageService userMessageService,
                                                 IEventAggregator eventAggregator,
                                                 ICustomLogger logger,
                                                 IProgressBarViewModel progressBarViewModel) :
                                                    base(container,
                          dataService, descriptorList, userMessageService, logger)
        {
            _container = container;
            _eventAggregator = eventAggregator;
            _userMessageService = userMessageService;
            _batchUpdateService = batchUpdateService;
            _territoryDatastore = territoryDatastore;
            ProgressBarViewModel = progressBarViewModel;
            // Ready allows both Save All and closing until a save starts.
            _state = RecurringOrderMassEditProcessingState.Ready;
            _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().Subscribe(HandleRecurringOrderBatchUpdateProgressUpdatedEvent);
            ConfigureProgressBar();
        }

        #endregion 

        #region Overridden Methods

        /// <summary>
        /// Returns the collection unchanged.
        /// </summary>
        protected override ObservableCollection<RecurringOrder> RefreshEntities(ObservableCollection<RecurringOrder> entities)
        {
            // No locations to refresh

            return entities;
        }


        protected override bool CanClose(Object dialogView)
        {
            var baseCanClose = base.CanClose(dialogView);
            // Closing is blocked while the state is Saving, even when the base class would allow
            // it.
            return baseCanClose && (_state == RecurringOrderMassEditProcessingState.Ready || _state == RecurringOrderMassEditProcessingState.Completed);
        }

        protected override void OnDispose()
        {
            _eventAggregator.GetEvent<RecurringOrderBatchUpdateProgressUpdatedEvent>().Unsubscribe(HandleRecurringOrderBatchUpdateProgressUpdatedEvent);
            base.OnDispose();
        }

        #endregion

        #region Save All

        protected override bool CanSaveAll(object o)
        {
            // Only Ready allows a save, so once a save has completed Save All stays disabled.
            return base.CanSaveAll(o) && _state == RecurringOrderMassEditProcessingState.Ready;
        }

        protected override void SaveAll(object view)
        {
            // The confirmation message includes the number of items to be saved.
            string confirmationMessage = String.Format(ProjectResources.AreYouSureYouWantToSaveAllMessage,
                ItemViewModels.Count);
            if (this._userMessageService.AskQuestion(confirmationMessage, String.Empty,
                MessageBoxButton.YesNo) == MessageBoxResult.No)
            {
                return;
            }

            // Stored before the background work starts, because the progress handler closes this
            // view later.
            _view = view;
            PreUpdateAllItems(ItemViewModels);

            // The list of copies is built on the calling thread, and the background delegate uses
            // only this list.
            var ordersToSave = ItemViewModels.Select(ivm => ivm.ModelCopy).ToList();

            ThreadHelper.RunInBackground(delegate
            {
                // An empty list skips the service and goes straight to Completed.
                if (ordersToSave.Any())
                {
                    _state = RecurringOrderMassEditProcessingState.Saving;

                    try
                    {
                        _batchUpdateService.SaveRecurringOrders(ordersToSave);
                    }
                    catch
                    {
                        // A failed save returns to Ready so that Save All and closing are possible
                        // again, and the exception is rethrown.
                        _state = RecurringOrderMassEditProcessingState.Ready;
                        throw;
                    }
                }
                _state = RecurringOrderMassEditProcessingState.Completed;
            });
        }

        #endregion Save All

        #region Revert Property On All Items

        protected override void RevertPropertyOnAllItemsExecute(string propertyName)
        {
            ThreadHelper.RunInBackground(delegate
            {
                if (!_originalCopiesRetrievedFromServer)
                {
                    var theOriginalCopies = new List<RecurringOrder>();

                    // Fetch original items from server.

                    foreach (
                        var batch in
                            OriginalItems.Batch(_revertPropertyBatchSize))
                    {
                        var processedCount = theOriginalCopies.Count;
                        // Progress is the fraction fetched before each batch. With 1,200 originals
                        // it is 0, then about 0.417, then about 0.833, and it never reaches 1
                        // inside the loop.
                        var progress = Convert.ToDouble(processedCount)/Convert.ToDouble(OriginalItems.Count);
                        ProgressBarViewModel.ProgressValue = progress;
                        theOriginalCopies.AddRange(
                            _territoryDatastore.RetrieveRecurringOrderByEntityKeys(
                                batch.Select(ro => ro.EntityKey).ToList()));
                    }

                    // The contents are replaced in place, so OriginalItems stays the same
                    // collection instance.
                    OriginalItems.Clear();

                    theOriginalCopies.ForEach((ro) => OriginalItems.Add(ro));

                    _originalCopiesRetrievedFromServer = true;
                }
                // The base revert then works against the server copies rather than the copies held
                // locally.
                base.RevertPropertyOnAllItemsExecute(propertyName);
                _originalCopiesRetrievedFromServer = true;
                // Resets the bar once the revert has finished.
                ProgressBarViewModel.ProgressValue = 0.0;
            });
        }

        #endregion Revert Property On All Items

        #region Private Methods

        private void HandleRecurringOrderBatchUpdateProgressUpdatedEvent(RecurringOrderBatchUpdateProgressUpdatedEventArgs args)
        {
            ProgressBarViewModel.ProgressValue = args.Progress;

            // The comparison is exact, so only a value of exactly 1.0 finishes the save and closes
            // the dialog.
            if (args.Progress.Equals(1.0))
            {
                ProgressBarViewModel.ProgressValue = 0.0;
                // Cleared before the close request, and only after the save has reported full
                // progress.
                HasUnsavedChanges = false;
                FireRequestClose(_view);
            }
        }

        /// <summary>
        /// Same 0 to 1 fraction scale as other progress bars, shown as a determinate value that
        /// starts at 0.
        /// </summary>
        private void ConfigureProgressBar()
        {
            ProgressBarViewModel.DisplayMode = DevExpress.Xpf.Editors.ContentDisplayMode.Value;
            ProgressBarViewModel.IsPercent = true;
            ProgressBarViewModel.IsProgressBarIndeterminate = false;
            ProgressBarViewModel.ProgressMinimum = 0;
            ProgressBarViewModel.ProgressMaximum = 1;
            ProgressBarViewModel.ProgressValue = 0;
        }

        #endregion
    }
}
